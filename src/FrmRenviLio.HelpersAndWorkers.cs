using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Threading;

namespace RenviLio
{
    public partial class FrmRenviLio : Form
    {
        #region Class Support Methods
        /// <summary>
        /// Sends the erase-script command and retries until the dongle confirms it. Returns true
        /// only when a reply arrives whose first field is "0" and whose second field, a hex tuple,
        /// converts to this node's decimal address. bReplyPending is true until such a reply, so the
        /// loop runs until success or 5 attempts, whichever comes first.
        /// </summary>
        private bool Helper_EraseScript(NVParameter.statusCode l_eStatusCode, ElriRenNode l_RemoteNode)
        {
            ushort l_iNumRetries = 0;
            bool bSignalled = false;
            bool bReplyPending = true;
            Exception l_Ex = null;

            // At most 5 sends in total. The counter rises after every attempt, including ones that
            // threw.
            while ((bReplyPending == true) && (l_iNumRetries < 5))
            {
                try
                {
                    if (l_iNumRetries >= 1)
                    {
                        FrmMessageWindow.WriteLine(String.Format("\t->Retrying..."), null, FrmMessageWindow.messageType.INFO);
                    }
                    m_RPSerialPort.ReadySerialPort(2);
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildEraseScriptMsg(l_RemoteNode.OperatingMacAddress.GetDecString('-'), (ushort)l_eStatusCode));

                    // WaitOne returns true when the event was signalled, meaning the dongle
                    // answered within the 2000 ms limit.
                    bSignalled = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
                    if ((bSignalled == true) && (m_RPSerialPort.MessagePool.Count > 0))
                    {
                        // Reads MessagePool[1] as well as [0], so the reply must carry at least
                        // two fields. A shorter reply throws and is counted as a failed attempt.
                        if ((String.Compare((string)m_RPSerialPort.MessagePool[0], "0") == 0) && (String.Compare(Helper_ConvertHexTupleToDecStr((string)m_RPSerialPort.MessagePool[1]), l_RemoteNode.OperatingMacAddress.GetDecString('-')) == 0))
                        {
                            bReplyPending = false;
                        }
                        else
                        {
                            bReplyPending = true;
                        }
                    }
                    else
                    {
                        bReplyPending = true;
                    }
                    l_iNumRetries++;
                }
                catch (Exception ex)
                {
                    l_Ex = ex;
                    FrmMessageWindow.WriteLine(l_Ex.Message, String.Format("Helper_EraseScript(()"), FrmMessageWindow.messageType.EXCEPTION);
                    bReplyPending = true;
                    l_iNumRetries++;
                }
            }
            // bReplyPending is false only after a matching reply, so this is true on success.
            return (bReplyPending == false);
        }

        /// <summary>
        /// The 250 ms pause holds the forced value on screen before the caller moves on.
        /// </summary>
        private void Helper_ForceProgressBarValue(ushort l_iProgressValue)
        {
            CrossThread_UpdateRenviLioFormProgressBarValue(l_iProgressValue, false);
            Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
        }

        /// <summary>
        /// Passing true makes the bar advance by its configured step, and the value argument is not
        /// used.
        /// </summary>
        private void Helper_PerformProgressBarStep()
        {
            CrossThread_UpdateRenviLioFormProgressBarValue(0, true);
        }

        private void Helper_ResetProgressBarStatus()
        {
            CrossThread_UpdateRenviLioFormProgressBarValue(0, false);
        }

        /// <summary>
        /// Same as the busy state, except the fourth button stays green and the state becomes
        /// BUSYMULTIPING. This keeps one control live during a multi-channel scan, which is checked
        /// through m_bAbortMultiChannelPing.
        /// </summary>
        private void Helper_SetFormBusyMultiChannelPingState()
        {
            ChangeUIButtonState(iconState.GRAY, iconState.GRAY, iconState.GRAY, iconState.GREEN, iconState.GRAY, iconState.GRAY);
            CrossThread_UpdateRenviLioFormMenuItemControls(false);
            CrossThread_UpdateRenviLioFormMenuHelpItemControls(false);

            m_OpenGLPanel.AllowClick = false;
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            m_MainFormState = mainState.BUSYMULTIPING;
        }

        private void Helper_SetFormBusyState()
        {
            ChangeUIButtonState(iconState.GRAY, iconState.GRAY, iconState.GRAY, iconState.GRAY, iconState.GRAY, iconState.GRAY);
            CrossThread_UpdateRenviLioFormMenuItemControls(false);
            CrossThread_UpdateRenviLioFormMenuHelpItemControls(false);

            m_OpenGLPanel.AllowClick = false;
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            m_MainFormState = mainState.BUSY;
        }

        /// <summary>
        /// Locks every control except Help and shows the disconnected status. The port is closed
        /// only if it is still open, so this can be called after the dongle has already gone.
        /// </summary>
        private void Helper_SetFormDisconnectedState()
        {

            ChangeUIButtonState(iconState.RED, iconState.GRAY, iconState.GRAY, iconState.GRAY, iconState.GRAY, iconState.GRAY);
            CrossThread_UpdateRenviLioFormMenuItemControls(false);
            CrossThread_UpdateRenviLioFormMenuHelpItemControls(true);

            m_OpenGLPanel.AllowClick = false;
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            Helper_ResetProgressBarStatus();
            CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Disconnected from USB dongle!"));

            if (m_RPSerialPort.DonglePort.IsOpen)
            {
                m_RPSerialPort.DonglePort.Close();
            }
            m_MainFormState = mainState.DISCONNECTED;
        }

        private void Helper_SetFormReadyState()
        {
            iconState l_iconState;

            // The third button turns green only when at least one node parameter update is
            // waiting.
            if (m_OpenGLPanel.GetNumTotalNodeParamUpdates() > 0)
            {
                l_iconState = iconState.GREEN;
            }
            else
            {
                l_iconState = iconState.GRAY;
            }
            ChangeUIButtonState(iconState.GREEN, iconState.GREEN, l_iconState, iconState.GRAY, iconState.GREEN, iconState.RED);
            CrossThread_UpdateRenviLioFormMenuItemControls(true);
            CrossThread_UpdateRenviLioFormMenuHelpItemControls(true);

            // Node clicks are allowed only when the panel holds at least one node.
            if (m_OpenGLPanel.GetNumNodes() > 0)
            {
                m_OpenGLPanel.AllowClick = true;
            }
            else
            {
                m_OpenGLPanel.AllowClick = false;
            }
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);

            m_MainFormState = mainState.READY;
        }

        /// <summary>
        /// Sets the progress step so that l_iNumActions steps roughly fill the bar. Example:
        /// Maximum 100 and 3 actions gives 33.33, floored to 33. If l_iNumActions is 0, the float
        /// division gives infinity and Convert.ToUInt16 throws OverflowException, which is logged
        /// and leaves the step unchanged.
        /// </summary>
        private void Helper_SetProgressBarStepSize(ushort l_iNumActions)
        {
            ushort l_iStepSize = 0;
            Single l_fStepSize = 0;
            Exception l_Ex = null;

            try
            {
                l_fStepSize = (Single)m_ToolStripProgressBar.Maximum / (Single)l_iNumActions;
                l_iStepSize = Convert.ToUInt16(Math.Floor(l_fStepSize));
                CrossThread_UpdateRenviLioFormProgressBarStep(l_iStepSize);
            }
            catch (Exception ex)
            {
                l_Ex = ex;
                FrmMessageWindow.WriteLine(l_Ex.Message, String.Format("Helper_SetProgressBarStepSize()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Sends the start command to the node's virtual machine, with retries. Success is a reply
        /// whose first field is "1". The counter rises before each send and the loop runs while it
        /// is at most 5, so up to 6 attempts are made.
        /// </summary>
        private bool Helper_StartVirtualMachine(NVParameter.statusCode l_eStatusCode, ElriRenNode l_RemoteNode)
        {
            bool l_bReplyPending = true;
            ushort l_iNumRetries = 0;
            bool bSignalled = false;
            Exception l_Ex = null;

            while ((l_bReplyPending == true) && (l_iNumRetries <= 5))
            {
                try
                {
                    l_iNumRetries++;
                    m_RPSerialPort.ReadySerialPort(1);
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildStartVirtualMachineMsg(l_RemoteNode.OperatingMacAddress.GetDecString('-'), (ushort)l_eStatusCode));

                    bSignalled = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
                    if ((bSignalled == true) && (m_RPSerialPort.MessagePool.Count > 0))
                    {
                        if ((String.Compare((string)m_RPSerialPort.MessagePool[0], "1") == 0))
                        {
                            l_bReplyPending = false;
                        }
                        else
                        {
                            l_bReplyPending = true;
                        }
                    }
                    else
                    {
                        l_bReplyPending = true;
                    }
                }
                catch (Exception ex)
                {
                    l_Ex = ex;
                    FrmMessageWindow.WriteLine(l_Ex.Message, String.Format("Helper_StartVirtualMachine()"), FrmMessageWindow.messageType.EXCEPTION);
                    l_bReplyPending = true;
                }
            }
            // True only when a "1" reply was received.
            return (l_bReplyPending == false);
        }

        /// <summary>
        /// Sends the stop command and waits up to 2000 ms for any reply. Nothing is reported back
        /// to the caller, and a send failure here is not caught by the try block below.
        /// </summary>
        private void Helper_StopVirtualMachine(NVParameter.statusCode l_eStatusCode, ElriRenNode l_RemoteNode)
        {
            bool l_bReplyPending = true;
            bool bSignalled = false;
            Exception l_Ex = null;
            
            l_bReplyPending = false;
            m_RPSerialPort.ReadySerialPort(1);
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildStopVirtualMachineMsg(l_RemoteNode.OperatingMacAddress.GetDecString('-'), (ushort)l_eStatusCode));

            bSignalled = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
            try
            {
                if ((bSignalled == true) && (m_RPSerialPort.MessagePool.Count > 0))
                {
                    l_bReplyPending = false;
                }
                else
                {
                    l_bReplyPending = true;
                }
            }
            catch (Exception ex)
            {
                l_Ex = ex;
                FrmMessageWindow.WriteLine(l_Ex.Message, String.Format("Helper_StopVirtualMachine(()"), FrmMessageWindow.messageType.EXCEPTION);
                l_bReplyPending = true;
            }
        }

        /// <summary>
        /// Changes the dongle's radio channel and updates the channel filter display. The 250 ms
        /// pause means no further command is sent right after the channel change.
        /// </summary>
        private void Helper_UpdateChannel(string l_sChannel)
        {
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildChangeChannelMsg(l_sChannel));
            CrossThread_UpdateChannelFilterStatus(l_sChannel);
            Thread.Sleep(250);
        }
        #endregion

        #region Class AnonymousMethods

        /// <summary>
        /// Keys.G (71) through Keys.Z (90) are swallowed, so only hex letters A to F and other keys
        /// reach the address box. Ctrl and Alt combinations pass through so shortcuts still work.
        /// </summary>
        void KeyDown_ToolStripNodeAddressMaskedTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (((int)l_EventArgs.KeyCode >= 71) && ((int)l_EventArgs.KeyCode <= 90) && !l_EventArgs.Control && !l_EventArgs.Alt)
            {
                l_EventArgs.SuppressKeyPress = true;              
            }
        }

        /// <summary>
        /// Clicking the box empties it and sends Home, so typing starts at the first mask position.
        /// </summary>
        void MouseUp_ToolStripNodeAddressMaskedTextBox(Object l_Sender, MouseEventArgs l_EventArgs)
        {
            m_ToolStripNodeAddressMaskedTextBox.Text = String.Empty;
            SendKeys.Send("{HOME}");
        }
        #endregion

        #region Thread Anonymous Methods
        /// <summary>
        /// Runs on a worker thread, so every form update goes through the CrossThread helpers.
        /// "All" pings channels 0 to 15 in turn, and any other value pings only that channel.
        /// </summary>
        void Worker_BeginNodeDiscoveryNodePing(Object l_Sender)
        {

            int l_iResult;
            ushort l_iChannel = 0;
            ushort l_iMatchedNodes = l_iChannel;
            string l_sChannel;
            bool l_bMultiPing = false;
            l_sChannel = String.Empty;

            if (m_RPSerialPort.DonglePort.IsOpen)
            {
                l_sChannel = CrossThread_GetComboChannelFilter();

                if (l_sChannel == String.Format("All"))
                {
                    l_bMultiPing = true;
                    Helper_SetFormBusyMultiChannelPingState();
                    // Existing nodes are dropped before a full scan unless Retain Nodes is
                    // checked.
                    if (!m_RetainNodesToolStripMenuItem.Checked)
                    {
                        m_OpenGLPanel.ClearNodeList();
                    }

                    // The abort flag is reset here and read before each channel. A cancel request
                    // stops the scan before the next channel, but the current channel's ping still
                    // finishes.
                    m_bAbortMultiChannelPing = false;
                    CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Discovering Nodes - Please Wait."));
                    for (l_iChannel = 0; (l_iChannel < 16); l_iChannel++)
                    {
                        if (m_bAbortMultiChannelPing == true)
                        {
                            FrmMessageWindow.WriteLine(String.Format("Aborting Multi-Channel Scan."), String.Format("Worker_BeginNodeDiscoveryNodePing()"), FrmMessageWindow.messageType.INFO);
                            break;
                        }
                        else
                        {
                            FrmMessageWindow.WriteLine(String.Format("Performing multi-cast ping on channel {0}.", l_iChannel), String.Format("Worker_BeginNodeDiscoveryNodePing()"), FrmMessageWindow.messageType.INFO);
                            l_sChannel = Convert.ToString(l_iChannel);
                            // In a multi-channel scan this holds only the last channel's count.
                            // That is fine because the multi-ping status below does not use it.
                            l_iMatchedNodes = Worker_PerformSingleChannelPing(l_sChannel, String.Empty, true);
                        }
                    }
                }
                else
                {
                    Helper_SetFormBusyState();
                    CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Discovering Nodes - Please Wait."));
                    l_iMatchedNodes = Worker_PerformSingleChannelPing(l_sChannel, String.Empty, false);
                }

                // An I/O error during the ping leaves the form disconnected instead of ready.
                if (m_bIOExceptionError == false)
                {
                    if (l_bMultiPing)
                    {
                        if (m_bAbortMultiChannelPing == true)
                        {
                            CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Multi Channel Scan Cancelled!"));
                        }
                        else
                        {
                            CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Multi Channel Scan Complete!"));
                        }
                    }
                    else
                    {
                        // The count picks the wording: 0 means none, 1 means singular, more means
                        // plural.
                        l_iResult = l_iMatchedNodes;
                        switch (l_iResult)
                        {
                            case (0):
                                CrossThread_UpdateRenviLioFormStatusLabel(String.Format("No Nodes Found!"));
                                break;

                            case (1):
                                CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Found Node Successfully!"));
                                break;

                            default:
                                CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Found Nodes Successfully!"));
                                break;
                        }
                    }

                    Helper_SetFormReadyState();
                }
                else
                {
                    Helper_SetFormDisconnectedState();
                }
            }
            else
            {
                MessageBox.Show(String.Format("The RenviLio USB dongle has been removed!\nThe request has been cancelled."), String.Format("Not Connected!"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
                FrmMessageWindow.WriteLine(String.Format("The RenviLio USB dongle has been removed!  The request has been cancelled."), String.Format("Worker_BeginNodeDiscoveryNodePing()"), FrmMessageWindow.messageType.FAULT);
                Helper_SetFormDisconnectedState();
            }
        }

        /// <summary>
        /// Searches for one node by its address, either on the selected channel or across channels
        /// 0 to 15. A multi-channel search stops at the first channel that returns a match or when
        /// the abort flag is set.
        /// </summary>
        void Worker_BeginDiscoverySpecificNode(Object l_Sender)
        {
            string l_sChannel = null;
            ushort l_iChannel = 0;
            ushort l_iNodesFound = 0;
            string l_sMacAddress = null;

            l_iNodesFound = 0;
            l_sChannel = String.Empty;
            l_sMacAddress = String.Empty;

            if (m_RPSerialPort.DonglePort.IsOpen)
            {
                Helper_SetFormBusyState();
                l_sChannel = CrossThread_GetComboChannelFilter();
                l_sMacAddress = CrossThread_GetAddNodeMacAddress();
                m_bAbortMultiChannelPing = false;

                // Only a complete 8-character address from the masked box starts a search.
                if (l_sMacAddress.Length == 8)
                {
                    if (l_sChannel == String.Format("All"))
                    {
                        // This replaces the busy state set above so the multi-channel control
                        // stays active.
                        Helper_SetFormBusyMultiChannelPingState();
                        CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Searching For Node - Please Wait."));

                        for (l_iChannel = 0; l_iChannel < 16 && l_iNodesFound == 0; l_iChannel++)
                        {
                            if (m_bAbortMultiChannelPing == true)
                            {
                                FrmMessageWindow.WriteLine(String.Format("Aborting search for node {0}.",l_sMacAddress), String.Format("Worker_BeginDiscoverySpecificNode()"), FrmMessageWindow.messageType.INFO);
                                break;
                            }
                            else
                            {
                                FrmMessageWindow.WriteLine(String.Format("Searching for node {0} on channel {1}.", l_sMacAddress, l_iChannel),String.Format("Worker_BeginDiscoverySpecificNode()"), FrmMessageWindow.messageType.INFO);
                                l_sChannel = Convert.ToString(l_iChannel);
                                l_iNodesFound = Worker_PerformSingleChannelPing(l_sChannel, l_sMacAddress, true);
                            }
                        }
                    }
                    else
                    {
                        CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Searching For Node - Please Wait."));
                        l_iNodesFound = Worker_PerformSingleChannelPing(l_sChannel, l_sMacAddress, false);
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("Please enter a complete node mac address."), String.Format("Invalid Address!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
                }

                if (m_bIOExceptionError == false)
                {
                    if (m_bAbortMultiChannelPing == true)
                    {
                        CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Multi Channel Specific Search Cancelled!"));
                    }
                    else
                    {
                        if (l_iNodesFound != 0)
                        {
                            CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Found Specified Node!"));
                        }
                        else
                        {
                            CrossThread_UpdateRenviLioFormStatusLabel(String.Format("Specified Node Not Found!"));
                        }
                    }
                    Helper_SetFormReadyState();
                    
                }
                else
                {
                    Helper_SetFormDisconnectedState();
                }
            }
            else
            {
                MessageBox.Show(String.Format("The RenviLio USB dongle has been removed!\nThe request has been cancelled."), String.Format("Not Connected!"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
                FrmMessageWindow.WriteLine(String.Format("The RenviLio USB dongle has been removed!  The request has been cancelled."), String.Format("Worker_BeginDiscoverySpecificNode()"), FrmMessageWindow.messageType.FAULT);
                Helper_SetFormDisconnectedState();
            }
        }

        /// <summary>
        /// This only sets a flag, and the download loop is expected to poll it.
        /// </summary>
        void Worker_CancelDownloadLogData(Object l_Sender)
        {
            FrmMessageWindow.WriteLine(String.Format("Cancelling data log download."), String.Format("Worker_CancelDownloadLogData()"), FrmMessageWindow.messageType.INFO);
            m_bUserAbortedLogDownload = true;
        }

        void Worker_CancelUploadScript(Object l_Sender)
        {
            m_bUserAbortedScript = true;
            m_bAbortScript = true;
        }

        /// <summary>
        /// Clears the chosen log on the selected node by sending an RS485 clear-log frame through
        /// the dongle. It uses the channel from the download form, then waits up to 3000 ms for an
        /// ACK whose message number matches. Any failure text ends up in l_sStatusMessage; an empty
        /// status means success, and success is reported separately.
        /// </summary>
        void Worker_ClearLogData(Object l_Sender)
        {
            string l_sStatusMessage = null;
            RS485Message l_TxRS485Message, l_RxRS485Message;
            ElriRenNode l_Node;
            string l_sRS485MsgString;
            byte[] l_aUpdateScript;
            LogEntryDataArgs l_LogDataArgs;
            string l_sMacAddress;
            string l_sChannel = null;
            l_sRS485MsgString = null;
            l_sMacAddress = null;
            l_Node = null;

            Exception l_Ex;
            System.Version l_UpDnBase = null;

            l_TxRS485Message = null;
            l_LogDataArgs = null;
            l_RxRS485Message = null;
            l_aUpdateScript = null;
            l_Ex = null;

            bool l_bSignalled;
            bool l_bFormatsMatch = false;
            bool l_bCancel = false;

            l_sStatusMessage = String.Empty;
            l_sChannel = String.Empty;
            l_sRS485MsgString = String.Empty;
            l_sMacAddress = String.Empty;

            l_Node = m_OpenGLPanel.GetSelectedNode();
            l_sChannel = Convert.ToString(m_FrmDownloadLogData.ChannelUpDownValue);
            // Dongles at version 1.1.1 or later take the frame as a text line, and older ones take
            // a binary packet.
            l_UpDnBase = new System.Version("1.1.1");

            try
            {
                if (m_RPSerialPort.DonglePort.IsOpen)
                {
                    // Stale input is dropped before the channel change so that older replies are
                    // not read as this reply.
                    m_RPSerialPort.DonglePort.DiscardInBuffer();
                    Helper_UpdateChannel(l_sChannel);

                    FrmMessageWindow.WriteLine(String.Format("Changed channel to update node."), String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                }
                else
                {
                    l_bCancel = true;
                    l_sStatusMessage = String.Format("Error - Dongle not connected!");
                    FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                }
            }
            catch (Exception e)
            {
                l_Ex = e;
                FrmMessageWindow.WriteLine(l_Ex.Message, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.EXCEPTION);
                l_bCancel = true;
                l_sStatusMessage = String.Format("Error - Channel not changed!");
                FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);

            }

            if (l_bCancel == false)
            {
                // Controllers are sent the frame directly. Other nodes must first switch to RS485
                // forwarding; the || means that switch is tried only for non-controllers.
                if ((l_Node.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER) || l_Node.SetRemoteFwdRS485MsgState(m_RPSerialPort))
                {
                    l_TxRS485Message = new RS485Message();
                    l_TxRS485Message.SendDestinationAddress = (byte)RS485Message.RS485MsgNodes.DONGLE;
                    l_TxRS485Message.SendSourceAddress = (byte)RS485Message.RS485MsgNodes.NMS;
                    // The sequence number is truncated to a byte, and the reply must echo this
                    // value.
                    l_TxRS485Message.SendMessageNumber = (byte)Helper_GetNextSequenceNumber();

                    l_LogDataArgs = new LogEntryDataArgs();
                    l_LogDataArgs.LogTypeSelected = (LogEntryDataArgs.LogType)m_FrmDownloadLogData.SelectedLogIndex;
                    l_TxRS485Message.LogEntryArgs = l_LogDataArgs;
                    l_TxRS485Message.BuildClearLogMessage();

                    m_RPSerialPort.ReadySerialPort(1);
                    l_sRS485MsgString = System.Text.Encoding.UTF8.GetString(l_TxRS485Message.MessageFrame.RS485MessageFrameBuffer, 0, l_TxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength);

                    l_RxRS485Message = new RS485Message();

                    if (m_DongleVersionInfo.CompareTo(l_UpDnBase) >= 0)
                    {
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildFwdRS485Msg(l_Node.OperatingMacAddress.GetDecString('-'), l_sRS485MsgString));
                    }
                    else
                    {
                        l_aUpdateScript = DongleMsgBuilder.BuildFwdRS485MsgBin(l_Node.OperatingMacAddress.GetDecString('-'), l_sRS485MsgString);
                        m_RPSerialPort.DonglePort.Write(l_aUpdateScript, 0, l_aUpdateScript.Length);
                    }

                    l_bSignalled = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne((int)CONST_SLDCFG.CONST_RSRSP_TIMEOUT, false);
                    try
                    {
                        if (l_bSignalled && (m_RPSerialPort.MessagePool.Count > 0))
                        {
                            // The reply string is re-encoded into the frame buffer and decoded
                            // with the full allocated length.
                            l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer = System.Text.Encoding.UTF8.GetBytes((string)m_RPSerialPort.MessagePool[0]);
                            l_RxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength = l_RxRS485Message.MessageFrame.AllocatedRS485FrameBufferBytes;

                            l_bFormatsMatch = l_RxRS485Message.MessageFrame.DecodeRS485MessageFrame();
                            if (l_bFormatsMatch)
                            {
                                // Bytes 1 to 6 of the reply hold the node address as three
                                // 2-character hex tuples. For example, "0A", "1B" and "2C" become
                                // "0A-1B-2C", which is then converted to decimal for the
                                // comparison.
                                l_sMacAddress = String.Format("{0}-{1}-{2}", System.Text.Encoding.UTF8.GetString(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR1_RS485_SERIAL_PORT_INDEX, 2), System.Text.Encoding.UTF8.GetString(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR2_RS485_SERIAL_PORT_INDEX, 2), System.Text.Encoding.UTF8.GetString(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR3_RS485_SERIAL_PORT_INDEX, 2));

                                if (l_Node.OperatingMacAddress.GetDecString('-') == Helper_ConvertHexTupleToDecStr(l_sMacAddress))
                                {
                                    // Removes the 6 address characters so the RS485 header starts
                                    // right after byte 0, as GetMessageHeaderInfo expects.
                                    // Example: a length of 20 copies 13 bytes from index 7 to
                                    // index 1, and the length becomes 14.
                                    Array.Copy(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX, l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, 1, (l_RxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength - (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX));
                                    l_RxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength -= 6;
                                    l_RxRS485Message.GetMessageHeaderInfo();

                                    // An ACK counts only if it echoes the sent message number. An
                                    // ACK with the wrong number falls to the mismatch branch.
                                    if ((l_RxRS485Message.ReturnMessageType == RS485MessageFrame.MessageType.ACK) && (l_TxRS485Message.SendMessageNumber == l_RxRS485Message.ReturnMessageNumber))
                                    {
                                        m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls(String.Format("Log Cleared."), true, false, false, true, true, true, true, true, true);
                                    }
                                    else if (l_RxRS485Message.ReturnMessageType == RS485MessageFrame.MessageType.NAK)
                                    {
                                        l_sStatusMessage = String.Format("Error - Nak message returned!");
                                        FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                                    }
                                    else
                                    {
                                        l_sStatusMessage = String.Format("Error - Msg num does not match!");
                                        FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                                    }
                                }
                                else
                                {
                                    l_sStatusMessage = String.Format("Error - Mac addresses do not match!");
                                    FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                                }
                            }
                            else
                            {
                                l_sStatusMessage = String.Format("Error - Invalid RS485 msg!");
                                FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                            }
                        }
                        else
                        {
                            l_sStatusMessage = String.Format("Error - Reply timed out!");
                            FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                        }
                    }
                    catch (Exception e)
                    {
                        l_Ex = e;
                        FrmMessageWindow.WriteLine(l_Ex.Message, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.EXCEPTION);
                        l_sStatusMessage = String.Format("An error occurred!");
                    }
                    // Antenna nodes are rebooted after every attempt, successful or not. The input
                    // buffer is cleared first so the reboot's reply is not mixed with the
                    // clear-log reply.
                    if (l_Node.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                    {
                        m_RPSerialPort.DonglePort.DiscardInBuffer();
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildRebootRemoteNodeMsg(l_Node.OperatingMacAddress.GetDecString('-')));
                        Thread.Sleep(250);
                    }
                }
                else
                {
                    l_sStatusMessage = String.Format("Error - Node not placed into RS485 mode!");
                    FrmMessageWindow.WriteLine(l_sStatusMessage, String.Format("Worker_ClearLogData()"), FrmMessageWindow.messageType.INFO);
                }
            }
            // Success has already updated the form, so only a failure message is pushed here.
            if (l_sStatusMessage != String.Empty)
            {
                m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls(l_sStatusMessage, true, false, false, true, true, true, true, true, true);
            }
            // Writes a formatting entry to the message window after each clear attempt.
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
        }

        /// <summary>
        /// Reads the selected node's real-time clock with an RS485 date/time frame (GETTIME)
        /// through the dongle, on the channel from the date/time form, and shows it there.
        /// </summary>
        void Worker_GetNodeDateTime(Object l_Sender)
        {
            RealTimeClockDataArgs l_RTCArgs = new RealTimeClockDataArgs();
            l_RTCArgs.OpFlag = RealTimeClockDataArgs.RTCOpFlag.GETTIME;
            Helper_ExchangeNodeDateTime(l_RTCArgs, String.Format("Worker_GetNodeDateTime()"));
        }

        /// <summary>
        /// Sets the selected node's real-time clock to the date/time form's picker value with an
        /// RS485 date/time frame (SETTIME). The node keeps the year as its last two digits.
        /// </summary>
        void Worker_SetNodeDateTime(Object l_Sender)
        {
            DateTime l_DateTime = m_FrmSetDateTime.DatePickerDateTime;
            RealTimeClockDataArgs l_RTCArgs = new RealTimeClockDataArgs();
            l_RTCArgs.OpFlag = RealTimeClockDataArgs.RTCOpFlag.SETTIME;
            l_RTCArgs.RTCYear = (byte)(l_DateTime.Year % 100);
            l_RTCArgs.RTCMonth = (byte)l_DateTime.Month;
            l_RTCArgs.RTCDay = (byte)l_DateTime.Day;
            l_RTCArgs.RTCHour = (byte)l_DateTime.Hour;
            l_RTCArgs.RTCMinute = (byte)l_DateTime.Minute;
            l_RTCArgs.RTCSecond = (byte)l_DateTime.Second;
            Helper_ExchangeNodeDateTime(l_RTCArgs, String.Format("Worker_SetNodeDateTime()"));
        }

        /// <summary>
        /// The date/time exchange of both workers, as Worker_ClearLogData does it: channel change,
        /// RS485 forwarding mode, one frame, a 3000 ms wait for an ACK with the same message number,
        /// then the antenna reboot. A read shows the clock of the reply; every outcome re-enables
        /// the date/time form.
        /// </summary>
        void Helper_ExchangeNodeDateTime(RealTimeClockDataArgs l_RTCArgs, string l_sMethodName)
        {
            string l_sStatusMessage = String.Empty;
            RS485Message l_TxRS485Message = null;
            RS485Message l_RxRS485Message = null;
            RealTimeClockDataArgs l_RxRTCArgs = null;
            ElriRenNode l_Node = null;
            string l_sRS485MsgString = String.Empty;
            string l_sMacAddress = String.Empty;
            string l_sChannel = String.Empty;
            byte[] l_aRS485MsgBin = null;
            System.Version l_UpDnBase = null;
            bool l_bSignalled;
            bool l_bFormatsMatch = false;
            bool l_bCancel = false;

            l_Node = m_OpenGLPanel.GetSelectedNode();
            l_sChannel = Convert.ToString(m_FrmSetDateTime.ChannelUpDownValue);
            // Dongles at version 1.1.1 or later take the frame as a text line, older ones a binary
            // packet.
            l_UpDnBase = new System.Version("1.1.1");

            try
            {
                if (m_RPSerialPort.DonglePort.IsOpen)
                {
                    m_RPSerialPort.DonglePort.DiscardInBuffer();
                    Helper_UpdateChannel(l_sChannel);

                    FrmMessageWindow.WriteLine(String.Format("Changed channel to update node."), l_sMethodName, FrmMessageWindow.messageType.INFO);
                }
                else
                {
                    l_bCancel = true;
                    l_sStatusMessage = String.Format("Error - Dongle not connected!");
                    FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                }
            }
            catch (Exception e)
            {
                FrmMessageWindow.WriteLine(e.Message, l_sMethodName, FrmMessageWindow.messageType.EXCEPTION);
                l_bCancel = true;
                l_sStatusMessage = String.Format("Error - Channel not changed!");
                FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
            }

            if (l_bCancel == false)
            {
                if ((l_Node.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER) || l_Node.SetRemoteFwdRS485MsgState(m_RPSerialPort))
                {
                    l_TxRS485Message = new RS485Message();
                    l_TxRS485Message.SendDestinationAddress = (byte)RS485Message.RS485MsgNodes.DONGLE;
                    l_TxRS485Message.SendSourceAddress = (byte)RS485Message.RS485MsgNodes.NMS;
                    l_TxRS485Message.SendMessageNumber = (byte)Helper_GetNextSequenceNumber();
                    l_TxRS485Message.RealTimeClockArgs = l_RTCArgs;
                    l_TxRS485Message.BuildRTCMessage();

                    m_RPSerialPort.ReadySerialPort(1);
                    l_sRS485MsgString = System.Text.Encoding.UTF8.GetString(l_TxRS485Message.MessageFrame.RS485MessageFrameBuffer, 0, l_TxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength);

                    l_RxRS485Message = new RS485Message();

                    if (m_DongleVersionInfo.CompareTo(l_UpDnBase) >= 0)
                    {
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildFwdRS485Msg(l_Node.OperatingMacAddress.GetDecString('-'), l_sRS485MsgString));
                    }
                    else
                    {
                        l_aRS485MsgBin = DongleMsgBuilder.BuildFwdRS485MsgBin(l_Node.OperatingMacAddress.GetDecString('-'), l_sRS485MsgString);
                        m_RPSerialPort.DonglePort.Write(l_aRS485MsgBin, 0, l_aRS485MsgBin.Length);
                    }

                    l_bSignalled = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne((int)CONST_SLDCFG.CONST_RSRSP_TIMEOUT, false);
                    try
                    {
                        if (l_bSignalled && (m_RPSerialPort.MessagePool.Count > 0))
                        {
                            l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer = System.Text.Encoding.UTF8.GetBytes((string)m_RPSerialPort.MessagePool[0]);
                            l_RxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength = l_RxRS485Message.MessageFrame.AllocatedRS485FrameBufferBytes;

                            l_bFormatsMatch = l_RxRS485Message.MessageFrame.DecodeRS485MessageFrame();
                            if (l_bFormatsMatch)
                            {
                                l_sMacAddress = String.Format("{0}-{1}-{2}", System.Text.Encoding.UTF8.GetString(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR1_RS485_SERIAL_PORT_INDEX, 2), System.Text.Encoding.UTF8.GetString(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR2_RS485_SERIAL_PORT_INDEX, 2), System.Text.Encoding.UTF8.GetString(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR3_RS485_SERIAL_PORT_INDEX, 2));

                                if (l_Node.OperatingMacAddress.GetDecString('-') == Helper_ConvertHexTupleToDecStr(l_sMacAddress))
                                {
                                    // Drops the 6 address characters so the RS485 header follows
                                    // byte 0, as GetMessageHeaderInfo expects.
                                    Array.Copy(l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX, l_RxRS485Message.MessageFrame.RS485MessageFrameBuffer, 1, (l_RxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength - (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX));
                                    l_RxRS485Message.MessageFrame.BuiltMessageInFrameBufferLength -= 6;
                                    l_RxRS485Message.GetMessageHeaderInfo();

                                    if ((l_RxRS485Message.ReturnMessageType == RS485MessageFrame.MessageType.ACK) && (l_TxRS485Message.SendMessageNumber == l_RxRS485Message.ReturnMessageNumber))
                                    {
                                        if (l_RTCArgs.OpFlag == RealTimeClockDataArgs.RTCOpFlag.SETTIME)
                                        {
                                            m_FrmSetDateTime.CrossThreadUpdateSetDateTimeFormControls(String.Format("Node clock set."), true, true, true, true, true, true, true);
                                        }
                                        else
                                        {
                                            l_RxRTCArgs = new RealTimeClockDataArgs();
                                            l_RxRS485Message.RealTimeClockArgs = l_RxRTCArgs;
                                            if (l_RxRS485Message.UnpackRTCResultsMessage())
                                            {
                                                // The node keeps the year as its last two digits;
                                                // shown as the picker's format dd/MM/yyyy, H:mm:ss.
                                                m_FrmSetDateTime.CrossThreadUpdateSetDateTimeFormControls(String.Format("Node clock: {0:D2}/{1:D2}/20{2:D2}, {3}:{4:D2}:{5:D2}{6}", l_RxRTCArgs.RTCDay, l_RxRTCArgs.RTCMonth, l_RxRTCArgs.RTCYear, l_RxRTCArgs.RTCHour, l_RxRTCArgs.RTCMinute, l_RxRTCArgs.RTCSecond, (l_RxRTCArgs.RTCStatus == RealTimeClockDataArgs.RTCStatusFlag.STOPPED) ? " (stopped)" : String.Empty), true, true, true, true, true, true, true);
                                            }
                                            else
                                            {
                                                l_sStatusMessage = String.Format("Error - Invalid RS485 msg!");
                                                FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                                            }
                                        }
                                    }
                                    else if (l_RxRS485Message.ReturnMessageType == RS485MessageFrame.MessageType.NAK)
                                    {
                                        l_sStatusMessage = String.Format("Error - Nak message returned!");
                                        FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                                    }
                                    else
                                    {
                                        l_sStatusMessage = String.Format("Error - Msg num does not match!");
                                        FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                                    }
                                }
                                else
                                {
                                    l_sStatusMessage = String.Format("Error - Mac addresses do not match!");
                                    FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                                }
                            }
                            else
                            {
                                l_sStatusMessage = String.Format("Error - Invalid RS485 msg!");
                                FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                            }
                        }
                        else
                        {
                            l_sStatusMessage = String.Format("Error - Reply timed out!");
                            FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                        }
                    }
                    catch (Exception e)
                    {
                        FrmMessageWindow.WriteLine(e.Message, l_sMethodName, FrmMessageWindow.messageType.EXCEPTION);
                        l_sStatusMessage = String.Format("An error occurred!");
                    }
                    // Antenna nodes are rebooted after every attempt, as after the log exchanges.
                    if (l_Node.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                    {
                        m_RPSerialPort.DonglePort.DiscardInBuffer();
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildRebootRemoteNodeMsg(l_Node.OperatingMacAddress.GetDecString('-')));
                        Thread.Sleep(250);
                    }
                }
                else
                {
                    l_sStatusMessage = String.Format("Error - Node not placed into RS485 mode!");
                    FrmMessageWindow.WriteLine(l_sStatusMessage, l_sMethodName, FrmMessageWindow.messageType.INFO);
                }
            }
            // Success has already updated the form, so only a failure message is pushed here.
            if (l_sStatusMessage != String.Empty)
            {
                m_FrmSetDateTime.CrossThreadUpdateSetDateTimeFormControls(l_sStatusMessage, true, true, true, true, true, true, true);
            }
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
        }
        #endregion
    }
}
