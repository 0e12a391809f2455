/*
 * A modal dialog for two node discovery values: a reply window duration in seconds and a reply
 * time-to-live in hops, each kept in the range 1 to 10. The caller sets WindowLocation and both
 * properties, then shows the form. On load, the form moves to that location and copies the stored
 * values onto the sliders. Accept copies the slider positions back into the stored values and
 * returns OK. Cancel returns without touching them, so the caller reads the same values it set.
 * While a slider moves, its tooltip shows the current value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenviLio
{
    /// <summary>
    /// Summary description for FrmNodeDiscoverySettings.
    /// </summary>
    public partial class FrmNodeDiscoverySettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must hold a boxed Point before the form loads, because the Load handler unboxes it as
        /// Point.
        /// </summary>
        public ValueType WindowLocation
        {
            get
            {
                return m_ParentLocation;
            }

            set
            {
                m_ParentLocation = value;
            }
        }

        public ushort ReplyWindowDuration
        {
            get
            {
                return m_iReplyWindowDurationValue;
            }
            
            set
            {
                // A value out of range falls back to the default rather than being clamped, so 0
                // or 15 both give 3.
                if ((value > 10) || (value < 1))
                {
                    m_iReplyWindowDurationValue = 3;
                }
                else
                {
                    m_iReplyWindowDurationValue = value;
                }
            }
        }

        public ushort ReplyTimeToLive
        {
            get
            {
                return m_iReplyTimeToLiveValue;
            }

            set
            {
                // As with the duration, a value out of range resets to the default, so 11 gives 2,
                // not 10.
                if ((value > 10) || (value < 1))
                {
                    m_iReplyTimeToLiveValue = 2;
                }
                else
                {
                    m_iReplyTimeToLiveValue = value;
                }
            }
        }

        public FrmNodeDiscoverySettings()
		{
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //
                // Customize the track ranges
                //
                m_ReplyWindowDurationTrackBar.Maximum = 10;
                // The sliders and both setters must share the 1..10 range, or the Load handler
                // could assign a stored value the slider rejects.
                m_ReplyWindowDurationTrackBar.Minimum = 1;            
                m_ReplyTimeToLiveTrackBar.Maximum = 10;
                m_ReplyTimeToLiveTrackBar.Minimum = 1;            
            
                //
                // Initialize to 3 sec
                //
                m_iReplyWindowDurationValue = 3;

                //
                // Initialize to 2 hops
                //
                m_iReplyTimeToLiveValue = 2;            
            }
            catch
            {
                // Releases the partly built form before rethrowing, so a failed construction
                // leaves no live window handle behind.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                // Owned components are released only on an explicit Dispose, not from the
                // finalizer path.
                if( disposing )
                {
                    if( components != null )
                        components.Dispose();
                    // Do not change the following statements for dispose.
                }
            }
            finally
            {
                // Always call base to avoid a memory link!
                base.Dispose( disposing );
            }
        }

	
        #region Windows Form Designer generated code
        /// <summary>
        /// Places the form where the main window stands, as the other dialogs do in OnLoad, and
        /// shows the values the caller set on the sliders.
        /// </summary>
        private void Load_FrmNodeDiscoverySettings(object l_Sender, EventArgs l_EventArgs)
        {
            Point l_Location = (Point)m_ParentLocation;
            SetDesktopLocation(l_Location.X, l_Location.Y);
            // The setters keep both stored values within the slider range, so these assignments do
            // not go out of bounds.
            m_ReplyWindowDurationTrackBar.Value = m_iReplyWindowDurationValue;
            m_ReplyTimeToLiveTrackBar.Value = m_iReplyTimeToLiveValue;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ConfigurationGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ReplyTimeToLiveTrackBar = new System.Windows.Forms.TrackBar();
            this.m_ReplyWindowDurationTrackBar = new System.Windows.Forms.TrackBar();
            this.m_ReplyTimeToLiveLabel = new System.Windows.Forms.Label();
            this.m_ReplyWindowDurationLabel = new System.Windows.Forms.Label();
            this.m_AcceptButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ReplyTimeToLiveTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ReplyWindowDurationTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ConfigurationGroupBox
            // 
            this.m_ConfigurationGroupBox.Controls.Add(this.m_ReplyTimeToLiveTrackBar);
            this.m_ConfigurationGroupBox.Controls.Add(this.m_ReplyWindowDurationTrackBar);
            this.m_ConfigurationGroupBox.Controls.Add(this.m_ReplyTimeToLiveLabel);
            this.m_ConfigurationGroupBox.Controls.Add(this.m_ReplyWindowDurationLabel);
            this.m_ConfigurationGroupBox.Location = new System.Drawing.Point(12, 13);
            this.m_ConfigurationGroupBox.Name = "m_ConfigurationGroupBox";
            this.m_ConfigurationGroupBox.Size = new System.Drawing.Size(330, 168);
            this.m_ConfigurationGroupBox.TabIndex = 0;
            this.m_ConfigurationGroupBox.TabStop = false;
            this.m_ConfigurationGroupBox.Text = "Options";
            // 
            // m_ReplyTimeToLiveTrackBar
            // 
            this.m_ReplyTimeToLiveTrackBar.LargeChange = 1;
            this.m_ReplyTimeToLiveTrackBar.Location = new System.Drawing.Point(8, 115);
            this.m_ReplyTimeToLiveTrackBar.Minimum = 1;
            this.m_ReplyTimeToLiveTrackBar.Name = "m_ReplyTimeToLiveTrackBar";
            this.m_ReplyTimeToLiveTrackBar.Size = new System.Drawing.Size(315, 45);
            this.m_ReplyTimeToLiveTrackBar.TabIndex = 4;
            this.m_ReplyTimeToLiveTrackBar.Value = 2;
            this.m_ReplyTimeToLiveTrackBar.Scroll += new System.EventHandler(this.m_ReplyTimeToLiveTrackBar_Scroll);
            // 
            // m_ReplyWindowDurationTrackBar
            // 
            this.m_ReplyWindowDurationTrackBar.LargeChange = 1;
            this.m_ReplyWindowDurationTrackBar.Location = new System.Drawing.Point(8, 45);
            this.m_ReplyWindowDurationTrackBar.Minimum = 1;
            this.m_ReplyWindowDurationTrackBar.Name = "m_ReplyWindowDurationTrackBar";
            this.m_ReplyWindowDurationTrackBar.Size = new System.Drawing.Size(315, 45);
            this.m_ReplyWindowDurationTrackBar.TabIndex = 2;
            this.m_ReplyWindowDurationTrackBar.Value = 3;
            this.m_ReplyWindowDurationTrackBar.Scroll += new System.EventHandler(this.m_ReplyWindowDurationTrackBar_Scroll);
            // 
            // m_ReplyTimeToLiveLabel
            // 
            this.m_ReplyTimeToLiveLabel.AutoSize = true;
            this.m_ReplyTimeToLiveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ReplyTimeToLiveLabel.Location = new System.Drawing.Point(13, 95);
            this.m_ReplyTimeToLiveLabel.Name = "m_ReplyTimeToLiveLabel";
            this.m_ReplyTimeToLiveLabel.Size = new System.Drawing.Size(134, 13);
            this.m_ReplyTimeToLiveLabel.TabIndex = 3;
            this.m_ReplyTimeToLiveLabel.Text = "Reply Time-To-Live (hops):";
            // 
            // m_ReplyWindowDurationLabel
            // 
            this.m_ReplyWindowDurationLabel.AutoSize = true;
            this.m_ReplyWindowDurationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ReplyWindowDurationLabel.Location = new System.Drawing.Point(13, 25);
            this.m_ReplyWindowDurationLabel.Name = "m_ReplyWindowDurationLabel";
            this.m_ReplyWindowDurationLabel.Size = new System.Drawing.Size(153, 13);
            this.m_ReplyWindowDurationLabel.TabIndex = 1;
            this.m_ReplyWindowDurationLabel.Text = "Reply Window Duration (secs):";
            // 
            // m_AcceptButton
            // 
            this.m_AcceptButton.Location = new System.Drawing.Point(12, 187);
            this.m_AcceptButton.Name = "m_AcceptButton";
            this.m_AcceptButton.Size = new System.Drawing.Size(75, 23);
            this.m_AcceptButton.TabIndex = 5;
            this.m_AcceptButton.Text = "Accept";
            this.m_AcceptButton.UseVisualStyleBackColor = true;
            this.m_AcceptButton.Click += new System.EventHandler(this.Click_FrmNodeDiscoverySettingsButtonAccept);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Location = new System.Drawing.Point(93, 187);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 6;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.Click_FrmNodeDiscoverySettingsButtonCancel);
            // 
            // FrmNodeDiscoverySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 221);
            this.ControlBox = false;
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_AcceptButton);
            this.Controls.Add(this.m_ConfigurationGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 250);
            this.Name = "FrmNodeDiscoverySettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Node Discovery Settings";
            this.Load += new System.EventHandler(this.Load_FrmNodeDiscoverySettings);
            this.m_ConfigurationGroupBox.ResumeLayout(false);
            this.m_ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ReplyTimeToLiveTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ReplyWindowDurationTrackBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        void Click_FrmNodeDiscoverySettingsButtonAccept(object l_Sender, EventArgs l_EventArgs)
        {
            //
            // Read the values from the sliders to set the internal state
            //
            m_iReplyWindowDurationValue = (ushort)m_ReplyWindowDurationTrackBar.Value;
            // The slider range is 1..10, so the casts to ushort cannot lose data.
            m_iReplyTimeToLiveValue = (ushort)m_ReplyTimeToLiveTrackBar.Value;            
           
            //
            // Close the dialog box
            //
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The stored values are left untouched, so slider moves made before Cancel are discarded.
        /// </summary>
        void Click_FrmNodeDiscoverySettingsButtonCancel(object l_Sender, EventArgs l_EventArgs)
        {
            //
            // Close the dialog box
            //
            DialogResult = DialogResult.Cancel;
        }
    
        void m_ReplyWindowDurationTrackBar_Scroll(object sender, EventArgs e)
        {
            int iValue = m_ReplyWindowDurationTrackBar.Value;

            // A duration slider at 4 shows the tooltip "4 s".
            toolTip1.SetToolTip(m_ReplyWindowDurationTrackBar, String.Format("{0} s", iValue.ToString()));
        }

        void m_ReplyTimeToLiveTrackBar_Scroll(object sender, EventArgs e)
        {
            String plural;

            // A value of 1 gives "1 hop" and a value of 2 gives "2 hops".
            if (m_ReplyTimeToLiveTrackBar.Value > 1)
            {
                plural = String.Format("hops");
            }
            else
            {
                plural = String.Format("hop");                
            }

            int iValue = m_ReplyTimeToLiveTrackBar.Value;

            toolTip1.SetToolTip(m_ReplyTimeToLiveTrackBar, String.Format("{0} {1}", iValue.ToString(), plural));
        }

        #region Private data members

        /// <summary>
        /// The committed values change only through the constructor, the property setters and
        /// Accept; dragging a slider does not change them.
        /// </summary>
        private ushort m_iReplyWindowDurationValue;         //! Private instance variable that holds the apparel reply window duration (secs) value
        private ushort m_iReplyTimeToLiveValue;             //! Private instance variable that holds the apparel reply time-to-live (hops) value
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private ValueType m_ParentLocation;
        private System.Windows.Forms.GroupBox m_ConfigurationGroupBox;
        private System.Windows.Forms.Label m_ReplyWindowDurationLabel;
        private System.Windows.Forms.Label m_ReplyTimeToLiveLabel;
        private System.Windows.Forms.TrackBar m_ReplyTimeToLiveTrackBar;
        private System.Windows.Forms.TrackBar m_ReplyWindowDurationTrackBar;
        private System.Windows.Forms.Button m_AcceptButton;
        private System.Windows.Forms.Button m_CancelButton;        
        #endregion
    }
}
