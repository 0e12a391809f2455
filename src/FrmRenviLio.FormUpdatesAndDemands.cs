/*
 * Keeps the main form's toolbar, menus, status strip, progress bar and mouse cursors in step with
 * background work, and turns user demands into thread-pool tasks. Each CrossThread_ method checks
 * InvokeRequired and, when called off the UI thread, re-invokes itself through a matching
 * delegate, so the second pass writes the controls directly. Each Handle_Demand handler queues one
 * Worker_ method and logs whether it was queued; the worker then runs off the UI thread. The node
 * double-click handler binds the clicked node to the settings dialog, shows it modally and flags
 * edited parameters afterwards. The helpers validate a short dash-separated hex address and retry
 * a clear-chunks command to the dongle over the serial port.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Media;

namespace RenviLio
{
    public partial class FrmRenviLio : System.Windows.Forms.Form
    {
        // ****************************************************************************************************
        // Cross-Thread Invoke Screen and Control Update Methods:
        // (from no special thread, or other threads that did not create these methods, such as the workers)

        private void CrossThread_UpdateRenviLioFormButtonControls(bool l_bConnectEnableStatus, Bitmap l_ConnectButtonImage,
            bool l_bPingEnableStatus, Bitmap l_sPingButtonImage,
            bool l_bUpdateEnableStatus, Bitmap l_sUpdateButtonImage,
            bool l_bStopEnableStatus, Bitmap l_StopButtonImage,
            bool l_bAddNodeEnableStatus, Bitmap l_AddNodeButtonImage,
            bool l_bRemoveNodeEnableStatus, Bitmap l_RemoveNodeButtonImage,
            bool l_bConnectDisconnectMenuItemEnabled)
        {
            // InvokeRequired is true when the caller is on a thread other than the one that
            // created the tool strip; in that case this call only marshals itself onto that thread
            // and touches no control.
            if (m_ToolStrip.InvokeRequired == true)
            {
                // The delegate points back at this same method, so the re-entered call finds
                // InvokeRequired false and takes the else branch.
                UpdateRenviLioFormButtonControlsDelegate l_UpdateRenviLioFormButtonControlsDelegate = new UpdateRenviLioFormButtonControlsDelegate(CrossThread_UpdateRenviLioFormButtonControls);
                // Invoke passes these elements positionally, so their order must match the
                // parameter list exactly; two swapped bools or two swapped Bitmaps would be
                // accepted and would mis-set the buttons.
                object[] args = { l_bConnectEnableStatus, l_ConnectButtonImage, l_bPingEnableStatus, l_sPingButtonImage, l_bUpdateEnableStatus, l_sUpdateButtonImage, l_bStopEnableStatus, l_StopButtonImage, l_bAddNodeEnableStatus, l_AddNodeButtonImage, l_bRemoveNodeEnableStatus, l_RemoveNodeButtonImage, l_bConnectDisconnectMenuItemEnabled };
                // Invoke is synchronous: the calling thread blocks here until the UI thread has
                // applied every update, so the controls are already in their new state when this
                // returns.
                Invoke(l_UpdateRenviLioFormButtonControlsDelegate, args);
            }
            else // On the right thread to access the controls so interact with them directly now.
            {
                // Each button's enabled state and image come as a pair of adjacent arguments and
                // are always set together.
                m_ToolStripButtonConnect.Enabled = l_bConnectEnableStatus;
                m_ToolStripButtonConnect.Image = l_ConnectButtonImage;

                // The two menu items follow a three-way rule. With Connect disabled, both are off.
                // Otherwise the last flag picks which one is offered. Example: (true, true)
                // enables only Disconnect, (true, false) only Connect, and (false, either)
                // neither.
                if (l_bConnectEnableStatus == true)
                {
                    if (l_bConnectDisconnectMenuItemEnabled == true)
                    {
                        m_ConnectToolStripMenuItem.Enabled = false;
                        m_DisconnectToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        m_ConnectToolStripMenuItem.Enabled = true;
                        m_DisconnectToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    m_ConnectToolStripMenuItem.Enabled = false;
                    m_DisconnectToolStripMenuItem.Enabled = false;
                }

                m_ToolStripButtonPing.Enabled = l_bPingEnableStatus;
                m_ToolStripButtonPing.Image = l_sPingButtonImage;

                m_ToolStripButtonUpdate.Enabled = l_bUpdateEnableStatus;
                m_ToolStripButtonUpdate.Image = l_sUpdateButtonImage;

                // The channel filter combo box has no flag of its own and follows the Ping flag,
                // so it is usable exactly when Ping is.
                m_ToolStripComboBoxChannelFilter.Enabled = l_bPingEnableStatus;

                m_ToolStripButtonStop.Enabled = l_bStopEnableStatus;
                m_ToolStripButtonStop.Image = l_StopButtonImage;

                // Likewise, the node address box is tied to the Ping flag, not to the Add Node
                // flag that governs its button.
                m_ToolStripNodeAddressMaskedTextBox.Enabled = l_bPingEnableStatus;

                m_ToolStripAddNodeButton.Enabled = l_bAddNodeEnableStatus;
                m_ToolStripAddNodeButton.Image = l_AddNodeButtonImage;

                m_ToolStripRemoveNodeButton.Enabled = l_bRemoveNodeEnableStatus;
                m_ToolStripRemoveNodeButton.Image = l_RemoveNodeButtonImage;
            }
        }

        /// <summary>
        /// Switches the whole group of menu items with one flag. The last four items are the same
        /// set the help-only variant below touches, so a call here overrides any earlier help-only
        /// setting.
        /// </summary>
        private void CrossThread_UpdateRenviLioFormMenuItemControls(bool l_bEnableStatus)
        {
            if (m_ToolStrip.InvokeRequired == true)
            {
                UpdateRenviLioFormMenuItemControlsDelegate l_UpdateRenviLioFormMenuItemControlsDelegate = new UpdateRenviLioFormMenuItemControlsDelegate(CrossThread_UpdateRenviLioFormMenuItemControls);
                object[] args = { l_bEnableStatus };
                Invoke(l_UpdateRenviLioFormMenuItemControlsDelegate, args);
            }
            else // On the right thread to access the controls so interact with them directly now.
            {
                m_RadioRateToolStripMenuItem.Enabled = l_bEnableStatus;
                m_NodeDiscoverySettingsToolStripMenuItem.Enabled =  l_bEnableStatus;
                m_DownloadLogDataToolStripMenuItem.Enabled = l_bEnableStatus;
                m_SetDateTimeToolStripMenuItem.Enabled = l_bEnableStatus;
                m_UploadScriptToolStripMenuItem.Enabled = l_bEnableStatus;
                m_RearrangeNodesToolStripMenuItem.Enabled = l_bEnableStatus;
                m_RetainNodesToolStripMenuItem.Enabled = l_bEnableStatus;
                m_ScreenshotToolStripMenuItem.Enabled = l_bEnableStatus;
                m_CheckForUpdatesToolStripMenuItem.Enabled = l_bEnableStatus;
                m_IndicatorCodesToolStripMenuItem.Enabled = l_bEnableStatus;
                m_UsersGuideToolStripMenuItem.Enabled = l_bEnableStatus;
                m_AboutRenviLioToolStripMenuItem.Enabled = l_bEnableStatus;
            }
        }

        /// <summary>
        /// This enables only the help-related subset of the menu items set by
        /// CrossThread_UpdateRenviLioFormMenuItemControls.
        /// </summary>
        private void CrossThread_UpdateRenviLioFormMenuHelpItemControls(bool l_bEnableStatus)
        {
            if (m_ToolStrip.InvokeRequired == true)
            {
                // The single-bool delegate type of the full menu method is reused because the
                // signature matches. It must still point at this method, or the re-invoked call
                // would switch the whole menu instead of the help subset.
                UpdateRenviLioFormMenuItemControlsDelegate l_UpdateRenviLioFormMenuItemControlsDelegate = new UpdateRenviLioFormMenuItemControlsDelegate(CrossThread_UpdateRenviLioFormMenuHelpItemControls);
                object[] args = { l_bEnableStatus };
                Invoke(l_UpdateRenviLioFormMenuItemControlsDelegate, args);
            }
            else // On the right thread to access the controls so interact with them directly now.
            {
                m_CheckForUpdatesToolStripMenuItem.Enabled = l_bEnableStatus;
                m_IndicatorCodesToolStripMenuItem.Enabled = l_bEnableStatus;
                m_UsersGuideToolStripMenuItem.Enabled = l_bEnableStatus;
                m_AboutRenviLioToolStripMenuItem.Enabled = l_bEnableStatus;
            }
        }

        /// <summary>
        /// Sets how far each PerformStep advances the status-strip progress bar; the UInt16
        /// argument widens to the int Step property.
        /// </summary>
        private void CrossThread_UpdateRenviLioFormProgressBarStep(UInt16 l_iStatusStripProgressBarStep)
        {
            if (m_StatusStrip.InvokeRequired == true)
            {
                UpdateRenviLioFormProgressBarStepDelegate l_UpdateRenviLioFormProgressBarStepDelegate = new UpdateRenviLioFormProgressBarStepDelegate(CrossThread_UpdateRenviLioFormProgressBarStep);
                object[] args = { l_iStatusStripProgressBarStep };
                Invoke(l_UpdateRenviLioFormProgressBarStepDelegate, args);
            }
            else // On the right thread to access the control so interact with it directly now.
            {
                try
                {
                    m_ToolStripProgressBar.Step = l_iStatusStripProgressBarStep;
                }
                catch (Exception l_exception)
                {
                    // Exceptions from the control are logged to the message window rather than
                    // rethrown, so a failed update never propagates back through Invoke to the
                    // calling thread.
                    FrmMessageWindow.WriteLine(l_exception.Message, string.Format("CrossThread_UpdateRenviLioFormProgressBarStep()"), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
        }

        /// <summary>
        /// Moves the progress bar either by its configured step (flag true, value argument ignored)
        /// or to an absolute value (flag false).
        /// </summary>
        private void CrossThread_UpdateRenviLioFormProgressBarValue(UInt16 l_iStatusStripProgressBarValue, bool l_bUseProgressBarStep)
        {
            if (m_StatusStrip.InvokeRequired == true)
            {
                UpdateRenviLioFormProgressBarValueDelegate l_UpdateRenviLioFormProgressBarValueDelegate = new UpdateRenviLioFormProgressBarValueDelegate(CrossThread_UpdateRenviLioFormProgressBarValue);
                object[] args = { l_iStatusStripProgressBarValue, l_bUseProgressBarStep };
                Invoke(l_UpdateRenviLioFormProgressBarValueDelegate, args);
            }
            else // On the right thread to access the control so interact with it directly now.
            {
                try
                {
                    if (l_bUseProgressBarStep == true)
                    {
                        // Stepping one past the target and then backing off by one leaves the bar
                        // advanced by its configured Step, with the last move being a decrease.
                        // Example: Step 5, Value 20, Maximum 100: Step becomes 6, PerformStep
                        // gives 26, Value-- gives 25, and Step is restored to 5. PerformStep
                        // clamps at Maximum, so near the top the net gain can be smaller than
                        // Step.
                        m_ToolStripProgressBar.Step++; m_ToolStripProgressBar.PerformStep(); m_ToolStripProgressBar.Value--; m_ToolStripProgressBar.Step--;
                    }
                    else
                    {
                        // Setting exactly Maximum takes its own path, because going one past the
                        // target and back needs Value to exceed Maximum for a moment, which the
                        // bar only allows after Maximum is raised.
                        if (l_iStatusStripProgressBarValue == m_ToolStripProgressBar.Maximum)
                        {
                            // Lowering Maximum below the current Value pulls Value down to the new
                            // Maximum, so the bar ends exactly full. Example: Maximum 100 becomes
                            // 101, Value is set to 101, Maximum goes back to 100 and Value follows
                            // to 100.
                            m_ToolStripProgressBar.Maximum++; m_ToolStripProgressBar.Value = m_ToolStripProgressBar.Maximum; m_ToolStripProgressBar.Maximum--;
                        }
                        else
                        {
                            // Any other value is set directly. A value outside Minimum..Maximum
                            // makes the Value setter throw ArgumentOutOfRangeException, which the
                            // catch below logs.
                            m_ToolStripProgressBar.Value = l_iStatusStripProgressBarValue;
                        }
                    }
                }
                catch (Exception l_exception)
                {
                    FrmMessageWindow.WriteLine(l_exception.Message, string.Format("CrossThread_UpdateRenviLioFormProgressBarValue()"), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
        }

        private void CrossThread_UpdateRenviLioFormStatusLabel(string l_sStatusBarTextValue)
        {
            if (m_StatusStrip.InvokeRequired == true)
            {
                UpdateRenviLioFormStatusLabelDelegate l_UpdateRenviLioFormStatusLabelDelegate = new UpdateRenviLioFormStatusLabelDelegate(CrossThread_UpdateRenviLioFormStatusLabel);
                object[] args = { l_sStatusBarTextValue };
                Invoke(l_UpdateRenviLioFormStatusLabelDelegate, args);
            }
            else // On the right thread to access the control so interact with it directly now.
            {
                try
                {
                    // The label text is replaced as a whole; failures are caught and logged like
                    // the progress bar updates, unlike the button and menu updates above.
                    m_ToolStripStatusLabelInfo.Text = l_sStatusBarTextValue;
                }
                catch (Exception l_exception)
                {
                    FrmMessageWindow.WriteLine(l_exception.Message, string.Format("CrossThread_UpdateRenviLioFormStatusLabel()"), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
        }

        private void CrossThread_UpdateRenviLioMouseCursors(Cursor l_iRenviLioFormCursorType, Cursor l_iRenviLioSubFormCursorType, Cursor l_iOpenGLPanelCursorType)
        {
            // Cursor updates check InvokeRequired on the form itself rather than on a strip,
            // because they touch the form, the node settings sub-form and the OpenGL panel.
            if (this.InvokeRequired == true)
            {
                UpdateRenviLioFormMouseCursorsDelegate l_UpdateRenviLioFormMouseCursorsDelegate = new UpdateRenviLioFormMouseCursorsDelegate(CrossThread_UpdateRenviLioMouseCursors);
                object[] args = { l_iRenviLioFormCursorType, l_iRenviLioSubFormCursorType, l_iOpenGLPanelCursorType };
                Invoke(l_UpdateRenviLioFormMouseCursorsDelegate, args);
            }
            else // On the right thread to access the controls so interact with them directly now.
            {
                // Each of the three surfaces takes its own cursor argument, so a caller can show a
                // different cursor on the sub-form or panel than on the main form.
                this.Cursor = l_iRenviLioFormCursorType;
                m_FrmNodeSettings.Cursor = l_iRenviLioSubFormCursorType;
                m_OpenGLPanel.Cursor = l_iOpenGLPanelCursorType;
            }
        }

        // ****************************************************************************************************
        // Event Handling Methods:

        /// A change occurred, so return the form to its ready state.
        private void Handle_ChangeOccurred(object l_Sender, EventArgs l_EventArgs)
        {
            // Any reported change puts the main form straight back into its ready state; nothing
            // about the change is inspected first.
            Helper_SetFormReadyState();
        }

        /// The user wants to cancel the log data download/upload task.
        private void Handle_DemandCancelDownloadLogData(object l_Sender, EventArgs l_EventArgs)
        {
            // The cancel work is queued rather than run here, so the UI thread is not held by it.
            // The handler returns once the item is queued, not when the cancel has finished.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_CancelDownloadLogData)))
            {
                // The message reports only that the pool accepted the item, not the outcome of the
                // cancel.
                FrmMessageWindow.WriteLine(string.Format("Cancel download log data task queued successfully."), string.Format("Handle_DemandCancelDownloadLogData()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue cancel download log data task in thread pool."), string.Format("Handle_DemandCancelDownloadLogData()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to cancel the script upload task.
        private void Handle_DemandCancelUploadScript(object l_Sender, EventArgs l_EventArgs)
        {
            // The cancel is its own pool item, so it can run while the upload worker is still
            // busy. Helper_ClearChunks below stops at its next attempt once m_bAbortScript is
            // true.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_CancelUploadScript)))
            {
                FrmMessageWindow.WriteLine(string.Format("Cancel upload script task queued successfully."), string.Format("Handle_DemandCancelUploadScript()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue upload script task in thread pool."), string.Format("Handle_DemandCancelUploadScript()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to clear the log data from the nodes.
        private void Handle_DemandClearLogData(object l_Sender, EventArgs l_EventArgs)
        {
            // As with every Demand handler here, the worker runs on a pool thread, so any control
            // change it makes has to go through CrossThread_ methods like those above.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_ClearLogData)))
            {
                FrmMessageWindow.WriteLine(string.Format("Clear log data task queued successfully."), string.Format("Handle_DemandClearLogData()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue clear log data task in thread pool."), string.Format("Handle_DemandClearLogData()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to update the configuration tab info on the settings form.
        private void Handle_DemandConfigurationTabInfo(object l_Sender, EventArgs l_EventArgs)
        {
            // The tab-info handlers differ only in which Worker_ they queue. Each is fired on its
            // own, so several tab workers may be in the pool and run at the same time.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeConfigurationTabInfo)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get node configuration info task queued successfully."), string.Format("Handle_DemandConfigurationTabInfo()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get node configuration info task in thread pool."), string.Format("Handle_DemandConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to update the diagnostic tab info on the settings form.
        private void Handle_DemandDiagnosticTabInfo(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeDiagnosticTabInfo)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get node diagnostic info task queued successfully."), string.Format("Handle_DemandDiagnosticTabInfo()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get node diagnostic info task in thread pool."), string.Format("Handle_DemandDiagnosticTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to update the diagnostic UID info labels on the sub-settings form.
        private void Handle_DemandDiagnosticUIDInfo(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeDiagnosticUIDInfo)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get diagnostic UID info task queued successfully."), string.Format("Handle_DemandDiagnosticUIDInfo()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get diagnositc UID info task in thread pool."), string.Format("Handle_DemandDiagnosticUIDInfo()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to download the log data from the nodes.
        private void Handle_DemandDownloadLogData(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_DownloadLogData)))
            {
                FrmMessageWindow.WriteLine(string.Format("Download log data task queued successfully."), string.Format("Handle_DemandDownloadLogData()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                // A queuing failure is only logged here; no form control is reset.
                FrmMessageWindow.WriteLine(string.Format("Could not queue download log data task in thread pool."), string.Format("Handle_DemandDownloadLogData()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to get the node's date and time.
        private void Handle_DemandGetNodeDateTime(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeDateTime)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get node date/time task queued successfully."), string.Format("Handle_DemandGetNodeDateTime()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get node data/time task in thread pool."), string.Format("Handle_DemandGetNodeDateTime()"), FrmMessageWindow.messageType.FAULT);
                // On a queuing failure the date/time form is updated directly, with a message and
                // all seven flags true, because no worker will run to update it.
                m_FrmSetDateTime.CrossThreadUpdateSetDateTimeFormControls(string.Format("Could not queue background worker!"), true, true, true, true, true, true, true);
            }
        }

        /// The user wants to update the installation tab info on the settings form.
        private void Handle_DemandInstallationTabInfo(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeInstallationTabInfo)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get node installation info task queued successfully."), string.Format("Handle_DemandInstallationTabInfo()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get node installation info task in thread pool."), string.Format("Handle_DemandInstallationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to update the operation tab info on the settings form.
        private void Handle_DemandOperationTabInfo(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeOperationTabInfo)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get node operation info task queued successfully."), string.Format("Handle_DemandOperationTabInfo()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get node operation info task in thread pool."), string.Format("Handle_DemandOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to update the security tab info on the sub-settings form.
        private void Handle_DemandSecurityTabInfo(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetNodeSecurityTabInfo)))
            {
                FrmMessageWindow.WriteLine(string.Format("Get node security info task queued successfully."), string.Format("Handle_DemandSecurityTabInfo()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue get node security info task in thread pool."), string.Format("Handle_DemandSecurityTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// The user wants to set the node's date and time.
        private void Handle_DemandSetNodeDateTime(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_SetNodeDateTime)))
            {
                FrmMessageWindow.WriteLine(string.Format("Set node date/time task queued successfully."), string.Format("Handle_DemandSetNodeDateTime()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue set node date/time task in thread pool."), string.Format("Handle_DemandSetNodeDateTime()"), FrmMessageWindow.messageType.FAULT);
                // Same recovery as the get path, so the date/time form is not left waiting on a
                // worker that never started.
                m_FrmSetDateTime.CrossThreadUpdateSetDateTimeFormControls(string.Format("Could not queue background worker!"), true, true, true, true, true, true, true);
            }
        }

        /// The user wants to upload the script in the .txt file to the network.
        private void Handle_DemandUploadScript(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_UploadScript)))
            {
                FrmMessageWindow.WriteLine(string.Format("Upload script task queued successfully."), string.Format("Handle_DemandUploadScript()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Could not queue upload script task in thread pool."), string.Format("Handle_DemandUploadScript()"), FrmMessageWindow.messageType.FAULT);
            }
        }

        /// One of the nodes displayed on the form was double-clicked.
        private void Handle_NodeDoubleClicked(object l_Sender, EventArgs l_EventArgs, ElriRenNode l_ClickedNode, int l_iMouseX, int l_iMouseY)
        {
            // Logged before the connection check, so a double-click while disconnected still
            // appears in the message window.
            FrmMessageWindow.WriteLine(string.Format("Node Double Clicked."), string.Format("Handle_NodeDoubleClicked()"), FrmMessageWindow.messageType.EVENT_ACTION);

            // The dongle's serial port must be open; otherwise the dialog is never shown and the
            // form drops to its disconnected state.
            if (m_RPSerialPort.DonglePort.IsOpen == true)
            {
                // The form stays busy for the whole time the modal dialog is open and returns to
                // ready only after it closes.
                Helper_SetFormBusyState();

                // The clicked node is held in m_ElriRenNode, and the settings form is given this
                // same reference below, so the clears here and the edits made in the dialog are
                // seen through both.
                m_ElriRenNode = l_ClickedNode;

                // Make sure to clear out any strings or changed flags, since we're showing a copy of the node:
                m_ElriRenNode.ClearNodeStrings();
                m_ElriRenNode.ClearChangedFlags();
                m_ElriRenNode.ClearPollableNVParameterCancelUpdateFlags();

                m_FrmNodeSettings.m_Node = m_ElriRenNode;

                Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);

                // All five tabs are cleared so that no values from an earlier dialog session
                // remain on them when it opens.
                m_FrmNodeSettings.ClearConfigurationTabControls();
                m_FrmNodeSettings.ClearInstallationTabControls();
                m_FrmNodeSettings.ClearOperationTabControls();
                m_FrmNodeSettings.ClearDiagnosticTabControls();
                m_FrmNodeSettings.ClearSecurityTabControls();

                // The dialog is placed at the main form's current position.
                Point l_MainFormLocation = this.Location;
                m_FrmNodeSettings.WindowLocation = l_MainFormLocation;

                // Show the node settings subform until it closes:
                m_FrmNodeSettings.ShowDialog(this);

                // ShowDialog blocks until the dialog closes; the demanded flags are then cleared
                // whether the user pressed OK or not.
                m_FrmNodeSettings.Helper_ClearDemandedFlags();

                // The user made some changes and pressed ok, so continue checking for changes: 
                if (m_FrmNodeSettings.DialogResult == DialogResult.OK)
                {
                    bool l_bChangesWereMade = false;

                    // Check for changes, which would indicate the NV param has an "un-sent" change:
                    foreach (NVParameter l_NVParam in m_ElriRenNode.m_NVParamsList)
                    {
                        // After OK, each parameter whose new value differs from its current value
                        // is flagged as changed. Parameters whose values are equal are left as
                        // they are, and on any other dialog result no flag is set here.
                        if (l_NVParam.m_sParamValue != l_NVParam.m_sNewParamValue)
                        {
                            l_NVParam.m_bNVParamChanged = true; l_bChangesWereMade = true;
                        }
                    }
                }

                // Ready state is restored after either dialog result.
                Helper_SetFormReadyState();
            }
            else // Not connected:
            {
                MessageBox.Show(string.Format("The RenviLio USB dongle has been removed!\nThe request has been cancelled."), string.Format("Not Connected!"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
                FrmMessageWindow.WriteLine(string.Format("The RenviLio USB dongle has been removed!  The request has been cancelled."), string.Format("Handle_NodeSingleClicked()"), FrmMessageWindow.messageType.FAULT);
                // MessageBox.Show blocks until the user dismisses it, so the form switches to
                // disconnected only after the message has been acknowledged.
                Helper_SetFormDisconnectedState();
            }
        }

        /// One of the nodes displayed on the form was clicked once.
        private void Handle_NodeSingleClicked(object l_Sender, EventArgs l_EventArgs, ElriRenNode l_ClickedNode, Keys l_LastKeyPressed, int l_iMouseX, int l_iMouseY)
        {
            // Only a click made with Control as the last key does anything; a plain single click
            // is ignored here.
            if (l_LastKeyPressed == Keys.ControlKey)
            {
                // The clicked node's operating MAC address is formatted by GetHexString with '-'
                // as separator and passed to CrossThread_SetAddNodeMacAddress.
                CrossThread_SetAddNodeMacAddress(l_ClickedNode.OperatingMacAddress.GetHexString(true, '-'));
            }
        }

        // ****************************************************************************************************
        // Helper Methods:

        /// A helper method to make sure the mac address is valid (3 hex tuples, 8 characters)
        private bool Helper_CheckIfValidMacAddress(string l_sMacAddressTuple)
        {
            // Holds each parsed pair. A non-hex character makes Convert.ToUInt16 throw rather than
            // return a value.
            UInt16 l_iMacByteTupleStatus;
            // Set to true on every failure path and left false on success; the return statement
            // inverts it.
            bool l_bValidStatus = false;
            Exception l_exception = null;

            try
            {
                // The expected shape is exactly eight characters, hh-hh-hh, with dashes at index 2
                // and 5. Example: "0A-1B-2C" passes, while "0A1B2C" fails here. A null string
                // throws on Length, and the catch reports it as invalid.
                if (l_sMacAddressTuple.Length == 8)
                {
                    if ((l_sMacAddressTuple.Substring(2, 1) == string.Format("-")) && (l_sMacAddressTuple.Substring(5, 1) == string.Format("-")))
                    {
                        // Each pair is parsed in base 16: "0A" gives 10, "1B" 27 and "2C" 44. A
                        // pair such as "G1" makes Convert throw FormatException, which lands in
                        // the catch.
                        l_iMacByteTupleStatus = System.Convert.ToUInt16(l_sMacAddressTuple.Substring(0, 2), 16);
                        if ((l_iMacByteTupleStatus >= 0) && (l_iMacByteTupleStatus <= 255))
                        {
                            l_iMacByteTupleStatus = System.Convert.ToUInt16(l_sMacAddressTuple.Substring(3, 2), 16);
                            if ((l_iMacByteTupleStatus >= 0) && (l_iMacByteTupleStatus <= 255))
                            {
                                l_iMacByteTupleStatus = System.Convert.ToUInt16(l_sMacAddressTuple.Substring(6, 2), 16);
                                if ((l_iMacByteTupleStatus >= 0) && (l_iMacByteTupleStatus <= 255))
                                {
                                    // Passed all three - valid:
                                }
                                else
                                {
                                    // Last one failed - not valid:
                                    l_bValidStatus = true;
                                }
                            }
                            else
                            {
                                // Second one failed - not valid:
                                l_bValidStatus = true;
                            }
                        }
                        else
                        {
                            // First one failed - not valid:
                            l_bValidStatus = true;
                        }
                    }
                    else
                    {
                        // Missing at least one delimiter, not a valid format:
                        l_bValidStatus = true;
                    }
                }
                else
                {
                    // Not 8 characters, defintely not valid format:
                    l_bValidStatus = true;
                }
            }
            catch (Exception l_ExceptionGenericStreamReader)
            {
                l_exception = l_ExceptionGenericStreamReader;
                Console.WriteLine(string.Format("Exception - Helper_CheckIfValidMacAddress() - {0}", l_exception.Message));
                // Any exception, including a bad hex pair, counts as an invalid address.
                l_bValidStatus = true;
            }

            // Inverts the failure flag, so a false flag returns true (valid) and a true flag
            // returns false.
            return (l_bValidStatus == false) ? true : false;
        }

        /// A helper method to clear the chunks in the donlge.
        private bool Helper_ClearChunks()
        {
            // Starts true, meaning not yet confirmed by the dongle, so the loop runs at least
            // once.
            bool l_bHasBeenSetStatus = true;
            // Counts attempts whether or not they succeed. The loop allows at most five, each
            // waiting up to 2000 ms, so an unanswered dongle returns false after roughly ten
            // seconds plus write time.
            UInt16 l_iRetryCount = 0;

            Exception l_exception = null;

            // I know its a little inefficient, but this way no exceptions are thrown ever:
            while ((l_bHasBeenSetStatus == true) && (l_iRetryCount < 5))
            {
                try
                {
                    // Check if upload should be aborted:
                    if (m_bAbortScript == true)
                    {
                        // The abort flag is read at the start of each attempt, so an abort takes
                        // effect before the next command is sent, at worst after the current 2000
                        // ms wait.
                        FrmMessageWindow.WriteLine(string.Format("Aborting - Breaking out of main loop."), string.Format("Helper_ClearChunks()"), FrmMessageWindow.messageType.FAULT);
                        return false;
                    }

                    // Send a retry line:
                    if (l_iRetryCount >= 1)
                    {
                        // The first attempt is silent; from the second onward a retry line is
                        // logged.
                        FrmMessageWindow.WriteLine(string.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
                    }

                    // Send the command to clear the chunks in the donlge:
                    m_RPSerialPort.ReadySerialPort(1);
                    // The port is readied before every write, not once before the loop, so each
                    // retry starts from the same prepared state.
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildClearChunksMsg());

                    // Waits up to 2000 ms for the serial port's auto-reset event and gets false on
                    // timeout. Because the event is auto-reset, one signal releases only one
                    // waiter.
                    bool l_bSignaled = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);

                    // Success needs all three: the event was signalled, at least one message is
                    // pooled, and the first pooled entry equals "clrChunks" in a case-sensitive
                    // compare. The count check comes first, so indexing entry 0 never throws on an
                    // empty pool. A signal with some other reply first counts as a failed attempt.
                    if ((l_bSignaled == true) && (m_RPSerialPort.MessagePool.Count > 0) && (string.Compare((string)m_RPSerialPort.MessagePool[0], string.Format("clrChunks")) == 0))
                    {
                        l_bHasBeenSetStatus = false;
                    }
                    else
                    {
                        l_bHasBeenSetStatus = true;
                    }

                    // Also counted on success, which ends the loop anyway.
                    ++l_iRetryCount;
                }
                catch (System.Exception l_exceptionEx)
                {
                    l_exception = l_exceptionEx;
                    FrmMessageWindow.WriteLine(l_exception.Message, string.Format("Helper_ClearChunks()"), FrmMessageWindow.messageType.EXCEPTION);
                    l_bHasBeenSetStatus = true;
                    // An exception still uses up one of the five attempts, so a port that keeps
                    // throwing cannot loop forever.
                    ++l_iRetryCount;
                }
            }

            // Returns true only when the last attempt was confirmed by the dongle.
            return (l_bHasBeenSetStatus == false) ? true : false;
        }
    }
}
