/*
 * Modal dialog that runs an AutoUpdater and shows its progress. The constructor builds the
 * controls, then creates the updater and subscribes to its completed, progress and status events.
 * The caller sets WindowLocation before showing the form, and OnLoad moves the form there and
 * starts the update with BeginUpdate. Updater events may arrive on another thread, so every
 * control change goes through the two CrossThread_ methods, which re-invoke themselves on the UI
 * thread. A FormControlState value decides which of Ok and Cancel is enabled, and with no control
 * box these buttons close the dialog through DialogResult.
 */
using System;


using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RenviLio
{
    public class FrmAutoUpdater : System.Windows.Forms.Form
    {
        #region Member Variables
        /// <summary>
        /// Guards ReleaseUnmanagedResources so that a second Dispose does not dispose the controls
        /// again.
        /// </summary>
        private bool m_bIsDisposed;
        private System.Windows.Forms.ProgressBar UpdaterProgressBar;
        private System.Windows.Forms.Button UpdaterAcceptButton;
        private System.Windows.Forms.Button UpdaterButtonCancel;
        private System.Windows.Forms.Label UpdaterStatusLabel;
        private System.Windows.Forms.Label UpdaterStatusInfoLabel;
        private System.Windows.Forms.Label UpdaterProgressLabel;
        private System.Windows.Forms.GroupBox UpdaterGroupBox;
        /// <summary>
        /// Screen position applied in OnLoad; it must be set through WindowLocation before the form
        /// loads, or the default (0,0) is used.
        /// </summary>
        private System.Drawing.Point m_ParentLocation;
        /// <summary>
        /// Created in InitializeMembers and kept for the dialog's whole life; nothing in this class
        /// replaces it.
        /// </summary>
        private AutoUpdater m_RPUpdater;

        /// <summary>
        /// Nothing in this class assigns it, so it stays null and the dispose path skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// This delegate is used to control whether the form buttons are enabled or disabled when the autoupdater returns different results
        /// </summary>
        /// <param name="l_ControlState">state the form control should have</param>
        private delegate void UpdateFormControlEnableStatusDelegate(FormControlState l_ControlState); // used to cross threads
        /// <summary>
        /// This delegate is used to update the form values
        /// </summary>
        /// <param name="l_iProgressBarValue">value of the progress bar</param>
        /// <param name="l_sStatusLabelMessage">status message</param>
        private delegate void UpdateFormControlValuesDelegate(Int32 l_iProgressBarValue, string l_sStatusLabelMessage); // used to cross threads
        
        private enum MsgDelay { LONG = 2000, SHORT = 500, QUICK = 250, REGULAR = 1000, NONE = 0 };
        /// <summary>
        /// Byte values tested in CrossThread_UpdateFormControlEnableStatus; UNKNOWN has no case
        /// there, so it leaves both buttons disabled.
        /// </summary>
        private enum FormControlState : byte { UPDATE_READY = 0x03, UPDATE_FAULT = 0x02, UPDATE_CANCELLED = 0x01, UPDATE_WORKING = 0x00, UNKNOWN = 0xFF };
        #endregion

        #region Constructors / Destructor / Dispose
        /// <summary>
        /// Constructor of FrmAutoUpdater class
        /// </summary>
        public FrmAutoUpdater()
        {
            // Set only after both init steps finish. If either throws, the finally block disposes
            // the half-built form through the base class, and the exception still reaches the
            // caller.
            bool l_bInitOK = false;

            try
            {
                InitializeComponent();

                InitializeMembers();

                l_bInitOK = true;
            }
            finally
            {
                if (l_bInitOK == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Performs application defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        private void ReleaseUnmanagedResources()
        {
            if (m_bIsDisposed == true)
            {
                return;
            }

            if (UpdaterProgressBar != null)
            {
                UpdaterProgressBar.Dispose();
            }

            if (UpdaterAcceptButton != null)
            {
                UpdaterAcceptButton.Dispose();
            }

            if (UpdaterButtonCancel != null)
            {
                UpdaterButtonCancel.Dispose();
            }

            if (UpdaterStatusLabel != null)
            {
                UpdaterStatusLabel.Dispose();
            }

            if (UpdaterStatusInfoLabel != null)
            {
                UpdaterStatusInfoLabel.Dispose();
            }

            if (UpdaterProgressLabel != null)
            {
                UpdaterProgressLabel.Dispose();
            }

            if (UpdaterGroupBox != null)
            {
                UpdaterGroupBox.Dispose();
            }

            if (components != null)
            {
                components.Dispose();
            }

            ReleaseManagedResources();
            // Set last, so the guard above only takes effect after one complete pass.
            m_bIsDisposed = true;
        }

        /// <summary>
        /// Performs application defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        private void ReleaseManagedResources()
        {
        }
        #endregion

        #region Initialization
        /// <summary>
        /// This method initializes member variables
        /// </summary>
        private void InitializeMembers()
        {
            // variables
            m_bIsDisposed = false;

            // updater
            m_RPUpdater = new AutoUpdater();
            // The three handlers are attached here, so they are in place before OnLoad starts the
            // update.
            m_RPUpdater.UpdaterCompleted += new AutoUpdater.UpdaterCompletedEventHandler(UpdaterCompleted_EventHandler);
            m_RPUpdater.UpdaterProgressChanged += new AutoUpdater.UpdaterProgressChangedEventHandler(UpdaterProgressChanged_EventHandler);
            m_RPUpdater.UpdaterStatusChanged += new AutoUpdater.UpdaterStatusChangedEventHandler(UpdaterStatusChanged_EventHandler);
        }
        #endregion

        #region Public Methods / Public Properties / Public Events / Events
        public Point WindowLocation
        {
            set { m_ParentLocation = value; }
            get { return (m_ParentLocation); }
        }
        #endregion

        #region Protected Methods / Protected Properties / Protected Events / Events

        /// <summary>
        /// This method is executed when the form is loaded, here perform initialization of controls
        /// </summary>
        /// <param name="l_EventArgs">event arguments</param>
        protected override void OnLoad(System.EventArgs l_EventArgs)
        {
            Exception e = null;

            SetDesktopLocation(m_ParentLocation.X, m_ParentLocation.Y);
            
            try
            {
                // A false return and an exception end in the same state: the bar at 0, the error
                // text shown, and only Ok enabled so the user can close the dialog.
                if (m_RPUpdater.BeginUpdate() == false)
                {
                    FrmMessageWindow.WriteLine(string.Format("Error - The update did not start successfully!"), string.Format("FrmAutoUpdater::OnLoad()"), FrmMessageWindow.messageType.FAULT);
                    CrossThread_UpdateFormControlValues(0x00, string.Format("Error - The update did not start successfully!"));
                    CrossThread_UpdateFormControlEnableStatus(FormControlState.UPDATE_FAULT);
                }
                else
                {
                    CrossThread_UpdateFormControlEnableStatus(FormControlState.UPDATE_WORKING); // in progress state must be set every time an update is started
                }
            }
            catch (Exception l_Exception)
            {
                e = l_Exception;
                FrmMessageWindow.WriteLine(e.Message, string.Format("FrmAutoUpdater::OnLoad()"), FrmMessageWindow.messageType.EXCEPTION);

                CrossThread_UpdateFormControlValues(0x00, string.Format("Error - The update did not start successfully!"));
                CrossThread_UpdateFormControlEnableStatus(FormControlState.UPDATE_FAULT);
            }

            // base.OnLoad always runs last, because exceptions are caught above, so Load
            // subscribers see the buttons already set.
            base.OnLoad(l_EventArgs);
        }

        /// <summary>
        /// This method responds to cross threus calls
        /// </summary>
        /// <param name="l_ControlState">state the form control should have</param>
        private void CrossThread_UpdateFormControlEnableStatus(FormControlState l_ControlState)
        {
            bool l_bAcceptControlStatus = false;
            bool l_bCancelControlStatus = false;

            // Invoke blocks until the UI thread has run this same method with the boxed state, so
            // the buttons are updated when the call returns. The return keeps the calling thread
            // from touching the controls itself.
            if (InvokeRequired == true)
            {
                UpdateFormControlEnableStatusDelegate l_Delegate = new UpdateFormControlEnableStatusDelegate(CrossThread_UpdateFormControlEnableStatus);

                object[] l_oArgs = new object[1];

                l_oArgs[0x00] = l_ControlState;

                Invoke(l_Delegate, l_oArgs);
                return;
            }

            // WORKING enables only Cancel, CANCELLED neither, FAULT only Ok, READY both. Any other
            // value, such as UNKNOWN, keeps the false defaults and disables both.
            switch ((byte)l_ControlState)
            {
                case (byte)FormControlState.UPDATE_WORKING:
                {
                    l_bAcceptControlStatus = false;
                    l_bCancelControlStatus = true;
                    break;
                }

                case (byte)FormControlState.UPDATE_CANCELLED:
                {
                    l_bAcceptControlStatus = false;
                    l_bCancelControlStatus = false;
                    break;
                }

                case (byte)FormControlState.UPDATE_FAULT:
                {
                    l_bAcceptControlStatus = true;
                    l_bCancelControlStatus = false;
                    break;
                }

                case (byte)FormControlState.UPDATE_READY:
                {
                    l_bAcceptControlStatus = true;
                    l_bCancelControlStatus = true;
                    break;
                }
            }

            UpdaterAcceptButton.Enabled = l_bAcceptControlStatus;

            UpdaterButtonCancel.Enabled = l_bCancelControlStatus;
        }

        /// <summary>
        /// This method responds to cross threads calls
        /// </summary>
        /// <param name="l_iProgressBarValue">value of the progress bar</param>
        /// <param name="l_sStatusLabelMessage">status message</param>
        private void CrossThread_UpdateFormControlValues(Int32 l_iProgressBarValue, string l_sStatusLabelMessage)
        {
            // Same marshaling as the enable-status method, with both values packed into the
            // argument array in delegate parameter order.
            if (InvokeRequired == true)
            {
                UpdateFormControlValuesDelegate l_Delegate = new UpdateFormControlValuesDelegate(CrossThread_UpdateFormControlValues);

                object[] l_oArgs = new object[2];
                l_oArgs[0x00] = l_iProgressBarValue;
                l_oArgs[0x01] = l_sStatusLabelMessage;

                Invoke(l_Delegate, l_oArgs);
                return;
            }

            // The bar keeps its default 0 to 100 range, since InitializeComponent sets no Minimum
            // or Maximum, and ProgressBar.Value throws ArgumentOutOfRangeException outside it.
            UpdaterProgressBar.Value = l_iProgressBarValue;
            UpdaterStatusInfoLabel.Text = l_sStatusLabelMessage;
        }

        /// <summary>
        /// This method responds to the Accept button clicked by the user
        /// </summary>
        /// <param name="l_Sender">object that sent the mouse event</param>
        /// <param name="l_EventArgs">event</param>
        private void Click_UpdaterAcceptButton(object l_Sender, System.EventArgs l_EventArgs)
        {
            // When IsSuccess is true, Ok starts the update process and logs the outcome. Either
            // way the dialog closes with OK, so a failed start still closes it.
            if (m_RPUpdater.IsSuccess == true)
            {
                if (m_RPUpdater.StartUpdateProcess() == true)
                {
                    FrmMessageWindow.WriteLine(string.Format("Update sequence started successfully!"), string.Format("Click_UpdaterAcceptButton()"), FrmMessageWindow.messageType.INFO);
                }
                else
                {
                    FrmMessageWindow.WriteLine(string.Format("An error occurred while updating - Update sequence not started."), string.Format("Click_UpdaterAcceptButton()"), FrmMessageWindow.messageType.INFO);
                }

                DialogResult = DialogResult.OK;
            }
            else // nothing happened, just close the window
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// This method responds to the Cancel button clicked by the user
        /// </summary>
        /// <param name="l_Sender">object that sent the mouse event</param>
        /// <param name="l_EventArgs">event</param>
        private void Click_UpdaterButtonCancel(object l_Sender, System.EventArgs l_EventArgs)
        {
            // A true return means a running update was stopped: both buttons are disabled and the
            // dialog stays open until the completed handler enables Ok for a Failed or Cancelled
            // result. A false return closes the dialog with Cancel.
            if (m_RPUpdater.CancelUpdate() == true) // update in progress cancelled
            {
                CrossThread_UpdateFormControlEnableStatus(FormControlState.UPDATE_CANCELLED);
            }
            else // we are simply pressing cancel to close the window
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// This method responds to the Updater Completed event
        /// </summary>
        /// <param name="l_Sender">sender of the event</param>
        /// <param name="l_EventArgs">arguments</param>
        private void UpdaterCompleted_EventHandler(object l_Sender, UpdaterCompletedEventArgs l_EventArgs)
        {
            // Success enables both buttons, and Failed or Cancelled enables only Ok. Args with
            // none of the three flags set leave the buttons as they were.
            if (l_EventArgs.Success == true)
            {
                CrossThread_UpdateFormControlEnableStatus(FormControlState.UPDATE_READY);
            }
            else if ((l_EventArgs.Failed == true) || (l_EventArgs.Cancelled == true))
            {
                CrossThread_UpdateFormControlEnableStatus(FormControlState.UPDATE_FAULT);
            }

            // Each handler disposes its event args after reading them, so they must not be kept
            // beyond the handler.
            l_EventArgs.Dispose();
        }

        private void UpdaterProgressChanged_EventHandler(object l_Sender, UpdaterProgressChangedEventArgs l_EventArgs)
        {
            // Shows the percent and transfer rate, e.g. 42 and 12.3456 give "42%  Data Rate: 12.35
            // KB/s" in a culture with two default decimals; the same percent drives the bar.
            CrossThread_UpdateFormControlValues(l_EventArgs.ProgressPercentage, string.Format("{0}%  Data Rate: {1:F} KB/s", l_EventArgs.ProgressPercentage, l_EventArgs.TransferRate));

            l_EventArgs.Dispose();
        }

        private void UpdaterStatusChanged_EventHandler(object l_Sender, UpdaterStatusChangedEventArgs l_EventArgs)
        {
            // Every status message resets the bar to 0, so a status change after progress events
            // empties the bar.
            CrossThread_UpdateFormControlValues(0x00, l_EventArgs.StatusMessage);

            l_EventArgs.Dispose();
        }
        #endregion

        #region Private Methods / Private Properties
        /// <summary>
        /// This method initializes form controls
        /// </summary>
        private void InitializeComponent()
        {
            this.UpdaterAcceptButton  = new System.Windows.Forms.Button();
            this.UpdaterButtonCancel  = new System.Windows.Forms.Button();
            this.UpdaterGroupBox      = new System.Windows.Forms.GroupBox();
            this.UpdaterProgressBar   = new System.Windows.Forms.ProgressBar();
            this.UpdaterProgressLabel = new System.Windows.Forms.Label();
            this.UpdaterStatusLabel   = new System.Windows.Forms.Label();
            this.UpdaterStatusInfoLabel = new System.Windows.Forms.Label();
            this.UpdaterGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            //UpdaterAcceptButton
            //
            this.UpdaterAcceptButton.Location = new System.Drawing.Point(12, 122);
            this.UpdaterAcceptButton.Name   = "UpdaterAcceptButton";
            this.UpdaterAcceptButton.Size   = new System.Drawing.Size(75, 23);
            this.UpdaterAcceptButton.TabIndex = 5;
            this.UpdaterAcceptButton.Text     = "Ok";
            this.UpdaterAcceptButton.UseVisualStyleBackColor = true;
            this.UpdaterAcceptButton.Click += new System.EventHandler(Click_UpdaterAcceptButton);
            //
            //UpdaterButtonCancel
            //
            this.UpdaterButtonCancel.Location = new System.Drawing.Point(93, 122);
            this.UpdaterButtonCancel.Name   = "UpdaterButtonCancel";
            this.UpdaterButtonCancel.Size   = new System.Drawing.Size(75, 23);
            this.UpdaterButtonCancel.TabIndex = 6;
            this.UpdaterButtonCancel.Text   = "Cancel";
            this.UpdaterButtonCancel.UseVisualStyleBackColor = true;
            this.UpdaterButtonCancel.Click += new System.EventHandler(Click_UpdaterButtonCancel);
            //
            //UpdaterGroupBox
            //
            this.UpdaterGroupBox.Controls.Add(this.UpdaterProgressBar);
            this.UpdaterGroupBox.Controls.Add(this.UpdaterProgressLabel);
            this.UpdaterGroupBox.Controls.Add(this.UpdaterStatusInfoLabel);
            this.UpdaterGroupBox.Controls.Add(this.UpdaterStatusLabel);
            this.UpdaterGroupBox.Location = new System.Drawing.Point(12, 12);
            this.UpdaterGroupBox.Name     = "UpdaterGroupBox";
            this.UpdaterGroupBox.Size     = new System.Drawing.Size(290, 104);
            this.UpdaterGroupBox.TabIndex = 0;
            this.UpdaterGroupBox.TabStop  = false;
            //
            //UpdaterProgressBar
            //
            this.UpdaterProgressBar.Location = new System.Drawing.Point(63, 26);
            this.UpdaterProgressBar.Name     = "UpdaterProgressBar";
            this.UpdaterProgressBar.Size     = new System.Drawing.Size(209, 23);
            this.UpdaterProgressBar.TabIndex = 2;
            //
            //UpdaterProgressLabel
            //
            this.UpdaterProgressLabel.AutoSize = true;
            this.UpdaterProgressLabel.Location = new System.Drawing.Point(9, 31);
            this.UpdaterProgressLabel.Name = "UpdaterProgressLabel";
            this.UpdaterProgressLabel.Size = new System.Drawing.Size(51, 13);
            this.UpdaterProgressLabel.TabIndex = 1;
            this.UpdaterProgressLabel.Text = "Progress:";
            //
            //UpdaterStatusInfoLabel
            //
            this.UpdaterStatusInfoLabel.Location = new System.Drawing.Point(63, 68);
            this.UpdaterStatusInfoLabel.Name     = "UpdaterStatusInfoLabel";
            this.UpdaterStatusInfoLabel.Size     = new System.Drawing.Size(209, 32);
            this.UpdaterStatusInfoLabel.TabIndex = 4;
            this.UpdaterStatusInfoLabel.Text     = "-";
            //
            //UpdaterStatusLabel
            //
            this.UpdaterStatusLabel.AutoSize = true;
            this.UpdaterStatusLabel.Location = new System.Drawing.Point(20, 68);
            this.UpdaterStatusLabel.Name = "UpdaterStatusLabel";
            this.UpdaterStatusLabel.Size = new System.Drawing.Size(40, 13);
            this.UpdaterStatusLabel.TabIndex = 3;
            this.UpdaterStatusLabel.Text = "Status:";
            //
            //FrmAutoUpdater
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize    = new System.Drawing.Size(314, 156);
            this.ControlBox    = false;
            this.Controls.Add(this.UpdaterGroupBox);
            this.Controls.Add(this.UpdaterButtonCancel);
            this.Controls.Add(this.UpdaterAcceptButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox     = false;
            this.MaximumSize     = new System.Drawing.Size(320, 185);
            this.MinimizeBox     = false;
            this.MinimumSize     = new System.Drawing.Size(320, 185);
            this.Name            = "FrmAutoUpdater";
            this.SizeGripStyle   = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text            = "RenviLio Updater";
            this.UpdaterGroupBox.ResumeLayout(false);
            this.UpdaterGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This method is used by the middle layers and by .Net
        /// </summary>
        /// <param name="l_bIsDisposing">true if disposing</param>
        protected override void Dispose(bool l_bIsDisposing)
        {
            // On the disposing path ReleaseUnmanagedResources frees the controls, and its flag
            // makes repeat calls harmless. The finally block disposes the base Form even if that
            // call throws.
            if (l_bIsDisposing == true)
            {
                try
                {
                    ReleaseUnmanagedResources();
                }
                finally
                {
                    // Call Dispose on your base class.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // Finalizer path: it calls only the empty ReleaseManagedResources and touches
                    // no controls before the base class finishes.
                    ReleaseManagedResources();
                }
                finally
                {
                    // Call Dispose on your base class
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
} // namespace RenviLio
