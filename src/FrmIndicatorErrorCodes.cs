using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace RenviLio
{
	/// <summary>
	/// A form for users to lookup indicator code.
    /// </summary>
    public class FrmIndicatorErrorCodes : Form
	{
		#region Private members
	
		private bool m_bIsDisposed;
		private GroupBox ErrorCodesGroupBox;
		private Label ErrorCodesInfoLabel;
		private Label ErrorCodesDescriptionLabel;
		private Button ErrorCodesFindButton;
		private Button ErrorCodesOkButton;
		private RichTextBox ErrorCodesResultRichTextBox;
		private SLIndicatorPanel m_LEDPanel;
		private Point m_ParentLocation;

		#endregion

        #region Public methods

        /// <summary>
        /// WindowLocation is public accessor of the private member.  WindowLocation is
        /// used for setting the Form's location on startup.
        /// </summary>
        public Point WindowLocation
        {
            set
            {
                // Read only in OnLoad, so it must be assigned before the form is shown; a value
                // assigned later has no effect. Unassigned, it is (0, 0) and the form opens at the
                // desktop origin.
                m_ParentLocation = value;
            }
            get
            {
                return m_ParentLocation;
            }
        }

        /// <summary>
        /// Creates an instance of this control. This creates true 
        /// Dispose exception semantics in case the constructor exits 
        /// early.
        /// </summary>
        public FrmIndicatorErrorCodes()
        {
            // Stays true unless InitializeComponent returns normally, so the finally block
            // disposes the partly built form and lets the exception propagate.
            bool constructorFailed = true;

            try
            {
                InitializeComponent();

                m_bIsDisposed = false;

                constructorFailed = false;
            }
            finally
            {
                // Calls base.Dispose directly so the override's DisposeAndNull does not run
                // against fields that may still be null.
                if (constructorFailed)
                    base.Dispose(true);
            }
        }

        #endregion


        #region IDisposable stuff

        /// <summary>
        /// Disposes of the resources (other than memory) used by 
        /// this instance. 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both branches end in base.Dispose inside a finally, so the Form's own cleanup runs
            // even when releasing the children throws.
            if (disposing)
            {
                try
                {
                    DisposeAndNull();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeOfUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Calls Dispose on all owned objects which are not null.
        /// </summary>
        private void DisposeAndNull()
        {
            // Guards against a second Dispose call disposing the child controls again.
            if (!m_bIsDisposed)
            {
                if (m_LEDPanel != null)
                {
                    m_LEDPanel.Dispose();
                }

                if (ErrorCodesGroupBox != null)
                {
                    ErrorCodesGroupBox.Dispose();
                }

                if (ErrorCodesInfoLabel != null)
                {
                    ErrorCodesInfoLabel.Dispose();
                }

                if (ErrorCodesDescriptionLabel != null)
                {
                    ErrorCodesDescriptionLabel.Dispose();
                }

                if (ErrorCodesFindButton != null)
                {
                    ErrorCodesFindButton.Dispose();
                }

                if (ErrorCodesOkButton != null)
                {
                    ErrorCodesOkButton.Dispose();
                }

                if (ErrorCodesResultRichTextBox != null)
                {
                    ErrorCodesResultRichTextBox.Dispose();
                }

                // Runs after the managed children are disposed, which is the order the
                // DisposeOfUnmanagedResources summary relies on.
                DisposeOfUnmanagedResources();

                // Set only after every child and the unmanaged cleanup have finished; if one of
                // them throws, the flag stays false.
                m_bIsDisposed = true;
            }
        }

        /// <summary>
        /// Frees the unmanaged resources owned by this instance
        /// Note: This routine is called after DisposeAndNull.
        /// </summary>
        private void DisposeOfUnmanagedResources()
        {
            // nothing currently
        }
        #endregion

        /// <summary>
        /// This is call back function called by windows when the first
        /// window is shown
        /// </summary>
        protected override void OnLoad(EventArgs l_EventArgs)
        {
            // Set the desktop location of the entire Form
            SetDesktopLocation(m_ParentLocation.X, m_ParentLocation.Y);

            // Place the panel in the middle of the box
            Point tmp = m_LEDPanel.Location;
            // Only X is recomputed; Y keeps the designer value. For example, a 330 wide group box
            // and a 100 wide panel give X = (330 - 100) / 2 = 115. A panel wider than the box
            // gives a negative X and is clipped on both sides.
            Point NewLocation = new Point((ErrorCodesGroupBox.Width - m_LEDPanel.Width)/ 2, tmp.Y);
            m_LEDPanel.Location = NewLocation;

            // Call the base classes onload
            base.OnLoad(l_EventArgs);
        }

       /// <summary>
       /// OnClick event handler for the Find Code button.  This decodes the LEDs
       /// entered on the panel and shows the result.
       /// </summary>
       private void Click_ErrorCodesFindButton(Object l_Sender, EventArgs l_EventArgs)
        {
            ErrorCodesResultRichTextBox.Text = string.Empty;
            // DecodePanel gets a new decoder on every click, so no decoding state is carried from
            // one lookup to the next. Clearing the box first means an exception from DecodePanel
            // leaves it empty instead of showing the previous code's description.
            ErrorCodesResultRichTextBox.Text = string.Format("{0}", m_LEDPanel.DecodePanel(new SLIndicatorDecoder()));
        }

       /// <summary>
       /// When the OK button is clicked, the form's DialogResult is set to
       /// DialogResult.OK.  This causes the window to close.
       /// </summary>
       private void Click_ErrorCodesOkButton(Object l_Sender, EventArgs l_EventArgs)
       {
           // Signals the form is done so that the enclosing dialog sees this
           DialogResult = DialogResult.OK;
       }

      
		#region Windows forms designers Generated Code

		/// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
		private void InitializeComponent()
		{
            this.ErrorCodesOkButton = new System.Windows.Forms.Button();
            this.m_LEDPanel = new SLIndicatorPanel();
            this.ErrorCodesInfoLabel = new System.Windows.Forms.Label();
            this.ErrorCodesGroupBox = new System.Windows.Forms.GroupBox();
            this.ErrorCodesResultRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ErrorCodesDescriptionLabel = new System.Windows.Forms.Label();
            this.ErrorCodesFindButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_LEDPanel)).BeginInit();
            this.ErrorCodesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ErrorCodesOkButton
            // 
            this.ErrorCodesOkButton.Location = new System.Drawing.Point(12, 237);
            this.ErrorCodesOkButton.Name = "ErrorCodesOkButton";
            this.ErrorCodesOkButton.Size = new System.Drawing.Size(75, 23);
            this.ErrorCodesOkButton.TabIndex = 3;
            this.ErrorCodesOkButton.Text = "Ok";
            this.ErrorCodesOkButton.UseVisualStyleBackColor = true;
            this.ErrorCodesOkButton.Click += new System.EventHandler(this.Click_ErrorCodesOkButton);
            // 
            // m_LEDPanel
            // 
            this.m_LEDPanel.Location = new System.Drawing.Point(113, 30);
            this.m_LEDPanel.Name = "SLIndicatorPanelPicBox";
            this.m_LEDPanel.TabIndex = 1;
            this.m_LEDPanel.TabStop = false;
            // 
            // ErrorCodesInfoLabel
            // 
            this.ErrorCodesInfoLabel.AutoSize = true;
            this.ErrorCodesInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorCodesInfoLabel.Location = new System.Drawing.Point(9, 20);
            this.ErrorCodesInfoLabel.Name = "ErrorCodesInfoLabel";
            this.ErrorCodesInfoLabel.Size = new System.Drawing.Size(183, 13);
            this.ErrorCodesInfoLabel.TabIndex = 1;
            this.ErrorCodesInfoLabel.Text = "Click LEDs to enter error code:";
            // 
            // ErrorCodesGroupBox
            // 
            this.ErrorCodesGroupBox.Controls.Add(this.ErrorCodesResultRichTextBox);
            this.ErrorCodesGroupBox.Controls.Add(this.ErrorCodesDescriptionLabel);
            this.ErrorCodesGroupBox.Controls.Add(this.ErrorCodesFindButton);
            this.ErrorCodesGroupBox.Controls.Add(this.ErrorCodesInfoLabel);
            this.ErrorCodesGroupBox.Controls.Add(this.m_LEDPanel);
            this.ErrorCodesGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ErrorCodesGroupBox.Name = "ErrorCodesGroupBox";
            this.ErrorCodesGroupBox.Size = new System.Drawing.Size(330, 219);
            this.ErrorCodesGroupBox.TabIndex = 0;
            this.ErrorCodesGroupBox.TabStop = false;
            this.ErrorCodesGroupBox.Text = "Lookup Code";
            // 
            // ErrorCodesResultRichTextBox
            // 
            this.ErrorCodesResultRichTextBox.BackColor = System.Drawing.SystemColors.Menu;
            this.ErrorCodesResultRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ErrorCodesResultRichTextBox.Location = new System.Drawing.Point(12, 130);
            this.ErrorCodesResultRichTextBox.Name = "ErrorCodesResultRichTextBox";
            this.ErrorCodesResultRichTextBox.Size = new System.Drawing.Size(306, 80);
            this.ErrorCodesResultRichTextBox.TabIndex = 4;
            this.ErrorCodesResultRichTextBox.Text = "";
            // 
            // ErrorCodesDescriptionLabel
            // 
            this.ErrorCodesDescriptionLabel.AutoSize = true;
            this.ErrorCodesDescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorCodesDescriptionLabel.Location = new System.Drawing.Point(9, 115);
            this.ErrorCodesDescriptionLabel.Name = "ErrorCodesDescriptionLabel";
            this.ErrorCodesDescriptionLabel.Size = new System.Drawing.Size(75, 13);
            this.ErrorCodesDescriptionLabel.TabIndex = 3;
            this.ErrorCodesDescriptionLabel.Text = "Description:";
            // 
            // ErrorCodesFindButton
            // 
            this.ErrorCodesFindButton.Location = new System.Drawing.Point(126, 96);
            this.ErrorCodesFindButton.Name = "ErrorCodesFindButton";
            this.ErrorCodesFindButton.Size = new System.Drawing.Size(75, 23);
            this.ErrorCodesFindButton.TabIndex = 2;
            this.ErrorCodesFindButton.Text = "Find Code";
            this.ErrorCodesFindButton.UseVisualStyleBackColor = true;
            this.ErrorCodesFindButton.Click += new System.EventHandler(this.Click_ErrorCodesFindButton);
            // 
            // FrmIndicatorErrorCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 272);
            this.ControlBox = false;
            this.Controls.Add(this.ErrorCodesGroupBox);
            this.Controls.Add(this.ErrorCodesOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 300);
            this.Name = "FrmIndicatorErrorCodes";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Indicator Errors";
            ((System.ComponentModel.ISupportInitialize)(this.m_LEDPanel)).EndInit();
            this.ErrorCodesGroupBox.ResumeLayout(false);
            this.ErrorCodesGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }

	/// <summary>
	/// A special picbox used to validate a user has validated a limit file entry. 
	/// </summary>
	public class ValidationPicBox : PictureBox
	{
		#region Private members
		/// <summary>
		/// Starts false and becomes true only through a confirmed double-click or the public
		/// setter.
		/// </summary>
		private bool m_bValidationStatus;
		private Bitmap m_ValidIcon;

		#endregion

		#region Public methods.

		/// <summary>
		/// Provide a public validation status of this picbox.
		/// </summary>
		public bool ValidationStatus
		{
			set
			{
				m_bValidationStatus = value;
			}
			get
			{
				return m_bValidationStatus;
			}
		}

		/// <summary>
		/// Valid Icon is public accessor of the private member.  Valid Icon is
		/// assigned from the Parent Dialog.  This allows this to be specific
		/// to the parent dialog.
		/// </summary>
		public Bitmap ValidIcon
		{
			// Write-only and never cloned. The caller still owns the bitmap and must keep it alive
			// while the picbox shows it.
			set
			{
				m_ValidIcon = value;
			}
		}

		/// <summary>
		/// Creates an instance of this control. This creates true 
		/// Dispose exception semantics in case the constructor exits 
		/// early.
		/// </summary>
		public ValidationPicBox()
		{
			// Same pattern as the form constructor: the base is disposed only if the handler
			// registration does not complete.
			bool constructorFailed = true;

			try
			{
				// The picbox starts out as not validated.
				m_bValidationStatus = false;

				// Add the doubleclick callback.
				this.DoubleClick += new EventHandler(DoubleClick_EventHandler);

				constructorFailed = false;
			}
			finally
			{
				if (constructorFailed)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// A double click resutls in the picbox going from invalid to valid
		/// When it goes from invalid to valid, it sets its image to the valid icon.
		/// </summary>
		public void DoubleClick_EventHandler(Object l_Sender, EventArgs l_EventArgs)
		{
			// Allow this to be switched from invalid to valid.  Once it
			// is switched to valid, the user must reload the file.
			if(m_bValidationStatus == false)
			{
				// Cancel or closing the box leaves the status false, so the user can double-click
				// and try again.
				if(MessageBox.Show(string.Format("Are you sure you would like to validate this parameter?"), string.Format("Validate Parameter"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					// There is no path in this handler back to false; only the ValidationStatus
					// setter can clear it.
					m_bValidationStatus = true;

					// If the icon has been set, use it as the image of the picbox.
					// Otherwise leave the image as it is.
					if(m_ValidIcon != null)
						Image = m_ValidIcon;
				}
			}
		}
		#endregion
	}
}
