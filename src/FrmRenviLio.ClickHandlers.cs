/*
 * Handles the main form's menu and toolbar clicks, and lets worker threads read or set a few tool
 * strip controls. Connecting, disconnecting, pinging, adding a node and updating parameters are
 * handed to the thread pool, and their handlers only log whether queuing worked. Dialogs are
 * created, shown modally and disposed within the click handler that opens them. The node dialogs
 * share one pattern: check the dongle version, mark the form busy, copy the selected node's
 * channel and address into the dialog, show it, then mark the form ready. The cross-thread helpers
 * call themselves again on the UI thread when called from another thread.
 */
namespace RenviLio
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmRenviLio : Form
    {
        #region Click Event Handlers
        /// <summary>
        ///     Event handler when About is clicked from the menu
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_AboutRenviLioToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            // The variable starts null so the finally block can tell whether the dialog was
            // created and needs disposing.
            FrmAbout l_FrmAbout = null;
            try
            {
                // The icon, background image and the main form's desktop location are handed over
                // before showing, so the box opens at the main window's position.
                l_FrmAbout = new FrmAbout();
                l_FrmAbout.Icon = this.m_Icon;
                l_FrmAbout.BackGround = this.m_ImageAboutBackground;
                l_FrmAbout.BackGroundLayout = ImageLayout.Center;
                l_FrmAbout.WindowLocation = this.DesktopLocation;
                // ShowDialog blocks until the box closes, and a form shown this way is not
                // disposed when it closes, which is why the finally block disposes it.
                l_FrmAbout.ShowDialog();
            }
            finally
            {
                if (l_FrmAbout != null)
                    l_FrmAbout.Dispose();
            }
        }


        /// <summary>Handles <see cref="ClickEvent"/> for the add node button.</summary>
        /// <param name="l_Sender">Source of the event.</param>
        /// <param name="l_EventArgs">Event arguments passed to the event handler.</param>
        private void Click_AddNodeButton(object l_Sender, EventArgs l_EventArgs)
        {
            // QueueUserWorkItem returns true once the discovery work is queued, before it runs, so
            // the log line below reports queuing only, not the discovery result.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_BeginDiscoverySpecificNode)) == true)
            {
                FrmMessageWindow.WriteLine(String.Format("Multi-cast specific node task queued successfully."), String.Format("Click_AddNodeButton()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                // On failure a FAULT line and then a FORMATTING entry with null text and source
                // are written to the message window.
                FrmMessageWindow.WriteLine(String.Format("Could not queue multi-cast specific node task in thread pool."), String.Format("Click_AddNodeButton()"), FrmMessageWindow.messageType.FAULT);
                FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
                // The queued work will not run, so the form is put back to the ready state here
                // instead of being left waiting.
                Helper_SetFormReadyState();
            }
        }


        /// <summary>Event onClick routine which when called checks for latest Scan~Link Sensors auto-update.</summary>
        /// <param name="l_Sender">Source of the event.</param>
        /// <param name="l_EventArgs">Event arguments passed to the event.</param>
        private void Click_CheckForUpdatesToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            FrmAutoUpdater l_FrmAutoUpdater = null;
            try
            {
                // Same pattern as the About box: construct, copy icon and position, show modally,
                // dispose in finally.
                l_FrmAutoUpdater = new FrmAutoUpdater();
                l_FrmAutoUpdater.Icon = this.m_Icon;
                l_FrmAutoUpdater.WindowLocation = this.DesktopLocation;
                l_FrmAutoUpdater.ShowDialog();
            }
            finally
            {
                if (l_FrmAutoUpdater != null)
                    l_FrmAutoUpdater.Dispose();
            }
        }

        /// <summary>
        ///     Event onClick routine for the connect/disconnect button, queues a connect or disconnect task
        ///     based on the current form state
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_ConnectDisconnectButton(object l_Sender, EventArgs l_EventArgs)
        {
            // The action depends on the current state: DISCONNECTED queues a connect, READY queues
            // a disconnect, and in any other state the click does nothing.
            switch (m_MainFormState)
            {
                case (mainState.DISCONNECTED):
                    if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_DongleConnect)) == true)
                    {
                        FrmMessageWindow.WriteLine(String.Format("Connect dongle task queued successfully."), String.Format("Click_ConnectDisconnectButton()"), FrmMessageWindow.messageType.EVENT_ACTION);
                    }
                    else
                    {
                        // On a queuing failure only a FAULT line is logged; unlike the ping and
                        // update handlers, the ready state is not reset here.
                        FrmMessageWindow.WriteLine(String.Format("Could not queue connect dongle task in thread pool."), String.Format("Click_ConnectButton()"), FrmMessageWindow.messageType.FAULT);
                    }
                    break;
                case (mainState.READY):
                    if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_DongleDisconnect)) == true)
                    {
                        FrmMessageWindow.WriteLine(String.Format("Disconnect dongle task queued successfully."), String.Format("Click_ConnectDisconnectButton()"), FrmMessageWindow.messageType.EVENT_ACTION);
                    }
                    else
                    {
                        FrmMessageWindow.WriteLine(String.Format("Could not queue disconnect dongle task in thread pool."), String.Format("Click_ConnectButton()"), FrmMessageWindow.messageType.FAULT);
                    }
                    break;
            }
        }

        private void Click_ConnectMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            // Queues the connect work without looking at m_MainFormState, unlike the
            // connect/disconnect button.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_DongleConnect)) == true)
            {
                FrmMessageWindow.WriteLine(String.Format("Connect dongle task queued successfully."), String.Format("Click_ConnectMenuItem()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(String.Format("Could not queue connect dongle task in thread pool."), String.Format("Click_ConnectMenuItem()"), FrmMessageWindow.messageType.FAULT);
            }
        }


        /// <summary>
        /// Toggles the message window: a null field means no window is open, so one is created and
        /// shown; otherwise the open window is closed and released.
        /// </summary>
        private void Click_DebugWindowToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            Exception l_Exception = null;
            try
            {
                if (m_FrmMessageWindow == null)
                {
                    m_FrmMessageWindow = new FrmMessageWindow();
                    // FormClosing_MessageWindow is subscribed before Show, so it also runs when
                    // the other branch calls Close.
                    m_FrmMessageWindow.FormClosing += new FormClosingEventHandler(this.FormClosing_MessageWindow);
                    m_FrmMessageWindow.Icon = this.m_Icon;
                    // Show is modeless, so this handler returns while the window stays open; the
                    // field holds the reference used to close it on the next click.
                    m_FrmMessageWindow.Show();
                    m_DebugWindowToolStripMenuItem.Checked = true;
                }
                else
                {
                    // Close raises FormClosing, so FormClosing_MessageWindow runs before the check
                    // mark and field are changed below.
                    m_FrmMessageWindow.Close();
                    m_DebugWindowToolStripMenuItem.Checked = false;
                    if (m_FrmMessageWindow != null)
                        m_FrmMessageWindow.Dispose();
                    // Clearing the field makes the next click take the create branch.
                    m_FrmMessageWindow = null;
                }
            }
            catch (Exception e_Exception)
            {
                // Any exception from creating, showing or closing the window is logged rather than
                // thrown out of the click event.
                l_Exception = e_Exception;
                FrmMessageWindow.WriteLine(l_Exception.Message, String.Format("Click_DebugWindowToolStripMenuItem()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        ///     Event onClick routine for the 'Disconnect' tool strip menu button, attempts to close the serial port to the dongle.
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_DisconnectMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_DongleDisconnect)) == true)
            {
                FrmMessageWindow.WriteLine(String.Format("Disconnect task queued successfully."), String.Format("Click_DisconnectMenuItem()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(String.Format("Could not queue disconnect task in thread pool."), String.Format("Click_DisconnectMenuItem()"), FrmMessageWindow.messageType.FAULT);
            }
        }


        private void Click_DownloadLogDataToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            ElriRenNode l_SelectedNode = null;
            String[] l_MacAddress = null;
            Exception l_Exception = null;
            ValueType l_FormLocation = null;
            Version l_SupportedDongleVersion = null;
            // Log download needs dongle version 1.1 or later; Version.CompareTo compares component
            // by component, so 1.1 and 1.2.5 pass while 1.0 does not.
            l_SupportedDongleVersion = new Version("1.1");
            if (m_DongleVersionInfo != null && m_DongleVersionInfo.CompareTo(l_SupportedDongleVersion) >= 0)
            {
                // Busy is set only inside the version check, and each path inside it reaches the
                // ready call near the end.
                this.Helper_SetFormBusyState();

                // Get the selected node, and use its MAC address for populating the form
                l_SelectedNode = m_OpenGLPanel.GetSelectedNode();
                if (l_SelectedNode != null)
                {
                    // Only ANTENNA nodes are accepted; any other type gets an "Invalid Node"
                    // message and no dialog.
                    if (l_SelectedNode.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                    {
                        m_FrmDownloadLogData = new FrmDownloadLogData();
                        // The three demand events are wired to this form's handlers, so the dialog
                        // can raise them while it is shown modally.
                        m_FrmDownloadLogData.DemandDownloadLogData += new FrmDownloadLogData.DemandDownloadLogDataEventHandler(this.Handle_DemandDownloadLogData);
                        m_FrmDownloadLogData.DemandCancelDownloadLogData += new FrmDownloadLogData.DemandCancelDownloadLogDataEventHandler(this.Handle_DemandCancelDownloadLogData);
                        m_FrmDownloadLogData.DemandClearLogData += new FrmDownloadLogData.DemandClearLogDataEventHandler(this.Handle_DemandClearLogData);
                        l_FormLocation = DesktopLocation;
                        m_FrmDownloadLogData.WindowLocation = l_FormLocation;
                        m_FrmDownloadLogData.Icon = this.m_Icon;
                        try
                        {
                            // Decide which channel we are going to do the operation on.                            
                            m_FrmDownloadLogData.ChannelUpDownValue = Convert.ToInt16(l_SelectedNode.OperatingChannel);
                            // Split the destination MAC address into its own string
                            // Decide which node we are going to do the operation on
                            l_MacAddress = (l_SelectedNode.OperatingMacAddress.GetDecString('-')).Split(new char[] { '-' });
                            // The dialog takes the address as five two-character boxes: bytes four
                            // and five are fixed to "00", and bytes six to eight come from the
                            // first three parts of the node's dash-separated decimal string.
                            m_FrmDownloadLogData.MacAddressByteFour = String.Format("00");
                            m_FrmDownloadLogData.MacAddressByteFive = String.Format("00");
                            // Each part is parsed as a decimal number and written as uppercase hex
                            // of at least two digits, so the parts "18", "52" and "171" become
                            // "12", "34" and "AB"; a part that is not a number, or a string with
                            // fewer than three parts, throws and is caught below before the dialog
                            // is shown.
                            m_FrmDownloadLogData.MacAddressByteSix = String.Format("{0:X2}", ushort.Parse(l_MacAddress[0]));
                            m_FrmDownloadLogData.MacAddressByteSeven = String.Format("{0:X2}", ushort.Parse(l_MacAddress[1]));
                            m_FrmDownloadLogData.MacAddressByteEight = String.Format("{0:X2}", ushort.Parse(l_MacAddress[2]));
                            // Reached only if the channel and all three address parts converted;
                            // any conversion failure skips the dialog.
                            m_FrmDownloadLogData.ShowDialog();
                        }
                        catch (Exception e)
                        {
                            // Conversion errors are logged, including Convert.ToInt16 overflowing
                            // on a channel outside the Int16 range, and the user then sees no
                            // dialog.
                            l_Exception = e;
                            FrmMessageWindow.WriteLine(l_Exception.Message, String.Format("Click_DownloadLogDataToolStripMenuItem()"), FrmMessageWindow.messageType.EXCEPTION);
                        }
                        finally
                        {
                            // The dialog is disposed on every path, but the field still refers to
                            // the disposed form afterwards.
                            if (m_FrmDownloadLogData != null)
                                m_FrmDownloadLogData.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Please select an antenna node to continue!", this.m_DongleVersionInfo.ToString()), String.Format("Invalid Node"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("No nodes are currently selected!", this.m_DongleVersionInfo.ToString()), String.Format("Select Node"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Ready is restored only after the dialog or message box closes, so the form stays
                // busy the whole time the user is in the dialog.
                this.Helper_SetFormReadyState();
            }
            else if (m_DongleVersionInfo != null)
            {
                // A known version below 1.1 gets the upgrade message, and the busy state is never
                // touched on this path.
                MessageBox.Show(String.Format("This feature is unavailable with version {0} of the USB dongle. \n\nTo use this feature please upgrade the USB dongle to the latest version or contact a Scan~Link representative.", this.m_DongleVersionInfo.ToString()), String.Format("Dongle Feature Unavailable"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A null m_DongleVersionInfo means no version is known, so the feature is refused
                // with its own message.
                MessageBox.Show(String.Format("This feature is unavailable.  The USB dongle version is unknown"), String.Format("Dongle Version Unknown"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        ///     Event onClick routine for the 'Exit' tool strip menu button, closes the application.
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_ExitToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            // Closing the main form raises its closing events, and a handler for them can still
            // cancel the exit.
            this.Close();
        }


        /// <summary>
        ///     Event handler when Indicator Codes is clicked from the menu
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_IndicatorCodesToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            FrmIndicatorErrorCodes l_FrmIndicatorErrorCodes = null;
            try
            {
                // Same construct, show and dispose pattern as the About box, without a background
                // image.
                l_FrmIndicatorErrorCodes = new FrmIndicatorErrorCodes();
                l_FrmIndicatorErrorCodes.Icon = this.m_Icon;
                l_FrmIndicatorErrorCodes.WindowLocation = this.DesktopLocation;
                l_FrmIndicatorErrorCodes.ShowDialog();
            }
            finally
            {
                if (l_FrmIndicatorErrorCodes != null)
                    l_FrmIndicatorErrorCodes.Dispose();
            }
        }

        private void Click_NodeDiscoverySettingsToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            // Holds the boxed desktop location handed to the dialog's WindowLocation.
            ValueType l_FormLocation = null;
            // The form is marked busy for as long as the modal settings dialog is open.
            Helper_SetFormBusyState();

            this.m_FrmNodeDiscoverySettings = new FrmNodeDiscoverySettings();
            this.m_FrmNodeDiscoverySettings.Icon = this.m_Icon;
            l_FormLocation = DesktopLocation;
            this.m_FrmNodeDiscoverySettings.WindowLocation = l_FormLocation;
            // The dialog starts with the current multicast reply window duration and time to live,
            // so cancelling leaves both fields as they were.
            this.m_FrmNodeDiscoverySettings.ReplyWindowDuration = this.m_iMcastPingReplyWindowDuration;
            this.m_FrmNodeDiscoverySettings.ReplyTimeToLive = this.m_iMcastPingReplyTimeToLive;

            if (this.m_FrmNodeDiscoverySettings.ShowDialog() == DialogResult.OK)
            {
                // Values are copied back only on OK; the casts to ushort keep the low 16 bits of
                // what the dialog returns, so 70000 would be stored as 4464.
                this.m_iMcastPingReplyWindowDuration = (ushort)m_FrmNodeDiscoverySettings.ReplyWindowDuration;
                this.m_iMcastPingReplyTimeToLive = (ushort)this.m_FrmNodeDiscoverySettings.ReplyTimeToLive;
            }

            // Ready is restored after the dialog has closed but before it is disposed.
            Helper_SetFormReadyState();

            // The field is disposed but not cleared, so it refers to a disposed form until the
            // next click replaces it.
            if (this.m_FrmNodeDiscoverySettings != null)
                this.m_FrmNodeDiscoverySettings.Dispose();

            if (l_FormLocation is IDisposable)
                ((IDisposable)l_FormLocation).Dispose();

        }

        private void Click_PingButton(object l_Sender, EventArgs l_EventArgs)
        {
            // Same queue-and-log pattern as the add node button, using the ping discovery work.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_BeginNodeDiscoveryNodePing)) == true)
            {
                FrmMessageWindow.WriteLine(String.Format("Multi-cast ping task queued successfully."), String.Format("Click_PingButton()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(String.Format("Could not queue multi-cast ping task in thread pool."), String.Format("Click_PingButton()"), FrmMessageWindow.messageType.FAULT);
                FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
                // The ping work will not run, so the form returns to ready here.
                Helper_SetFormReadyState();
            }
        }

        /// <summary>
        ///     Event onClick routine for the radio rate tool strip menu button, opens the dongle settings window
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_RadioRateToolStripMenuItem(object l_Sender,
            EventArgs l_EventArgs)
        {
            FrmDongleSettings l_FrmDongleSettings = null;
            Helper_SetFormBusyState();
            // The dialog receives m_RPSerialPort when it is constructed, and the form stays busy
            // until the dialog closes.
            l_FrmDongleSettings = new FrmDongleSettings(this.m_RPSerialPort);
            l_FrmDongleSettings.Icon = this.m_Icon;
            l_FrmDongleSettings.WindowLocation = this.DesktopLocation;
            l_FrmDongleSettings.ShowDialog();
            Helper_SetFormReadyState();

            // The variable is always set by this point, because a constructor failure would have
            // left the method before here.
            if (l_FrmDongleSettings != null)
                l_FrmDongleSettings.Dispose();
        }

        /// <summary>
        ///     Event onClick handler method for the Form Re-arrange Nodes button.  Clears OpenGLPanel context and re-orgnizes the nodes
        /// </summary>
        /// <param name="l_Sender"></param>
        /// <param name="l_EventArgs"></param>
        private void Click_RearrangeNodesToolStripMenuItem(object l_Sender,
            EventArgs l_EventArgs)
        {
            // The flag is set before SortNodes so that the sort runs with it on; this handler does
            // not reset it.
            this.m_OpenGLPanel.ClearScreenSorted = true;
            this.m_OpenGLPanel.SortNodes();
        }

        /// <summary>Handles <see cref="ClickEvent"/> for the remove node button.</summary>
        /// <param name="l_Sender">Source of the event.</param>
        /// <param name="l_EventArgs">Event arguments passed to the event handler.</param>
        /// <remarks><list type="bullet">
        ///     <item>Removes node from list based on provided MAC address</item>
        /// </list></remarks>
        private void Click_RemoveNodeButton(object l_Sender, EventArgs l_EventArgs)
        {
            ElriRenNode l_Node = null;
            MacAddress l_MacAddress = null;
            Exception l_Exception = null;
            String l_MacAddressString = null;
            l_MacAddress = null;
            l_Exception = null;
            l_Node = null;
            try
            {
                // The address comes through the cross-thread getter, which reads the text directly
                // when called on the UI thread, as a click handler is.
                l_MacAddressString = this.CrossThread_GetAddNodeMacAddress();
                l_MacAddress = new MacAddress();
                // The box text is parsed as hex bytes separated by '-'; if parsing, lookup or
                // removal throws, the exception is logged below.
                l_MacAddress.ParseHexString(l_MacAddressString, '-');
                // A null result means no panel node has that address, and the click then does
                // nothing and shows no message.
                l_Node = this.m_OpenGLPanel.GetNodeByMacAddr(l_MacAddress);
                if (l_Node != null)
                {
                    this.m_OpenGLPanel.RemoveNode(l_Node);
                    // The ready state is refreshed only when a node was actually removed.
                    Helper_SetFormReadyState();
                }
            }
            catch (Exception e_Exception)
            {
                l_Exception = e_Exception;
                FrmMessageWindow.WriteLine(l_Exception.Message, String.Format("Click_RemoveNodeButton()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        private void Click_RetainNodesToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            // Flips the retain nodes check mark: unchecked becomes checked and checked becomes
            // unchecked.
            if (m_RetainNodesToolStripMenuItem.Checked != true)
            {
                this.m_RetainNodesToolStripMenuItem.Checked = true;
            }
            else if (m_RetainNodesToolStripMenuItem.Checked)
            {
                this.m_RetainNodesToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        ///     Event onClick routine for the 'Screenshot' tool strip menu button, takes a bitmap screenshot of the openGL drawing panel.
        /// </summary>
        /// <param name="l_Sender">The object that spawn the event</param>
        /// <param name="l_EventArgs">List of event argumemnts</param>
        private void Click_ScreenshotToolStripMenuItem(object l_Sender,
            EventArgs l_EventArgs)
        {
            // The screenshot runs on the UI thread between the busy and ready calls, so the form
            // stays busy until ScreenShot returns.
            this.Helper_SetFormBusyState();
            this.m_OpenGLPanel.ScreenShot();
            this.Helper_SetFormReadyState();
        }

        private void Click_SetDateTimeToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            ElriRenNode l_SelectedNode = null;
            String[] l_MacAddress = null;
            Exception l_Exception = null;
            ValueType l_FormLocation = null;
            Version l_SupportedDongleVersion = null;
            // Setting a node's date and time uses the same 1.1 version check as log download.
            l_SupportedDongleVersion = new Version("1.1");
            if (m_DongleVersionInfo != null && m_DongleVersionInfo.CompareTo(l_SupportedDongleVersion) >= 0)
            {
                this.Helper_SetFormBusyState();

                // Get the selected node, and use its MAC address for populating the form
                l_SelectedNode = m_OpenGLPanel.GetSelectedNode();
                if (l_SelectedNode != null)
                {
                    // As with log download, only ANTENNA nodes open the dialog.
                    if (l_SelectedNode.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                    {
                        m_FrmSetDateTime = new FrmSetDateTime();
                        // The get and set demand events are wired to this form's handlers, so the
                        // dialog can ask for the node's clock and set it while shown.
                        m_FrmSetDateTime.DemandGetDateTime += new FrmSetDateTime.DemandGetDateTimeEventHandler(this.Handle_DemandGetNodeDateTime);
                        m_FrmSetDateTime.DemandSetDateTime += new FrmSetDateTime.DemandSetDateTimeEventHandler(this.Handle_DemandSetNodeDateTime);
                        l_FormLocation = DesktopLocation;
                        m_FrmSetDateTime.WindowLocation = l_FormLocation;
                        m_FrmSetDateTime.Icon = this.m_Icon;
                        try
                        {
                            // Decide which channel we are going to do the operation on.                            
                            m_FrmSetDateTime.ChannelUpDownValue = Convert.ToInt16(l_SelectedNode.OperatingChannel);
                            // Split the destination MAC address into its own string
                            // Decide which node we are going to do the operation on
                            l_MacAddress = (l_SelectedNode.OperatingMacAddress.GetDecString('-')).Split(new char[] { '-' });
                            // Same address layout as the log download dialog: two fixed "00" boxes
                            // followed by three hex bytes from the node's decimal address parts.
                            m_FrmSetDateTime.MacAddressByteFour = String.Format("00");
                            m_FrmSetDateTime.MacAddressByteFive = String.Format("00");
                            m_FrmSetDateTime.MacAddressByteSix = String.Format("{0:X2}", ushort.Parse(l_MacAddress[0]));
                            m_FrmSetDateTime.MacAddressByteSeven = String.Format("{0:X2}", ushort.Parse(l_MacAddress[1]));
                            m_FrmSetDateTime.MacAddressByteEight = String.Format("{0:X2}", ushort.Parse(l_MacAddress[2]));
                            m_FrmSetDateTime.ShowDialog();
                        }
                        catch (Exception e)
                        {
                            l_Exception = e;
                            // Conversion errors skip the dialog and are logged under this
                            // handler's name.
                            FrmMessageWindow.WriteLine(l_Exception.Message, String.Format("Click_SetDateTimeToolStripMenuItem()"), FrmMessageWindow.messageType.EXCEPTION);
                        }
                        finally
                        {
                            // The dialog is disposed on every path, but the field is not cleared.
                            if (m_FrmSetDateTime != null)
                                m_FrmSetDateTime.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Please select an antenna node to continue!", this.m_DongleVersionInfo.ToString()), String.Format("Invalid Node"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("No nodes are currently selected!", this.m_DongleVersionInfo.ToString()), String.Format("Select Node"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Ready is restored after the dialog or message box has closed.
                this.Helper_SetFormReadyState();
            }
            else if (m_DongleVersionInfo != null)
            {
                MessageBox.Show(String.Format("This feature is unavailable with version {0} of the USB dongle. \n\nTo use this feature please upgrade the USB dongle to the latest version or contact a Scan~Link representative.", this.m_DongleVersionInfo.ToString()), String.Format("Dongle Feature Unavailable"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(String.Format("This feature is unavailable.  The USB dongle version is unknown"), String.Format("Dongle Version Unknown"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Click_StopButton(object l_Sender, EventArgs l_EventArgs)
        {
            // Only sets the abort flag to true and returns at once; this handler neither waits for
            // a running ping to stop nor resets the flag.
            m_bAbortMultiChannelPing = true;
        }

        /// <summary>Handles <see cref="ClickEvent"/> for the update button.</summary>
        /// <param name="l_Sender">Source of the event.</param>
        /// <param name="l_EventArgs">Event arguments passed to the event handler.</param>
        private void Click_UpdateButton(object l_Sender, EventArgs l_EventArgs)
        {
            // Update parameters follows the same queue-and-log pattern and returns the form to
            // ready if queuing fails.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_UpdateParameter)) == true)
            {
                FrmMessageWindow.WriteLine(String.Format("Update parameters task queued successfully."), String.Format("Click_UpdateButton()"), FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
                FrmMessageWindow.WriteLine(String.Format("Could not queue update parameters task in thread pool."), String.Format("Click_UpdateButton()"), FrmMessageWindow.messageType.FAULT);
                FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
                Helper_SetFormReadyState();
            }
        }


        private void Click_UploadScriptToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            // Channel put in the dialog when no node address can be filled in.
            Int32 l_iElriRenUtilityHubChannel = 4;

            String[] l_MacAddress = null;
            ElriRenNode l_TargetNode = null;
            // Set when the dialog must fall back to the default channel with blank address boxes,
            // either because no node is selected or because the node's values failed to convert.
            Boolean l_bUpdateWindowWithElriRenUtilityHubInfo = false;

            Exception l_Exception = null;

            ValueType l_FormLocation = null;
            Version l_SupportedDongleVersion = null;
            // Script upload needs only version 1.0, a lower bar than log download and date
            // setting.
            l_SupportedDongleVersion = new Version("1.0");
            if (m_DongleVersionInfo != null && m_DongleVersionInfo.CompareTo(l_SupportedDongleVersion) >= 0)
            {
                this.Helper_SetFormBusyState();

                // The dialog is created and wired before the node is read, so it can be shown even
                // when no node is selected.
                this.m_FrmUpdateScript = new FrmUploadScript();
                this.m_FrmUpdateScript.DemandUploadScript += new FrmUploadScript.DemandUploadScriptEventHandler(this.Handle_DemandUploadScript);
                this.m_FrmUpdateScript.DemandCancelUploadScript += new FrmUploadScript.DemandCancelUploadScriptEventHandler(this.Handle_DemandCancelUploadScript);
                l_FormLocation = DesktopLocation;
                this.m_FrmUpdateScript.WindowLocation = l_FormLocation;
                this.m_FrmUpdateScript.Icon = this.m_Icon;

                // Any selected node type is accepted here; there is no antenna check.
                l_TargetNode = this.m_OpenGLPanel.GetSelectedNode();

                // Get the selected node, and use its MAC address for populating the form
                if (l_TargetNode != null)
                {
                    try
                    {
                        // Same channel and address copying as the other node dialogs, but a
                        // failure falls back to the defaults instead of skipping the dialog.
                        this.m_FrmUpdateScript.ChannelUpDownValue = Convert.ToInt16(l_TargetNode.OperatingChannel);
                        l_MacAddress = (l_TargetNode.OperatingMacAddress.GetDecString('-')).Split(new char[] { '-' });
                        this.m_FrmUpdateScript.MacAddressByteFour = String.Format("00");
                        this.m_FrmUpdateScript.MacAddressByteFive = String.Format("00");
                        this.m_FrmUpdateScript.MacAddressByteSix = String.Format("{0:X2}", ushort.Parse(l_MacAddress[0]));
                        this.m_FrmUpdateScript.MacAddressByteSeven = String.Format("{0:X2}", ushort.Parse(l_MacAddress[1]));
                        this.m_FrmUpdateScript.MacAddressByteEight = String.Format("{0:X2}", ushort.Parse(l_MacAddress[2]));
                    }
                    catch (Exception e)
                    {
                        // Some boxes may already hold values when a conversion fails, and the
                        // fallback block below overwrites all of them.
                        l_Exception = e;
                        l_bUpdateWindowWithElriRenUtilityHubInfo = true;
                        FrmMessageWindow.WriteLine(l_Exception.Message, String.Format("Click_UploadScriptToolStripMenuItem()"), FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                else
                {
                    l_bUpdateWindowWithElriRenUtilityHubInfo = true;
                }

                if (l_bUpdateWindowWithElriRenUtilityHubInfo)
                {
                    // The fallback channel and empty address boxes leave the user to enter the
                    // target by hand.
                    this.m_FrmUpdateScript.ChannelUpDownValue = l_iElriRenUtilityHubChannel;
                    this.m_FrmUpdateScript.MacAddressByteFour = String.Empty;
                    this.m_FrmUpdateScript.MacAddressByteFive = String.Empty;
                    this.m_FrmUpdateScript.MacAddressByteSix = String.Empty;
                    this.m_FrmUpdateScript.MacAddressByteSeven = String.Empty;
                    this.m_FrmUpdateScript.MacAddressByteEight = String.Empty;
                }

                // Shown modally on every branch inside the version check, and ready is restored
                // once it closes.
                this.m_FrmUpdateScript.ShowDialog();
                this.Helper_SetFormReadyState();

                // Disposed after the form is ready again; the field is not cleared.
                if (this.m_FrmUpdateScript != null)
                    this.m_FrmUpdateScript.Dispose();
            }
            else if (m_DongleVersionInfo != null)
            {
                // A known version below 1.0 gets the upgrade message, and no dialog is created.
                MessageBox.Show(String.Format("This feature is unavailable with version {0} of the USB dongle. \n\nTo use this feature please upgrade the USB dongle to the latest version or contact a Scan~Link representative.", this.m_DongleVersionInfo.ToString()), String.Format("Dongle Feature Unavailable"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(String.Format("This feature is unavailable.  The USB dongle version is unknown"), String.Format("Dongle Version Unknown"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        //
        // Event Handler: User's Guide Menu Item Clicked
        //
        //
        // Description:
        //
        //  Launches the PDF file for Scan~Link's User's Guide.
        //
        private void Click_UsersGuideToolStripMenuItem(object l_Sender, EventArgs l_EventArgs)
        {
            System.Diagnostics.ProcessStartInfo l_ProcessStartInfo = null;

            Exception l_Exception = null;

            String l_sPath = null;
            String l_sFile = null;

            // The path comes from the current working directory, which depends on how the program
            // was started and need not be the executable's folder.
            l_sPath = System.IO.Directory.GetCurrentDirectory();
            // For a working directory of C:\App the file becomes C:\App\User's Guide\RenviLio
            // Manual.pdf.
            l_sFile = String.Format(@"{0}\User's Guide\RenviLio Manual.pdf", l_sPath);

            try
            {
                // The document path itself is given as the command to start, not a viewer program.
                l_ProcessStartInfo = new System.Diagnostics.ProcessStartInfo(l_sFile);
                l_ProcessStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                System.Diagnostics.Process.Start(l_ProcessStartInfo);                
            }
            catch(Exception e)
            {
                l_Exception = e;
                FrmMessageWindow.WriteLine(l_Exception.Message, String.Format("Click_UsersGuideToolStripMenuItem()"), FrmMessageWindow.messageType.EXCEPTION);
                // A missing file or a failed start is logged and reported in a message box shown
                // with DefaultDesktopOnly.
                MessageBox.Show(String.Format("Could not load help file!"), String.Format("File Not Found!"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
            }
        }
        #endregion

        #region Cross Thread UI Update Methods
        /// <summary>
        /// Returns the address box text on any thread.
        /// </summary>
        private String CrossThread_GetAddNodeMacAddress()
        {
            String l_sFinalText = null;

            // Called from a worker thread, Invoke runs this same method on the UI thread, where
            // InvokeRequired is false, and blocks until it returns the text.
            if (m_ToolStripNodeAddressMaskedTextBox.InvokeRequired)
            {
                l_sFinalText = (String)this.Invoke(new GetTextBoxText(CrossThread_GetAddNodeMacAddress));
            }
            else
            {
                l_sFinalText = m_ToolStripNodeAddressMaskedTextBox.Text;
            }

            return l_sFinalText;
        }

        /// <summary>
        /// Returns the channel filter text on any thread, using the tool strip's InvokeRequired to
        /// decide whether to call itself again on the UI thread.
        /// </summary>
        private String CrossThread_GetComboChannelFilter()
        {
            String l_sFinalText = null;

            if (m_ToolStrip.InvokeRequired)
            {
                l_sFinalText = (String)this.Invoke(new GetComboBoxText(CrossThread_GetComboChannelFilter));
            }
            else
            {
                l_sFinalText = m_ToolStripComboBoxChannelFilter.Text;
            }

            return l_sFinalText;
        }

        /// <summary>
        /// Sets the address box text on any thread; from a worker the text is packed into a
        /// one-element argument array for the call on the UI thread.
        /// </summary>
        private void CrossThread_SetAddNodeMacAddress(String l_sText)
        {
            Object[] l_Arguments = null;

            if (m_ToolStripNodeAddressMaskedTextBox.InvokeRequired)
            {
                l_Arguments = new Object[1];
                l_Arguments[0] = (Object)l_sText;
                // Invoke is synchronous, so the worker continues only after the text has been set.
                this.Invoke(new SetTextBoxText(CrossThread_SetAddNodeMacAddress), l_Arguments);
            }
            else
            {
                m_ToolStripNodeAddressMaskedTextBox.Text = l_sText;
            }
        }

        /// <summary>
        /// Selects the channel filter entry for a channel string on any thread, calling itself
        /// again on the UI thread when needed.
        /// </summary>
        private void CrossThread_UpdateChannelFilterStatus(String l_sChannel)
        {
            Object[] l_Arguments = null;
            UpdateComboBoxDelegate l_Delegate = null;
            if (m_ToolStrip.InvokeRequired)
            {
                l_Delegate = new UpdateComboBoxDelegate(CrossThread_UpdateChannelFilterStatus);
                l_Arguments = new Object[1];
                l_Arguments[0] = (Object)l_sChannel;
                this.Invoke(l_Delegate, l_Arguments);
            }
            else
            {
                // "All" maps to index 0 and each numeric channel is shifted up by one, so "0"
                // selects index 1 and "15" selects index 16.
                if (l_sChannel == String.Format("All"))
                {
                    m_ToolStripComboBoxChannelFilter.SelectedIndex = 0;
                }
                else
                {
                    // A non-numeric string throws from Convert.ToUInt16, and an index past the
                    // list's last item throws from SelectedIndex; neither is caught here.
                    m_ToolStripComboBoxChannelFilter.SelectedIndex = Convert.ToUInt16(l_sChannel) + 1;
                }
            }
        }

        #endregion
    }
}
