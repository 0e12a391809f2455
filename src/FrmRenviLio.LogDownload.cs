/*
 * Downloads a log from a remote node over the dongle's serial link on a background thread and
 * writes it to the files chosen in the download form. The dongle is first moved to the channel set
 * in the form. The node is then asked for its log status, and its entries are read one index at a
 * time into a LogMessageDecoder, which finally writes the log file plus optional readable and CSV
 * copies. Status and read requests go out as forwarded RS485 frames, and each reply is taken from
 * the serial port's message pool after an event wait. Progress and the final status text reach the
 * form through its cross-thread helpers, and faults are logged to FrmMessageWindow.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace RenviLio
{
    public partial class FrmRenviLio : Form
    {
        /// <summary>
        /// Runs the whole download in sequence: channel change, status query, entry loop, then file
        /// output. strErrorMessage is the single outcome channel; it stays empty only if nothing
        /// failed, and its value picks both the output branch and the final text shown on the form.
        /// Each failure path stops at the first problem and skips the later steps.
        /// </summary>
        private void Worker_DownloadLogData(Object l_Sender)
        {
            //this is a background thread
            bool bSuccess       = true;
            // Reused for two things: the status request frame as text, and later each read request
            // frame. Each time it holds the text passed to the dongle's forward-message builder.
            String strIncomingMessageHex    = null;

            // The request and reply objects below are created only on the paths that need them.
            RS485Message msgRS485Send       = null;
            // Dongle firmware at or above this version takes the forwarded frame as a text line.
            // Older firmware gets the binary form. For example, a dongle reporting 1.1.0 compares
            // below and gets the binary form, while 1.2 compares above and gets the text line.
            Version minNewDongleFwVersion   = null;
            // The node picked in the panel is the target. Its MAC address is used to address every
            // forwarded message and to check that each reply came from it.
            ElriRenNode remoteCfgNode      = null;
            Exception logDlExcp             = null;
            RS485Message msgStatus          = null;
            RS485Message msgLogEntryValid   = null;
            RS485Message msgRS485Read       = null;
            // Sent with the status request; it carries the log type chosen in the form.
            LogEntryDataArgs logEntrySendArgs    = null;
            byte[] btTemp                   = null;
            // Filled by unpacking the status reply, including TotalLogEntries and LogEntryVersion.
            // msgStatus.LogEntryArgs points to this same object, so the loop's
            // msgStatus.LogEntryArgs.TotalLogEntries reads the value unpacked here.
            LogEntryDataArgs logEntryRcvArgs     = null;
            LogEntryDataArgs logEntryReadArgs    = null;
            RS485Message msgLogEntry        = null;
            LogEntryDataArgs logEntryArgs        = null;
            LogMessageDecoder logMsgDecoder = null;
            String[] strElements            = null;
            Exception sendExcp              = null;
            String strFormattedMacSend      = null;
            string strErrorMessage          = null;
            string strFileName              = null;
            string strChannel               = null;
            bool bSendStatusMsgSuccess      = false;
            bool bMsgDecodeSuccess          = false;
            bool bUnpackSuccess             = false;
            // Holds the result of the readable and CSV writes. bOutputFormatsComplete holds the
            // result of the main log file write.
            bool bentered                   = false;
            bool bOutputFormatsComplete     = false;

            // These must start empty: the end of the method treats an empty strErrorMessage as
            // success.
            strErrorMessage = String.Empty;
            strFileName = String.Empty;
            strIncomingMessageHex = String.Empty;

            // msgLogEntryValid is created here but is not read later in this method.
            msgLogEntryValid = new RS485Message();
            minNewDongleFwVersion = new Version("1.1.1");
            remoteCfgNode = m_OpenGLPanel.GetSelectedNode();

            // The channel comes from the form's up/down control as a decimal and is passed on as
            // text. For example, a value of 11 becomes "11".
            decimal dTempValue = m_FrmDownloadLogData.ChannelUpDownValue;
            strChannel = dTempValue.ToString();
            try
            {
                // The channel is only changed on an open port. Pending input is discarded first so
                // that no stale bytes are left to be taken as a reply later.
                if (m_RPSerialPort.DonglePort.IsOpen == true)
                {
                    m_RPSerialPort.DonglePort.DiscardInBuffer();
                    Helper_UpdateChannel(strChannel);
                    FrmMessageWindow.WriteLine("Changed channel to update node.", "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                }
                else
                {
                    bSuccess = false;
                    strErrorMessage = "Error - Channel not changed!";
                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                }
            }
            catch (Exception ex)
            {
                // The exception is kept in logDlExcp only so its message can be logged.
                logDlExcp = ex;
                FrmMessageWindow.WriteLine(logDlExcp.Message, "Worker_DownloadLogData()", FrmMessageWindow.messageType.EXCEPTION);
                // Here and on a closed port the flag is cleared. Leaving it false skips the whole
                // download, so the only result is the error status shown at the end.
                bSuccess = false;
                strErrorMessage = "Error - Channel not changed!";
                FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
            }

            ////////////////////////////
            //STEP 1: Get status
            ////////////////////////////
            if (bSuccess == true)
            {
                // Short-circuit test: for the dongle itself no mode switch is requested. For any
                // other node, SetRemoteFwdRS485MsgState must return true, or the download stops
                // with the RS485-mode error.
                if ((remoteCfgNode.NodeType == ElriRenNode.SLNodeType.RP_DONGLE ||
                    remoteCfgNode.SetRemoteFwdRS485MsgState(m_RPSerialPort) == true))
                {
                    // The status request is addressed from NMS to DONGLE with a fresh sequence
                    // number. The reply is accepted only if its message number equals this one.
                    msgRS485Send = new RS485Message();
                    msgRS485Send.SendDestinationAddress = (byte)RS485Message.RS485MsgNodes.DONGLE;
                    msgRS485Send.SendSourceAddress = (byte)RS485Message.RS485MsgNodes.NMS;
                    msgRS485Send.SendMessageNumber = (byte)Helper_GetNextSequenceNumber();
                    logEntrySendArgs = new LogEntryDataArgs();
                    // The form's selected log index is cast directly to the LogType enum, so the
                    // list order in the form must match the enum's values.
                    logEntrySendArgs.LogTypeSelected = (LogEntryDataArgs.LogType)m_FrmDownloadLogData.SelectedLogIndex;
                    msgRS485Send.LogEntryArgs = logEntrySendArgs;
                    msgRS485Send.BuildGetLogStatusMessage();
                    m_RPSerialPort.ReadySerialPort(1);
                    // The built frame bytes, up to the built length only, are turned into text.
                    // That text becomes the payload the dongle forwards to the remote node.
                    strIncomingMessageHex = Encoding.UTF8.GetString(msgRS485Send.MessageFrame.RS485MessageFrameBuffer, 0, msgRS485Send.MessageFrame.BuiltMessageInFrameBufferLength);
                    msgStatus = new RS485Message();

                    //*******************
                    //start wait
                    m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Awaiting status reply!",
                        false, true, false, false, false, false, false, false, false);
                    // Any exception from sending, waiting or parsing the status reply ends up in
                    // the catch below. There it sets a generic error, and no entries are read.
                    try
                    {
                    // The same firmware check is repeated for every read request inside the loop.
                    if (m_DongleVersionInfo.CompareTo(minNewDongleFwVersion) >= 0)
                    {
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildFwdRS485Msg(
                            remoteCfgNode.OperatingMacAddress.GetDecString('-'),
                            strIncomingMessageHex));
                    }
                    else
                    {
                        btTemp = DongleMsgBuilder.BuildFwdRS485MsgBin(
                            remoteCfgNode.OperatingMacAddress.GetDecString('-'),
                            strIncomingMessageHex);
                        m_RPSerialPort.DonglePort.Write(btTemp, 0, btTemp.Length);
                    }
                    // Waits up to the response timeout for the serial side to signal. False here
                    // means the wait timed out.
                    bSendStatusMsgSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne((int)CONST_SLDCFG.CONST_RSRSP_TIMEOUT, false);
                        // A reply is used only if the event fired and the pool holds at least one
                        // message. Only MessagePool[0] is read; this method never removes it.
                        if (bSendStatusMsgSuccess == true && m_RPSerialPort.MessagePool.Count > 0)
                        {
                            // The pooled reply string replaces the frame buffer as UTF-8 bytes.
                            // The built length is then set to the frame's allocated byte count so
                            // the decoder works on the whole buffer.
                            msgStatus.MessageFrame.RS485MessageFrameBuffer =
                                Encoding.UTF8.GetBytes((String)m_RPSerialPort.MessagePool[0]);
                            msgStatus.MessageFrame.BuiltMessageInFrameBufferLength =
                                msgStatus.MessageFrame.AllocatedRS485FrameBufferBytes;
                            bMsgDecodeSuccess = msgStatus.MessageFrame.DecodeRS485MessageFrame();

                            if (bMsgDecodeSuccess == true)
                            {
                                // Three two-character fields at the device address positions are
                                // joined with dashes. For example, "0A", "1B" and "2C" give
                                // "0A-1B-2C". The helper converts this to decimal form so it can
                                // be compared with the node's decimal MAC string.
                                strFormattedMacSend = String.Format("{0}-{1}-{2}",
                                    Encoding.UTF8.GetString(msgStatus.MessageFrame.RS485MessageFrameBuffer, 
                                    (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR1_RS485_SERIAL_PORT_INDEX, 2),
                                    Encoding.UTF8.GetString(msgStatus.MessageFrame.RS485MessageFrameBuffer,
                                    (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR2_RS485_SERIAL_PORT_INDEX, 2),
                                    Encoding.UTF8.GetString(msgStatus.MessageFrame.RS485MessageFrameBuffer,
                                    (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR3_RS485_SERIAL_PORT_INDEX, 2));
                                
                                // A reply from any node other than the selected one fails the
                                // status step with the MAC mismatch error.
                                if (remoteCfgNode.OperatingMacAddress.GetDecString('-') == Helper_ConvertHexTupleToDecStr(strFormattedMacSend))
                                {
                                    // Moves the bytes from the TO_ADDR1 position onward down to
                                    // index 1 inside the same buffer. This removes the forwarding
                                    // wrapper between them. Array.Copy handles the overlapping
                                    // source and target correctly. The built length is then cut by
                                    // six so GetMessageHeaderInfo reads the shortened frame.
                                    Array.Copy(msgStatus.MessageFrame.RS485MessageFrameBuffer,
                                        (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX,
                                        msgStatus.MessageFrame.RS485MessageFrameBuffer, 1,
                                        msgStatus.MessageFrame.BuiltMessageInFrameBufferLength - (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX);
                                    msgStatus.MessageFrame.BuiltMessageInFrameBufferLength -= 6;
                                    msgStatus.GetMessageHeaderInfo();

                                    // Acceptance needs both an ACK and the same message number as
                                    // the request. A NAK gets its own error, and any other case is
                                    // reported as a message number mismatch.
                                    if (msgStatus.ReturnMessageType == RS485MessageFrame.MessageType.ACK &&
                                        msgRS485Send.SendMessageNumber == msgStatus.ReturnMessageNumber)
                                    {
                                        logEntryRcvArgs = new LogEntryDataArgs();
                                        msgStatus.LogEntryArgs = logEntryRcvArgs;
                                        // Unpacking writes into logEntryRcvArgs through
                                        // msgStatus.LogEntryArgs.
                                        bUnpackSuccess = msgStatus.UnpackGetLogStatusMessage();
                                        if (bUnpackSuccess == true)
                                        {
                                            // Zero entries ends the download here with an
                                            // informational error, so no files are written.
                                            if (logEntryRcvArgs.TotalLogEntries > 0)
                                            {
                                                // One request object and one reply object are reused
                                                // for every entry. logEntryArgs holds the index to
                                                // read, and logEntryReadArgs receives each entry's
                                                // bytes. msgRS485Read.LogEntryArgs and logEntryArgs
                                                // are the same object, so incrementing either
                                                // advances the index.
                                                msgRS485Read = new RS485Message();
                                                logEntryArgs = new LogEntryDataArgs();
                                                msgRS485Read.LogEntryArgs = logEntryArgs;
                                                msgLogEntry = new RS485Message();
                                                logEntryReadArgs = new LogEntryDataArgs();
                                                msgLogEntry.LogEntryArgs = logEntryReadArgs;
                                                msgRS485Read.SendDestinationAddress = (byte)RS485Message.RS485MsgNodes.DONGLE;
                                                msgRS485Read.SendSourceAddress = (byte)RS485Message.RS485MsgNodes.NMS;
                                                logEntryArgs.LogTypeSelected = (LogEntryDataArgs.LogType)m_FrmDownloadLogData.SelectedLogIndex;
                                                // Counts consecutive failed attempts for the current
                                                // entry. It goes back to zero after each stored
                                                // entry, so the retry limit applies per entry and
                                                // not to the whole download.
                                                UInt16 ushtCurrentRetryAttempt = 0;
                                                //if user hits cancel, should immediately exit loop
                                                m_bUserAbortedLogDownload = false;
                                                logEntryArgs.LogEntryIndex = 0;
                                                logMsgDecoder = new LogMessageDecoder();


                                                //decode log version
                                                if (logMsgDecoder.SetLogMessageVersion(
                                                    String.Format("{0}({1})",
                                                    m_FrmDownloadLogData.SelectedLogName, m_FrmDownloadLogData.SelectedLogIndex),
                                                    m_FrmDownloadLogData.FullMacAddress,
                                                    (UInt16)((logEntryRcvArgs.LogEntryVersion & 0xFF00) >> 8),
                                                    (UInt16)(logEntryRcvArgs.LogEntryVersion & 0x00FF)) == true)
                                                {
                                                    // The progress bar is set up with the status total.
                                                    // It later advances one step for each entry that is
                                                    // stored.
                                                    m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataProgressBar(
                                                        0, 1, logEntryRcvArgs.TotalLogEntries);
                                                    logEntryArgs.LogEntryIndex = 0;
                                                    // Stops when every index up to the status total is
                                                    // stored or when one entry has failed
                                                    // MSG_RETRY_LIMIT times in a row. The break
                                                    // statements below end it early on cancel or on a
                                                    // count mismatch.
                                                    while (logEntryArgs.LogEntryIndex < msgStatus.LogEntryArgs.TotalLogEntries &&
                                                        ushtCurrentRetryAttempt < (int)CONST_RS485_MSG_PARAM.MSG_RETRY_LIMIT)
                                                    {
                                                        //show current status
                                                        m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Downloading log entry " + (logEntryArgs.LogEntryIndex + 1) + " of " +
                                                            msgStatus.LogEntryArgs.TotalLogEntries + ".",
                                                            false, true, false, false, false, false, false, false, false);
                                                        // The cancel flag is checked only at the top of each
                                                        // pass. A request already sent still runs its full
                                                        // wait before the loop notices a cancel.
                                                        if (m_bUserAbortedLogDownload == true)
                                                        {
                                                            strErrorMessage = "Log entry download cancelled.";
                                                            FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                            break;
                                                        }
                                                        // Every attempt, retries included, gets a new
                                                        // sequence number. A late reply to an earlier
                                                        // attempt therefore fails the message number check
                                                        // and counts as a retry.
                                                        msgRS485Read.SendMessageNumber = (byte)Helper_GetNextSequenceNumber();
                                                        msgRS485Read.BuildReadLogMessage();
                                                        // The port is readied before each send, just as for
                                                        // the status request.
                                                        m_RPSerialPort.ReadySerialPort(1);
                                                        strIncomingMessageHex = Encoding.UTF8.GetString(msgRS485Read.MessageFrame.RS485MessageFrameBuffer, 0, msgRS485Read.MessageFrame.BuiltMessageInFrameBufferLength);

                                                        //*******************
                                                        //start wait
                                                        if (m_DongleVersionInfo.CompareTo(minNewDongleFwVersion) >= 0)
                                                        {
                                                            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildFwdRS485Msg(
                                                                remoteCfgNode.OperatingMacAddress.GetDecString('-'),
                                                                strIncomingMessageHex));
                                                        }
                                                        else
                                                        {
                                                            btTemp = DongleMsgBuilder.BuildFwdRS485MsgBin(
                                                                remoteCfgNode.OperatingMacAddress.GetDecString('-'),
                                                                strIncomingMessageHex);
                                                            m_RPSerialPort.DonglePort.Write(btTemp, 0, btTemp.Length);
                                                        }
                                                        // Same timed wait as for the status reply. A timeout
                                                        // is counted as one retry instead of ending the
                                                        // download.
                                                        bSendStatusMsgSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne((int)CONST_SLDCFG.CONST_RSRSP_TIMEOUT, false);
                                                        // Any exception while handling a reply counts as one
                                                        // retry, and the loop keeps going.
                                                        try
                                                        {
                                                            // Each reply passes the same checks as the status
                                                            // reply, in order: decode, source MAC, ACK plus
                                                            // matching number, then unpack. Every failed check
                                                            // logs a FAULT and adds one retry.
                                                            if (bSendStatusMsgSuccess == true && m_RPSerialPort.MessagePool.Count > 0)
                                                            {
                                                                msgLogEntry.MessageFrame.RS485MessageFrameBuffer =
                                                                    Encoding.UTF8.GetBytes((String)m_RPSerialPort.MessagePool[0]);
                                                                msgLogEntry.MessageFrame.BuiltMessageInFrameBufferLength =
                                                                    msgLogEntry.MessageFrame.AllocatedRS485FrameBufferBytes;
                                                                bMsgDecodeSuccess = msgLogEntry.MessageFrame.DecodeRS485MessageFrame();
                                                                if (bMsgDecodeSuccess == true)
                                                                {
                                                                    strFormattedMacSend = String.Format("{0}-{1}-{2}",
                                                                        Encoding.UTF8.GetString(msgLogEntry.MessageFrame.RS485MessageFrameBuffer,
                                                                        (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR1_RS485_SERIAL_PORT_INDEX, 2),
                                                                        Encoding.UTF8.GetString(msgLogEntry.MessageFrame.RS485MessageFrameBuffer,
                                                                        (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR2_RS485_SERIAL_PORT_INDEX, 2),
                                                                        Encoding.UTF8.GetString(msgLogEntry.MessageFrame.RS485MessageFrameBuffer,
                                                                        (int)RS485MessageFrame.FrameBufferIndices.DEVICE_ADDR3_RS485_SERIAL_PORT_INDEX, 2));
                                                                    if (remoteCfgNode.OperatingMacAddress.GetDecString('-') == Helper_ConvertHexTupleToDecStr(strFormattedMacSend))
                                                                    {
                                                                        Array.Copy(msgLogEntry.MessageFrame.RS485MessageFrameBuffer,
                                                                            (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX,
                                                                            msgLogEntry.MessageFrame.RS485MessageFrameBuffer, 1,
                                                                            msgLogEntry.MessageFrame.BuiltMessageInFrameBufferLength - 
                                                                            (int)RS485MessageFrame.FrameBufferIndices.TO_ADDR1_RS485_SERIAL_PORT_INDEX);
                                                                        msgLogEntry.MessageFrame.BuiltMessageInFrameBufferLength -= 6;
                                                                        msgLogEntry.GetMessageHeaderInfo();

                                                                        if (msgLogEntry.ReturnMessageType == RS485MessageFrame.MessageType.ACK &&
                                                                            msgRS485Read.SendMessageNumber == msgLogEntry.ReturnMessageNumber)
                                                                        {
                                                                            bUnpackSuccess = msgLogEntry.UnpackReadLogEntryMessage();
                                                                            if (bUnpackSuccess == true)
                                                                            {
                                                                                // Bit 0 of the status marks a valid entry. An entry
                                                                                // without this bit does not advance the index and
                                                                                // counts as a retry.
                                                                                if ((msgLogEntry.LogEntryArgs.LogEntryStatus & (byte)LogEntryDataArgs.LogStatusBitMasks.ENTRY_RETURNED_FLAG) == 0x01)
                                                                                {
                                                                                    //only reset for successful queries
                                                                                    strElements = new String[] {logEntryArgs.LogEntryIndex.ToString(), Encoding.UTF8.GetString(logEntryReadArgs.LogEntryBytes, 0, logEntryReadArgs.LogEntryBytesLength)};
                                                                                    // The index advances only when the decoder accepts
                                                                                    // the row, so a rejected row asks for the same index
                                                                                    // again.
                                                                                    if (logMsgDecoder.AddLogEntry(strElements) == true)
                                                                                    {
                                                                                        ushtCurrentRetryAttempt = 0;
                                                                                        msgRS485Read.LogEntryArgs.LogEntryIndex++;
                                                                                        m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataProgressBarPerformStep();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        FrmMessageWindow.WriteLine("Error - Could not enter log entry into data table!  Retrying..",
                                                                                            "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                                        ushtCurrentRetryAttempt++;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    ushtCurrentRetryAttempt++;
                                                                                }
                                                                                // Checks the reply's end-of-log flag against the
                                                                                // status total, whether the entry was valid or not.
                                                                                // With a total of 3, if the third entry is stored
                                                                                // and the flag is still clear, the index reaches 3
                                                                                // and the "More logs" error stops the loop. If the
                                                                                // flag is set while the index is only 2, the "Less
                                                                                // logs" error stops it instead.
                                                                                if ((((msgLogEntry.LogEntryArgs.LogEntryStatus & (byte)LogEntryDataArgs.LogStatusBitMasks.END_LOG_FLAG) >> 1) == 0))
                                                                                {
                                                                                    //ensure we haven't queried more logs than what's available
                                                                                    if(msgRS485Read.LogEntryArgs.LogEntryIndex >= msgStatus.LogEntryArgs.TotalLogEntries)
                                                                                    {
                                                                                        strErrorMessage = "Error - More logs than status reply.";
                                                                                        FrmMessageWindow.WriteLine(strErrorMessage,
                                                                                            "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                                        break;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    //ensure we've queried all available logs
                                                                                    if (msgRS485Read.LogEntryArgs.LogEntryIndex < msgStatus.LogEntryArgs.TotalLogEntries)
                                                                                    {
                                                                                        strErrorMessage = "Error - Less logs than status reply.";
                                                                                        FrmMessageWindow.WriteLine(strErrorMessage,
                                                                                            "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                                        break;
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                FrmMessageWindow.WriteLine("Error - Could not unpack read log entry RS485 message!  Retrying..",
                                                                                    "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                                ushtCurrentRetryAttempt++;
                                                                            }
                                                                        }
                                                                        else if (msgLogEntry.ReturnMessageType == RS485MessageFrame.MessageType.NAK)
                                                                        {
                                                                            // A NAK is treated as a failed attempt for the same
                                                                            // index, unlike the status step, where a NAK ends
                                                                            // the download.
                                                                            FrmMessageWindow.WriteLine("Error - Received a NAK reply in response to a read log entry RS485 message!  Retrying..",
                                                                                "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                            ushtCurrentRetryAttempt++;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Reached for an ACK with the wrong message number
                                                                            // and also for any reply type that is neither ACK
                                                                            // nor NAK.
                                                                            FrmMessageWindow.WriteLine("Error - Message numbers of send and reply messages do not match!  Retrying..",
                                                                                "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                            ushtCurrentRetryAttempt++;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        FrmMessageWindow.WriteLine("Error - Response message originated from another node!  Retrying..",
                                                                            "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                        ushtCurrentRetryAttempt++;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    FrmMessageWindow.WriteLine("Error - Invalid RS485 message received!  Retrying..",
                                                                        "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                    ushtCurrentRetryAttempt++;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                FrmMessageWindow.WriteLine("Error - Read log entry reply message timed out!  Retrying..",
                                                                    "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                                ushtCurrentRetryAttempt++;
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            //should be reply is invalid
                                                            sendExcp = ex;
                                                            FrmMessageWindow.WriteLine(sendExcp.Message, "Worker_DownloadLogData()", FrmMessageWindow.messageType.EXCEPTION);
                                                            ushtCurrentRetryAttempt++;
                                                        }
                                                    }
                                                    //check for maximum retries
                                                    if (ushtCurrentRetryAttempt >= (UInt16)CONST_RS485_MSG_PARAM.MSG_RETRY_LIMIT)
                                                    {
                                                        strErrorMessage = "Error - Cancelled after maximum number of retries.";
                                                        FrmMessageWindow.WriteLine(strErrorMessage,
                                                                "Worker_DownloadLogData()", FrmMessageWindow.messageType.FAULT);
                                                    }
                                                    // After a user cancel nothing is written and no
                                                    // prompt is shown. The final status then shows the
                                                    // cancel message.
                                                    if (m_bUserAbortedLogDownload == false)
                                                    {
                                                        // With errors and a partly filled table, the worker
                                                        // blocks on a Yes/No box before writing anything.
                                                        // Answering No writes no files and keeps the current
                                                        // error as the final status.
                                                        if (strErrorMessage != String.Empty && logMsgDecoder.LogEntryTable != null)
                                                        {
                                                            //PROMPT THEM BEFORE WRITING
                                                            if (MessageBox.Show("Warning: Errors were encountered while retrieving log data entries." +
                                                                "  Continue and output results to \n" + m_FrmDownloadLogData.FilePath,
                                                                "Output Records?",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                            {
                                                                //output results
                                                                m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Writing entries to log file.",
                                                                        false, false, false, false, false, false, false, false, false);

                                                                //have to give them time to process message on other thread
                                                                Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
                                                                // The main log file always goes to the chosen path.
                                                                // The readable and CSV outputs are written only if
                                                                // they are checked. A failed write replaces the
                                                                // error message, so the final status shows the last
                                                                // failure.
                                                                bOutputFormatsComplete = logMsgDecoder.OutputLogFile(m_FrmDownloadLogData.FilePath);
                                                                if (bOutputFormatsComplete == false)
                                                                {
                                                                    strErrorMessage = "Error - Log file output failed!";
                                                                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                                }


                                                                if (m_FrmDownloadLogData.OutputReadableChecked == true)
                                                                {
                                                                    //output results
                                                                    m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Writing entries to readable file.",
                                                                            false, false, false, false, false, false, false, false, false);

                                                                    //have to give them time to process message on other thread
                                                                    Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
                                                                    // The readable file's name is the chosen path with
                                                                    // everything from its last '.' replaced. For
                                                                    // example, "logs\run.dat" becomes "logs\run.txt".
                                                                    strFileName = m_FrmDownloadLogData.FilePath.Substring(0, m_FrmDownloadLogData.FilePath.LastIndexOf('.')) + ".txt";
                                                                    bentered = logMsgDecoder.OutputReadableFile(strFileName);
                                                                    if (bentered == false)
                                                                    {
                                                                        strErrorMessage = "Error - Readable file output failed!";
                                                                        FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                                    }
                                                                }

                                                                if (m_FrmDownloadLogData.OutputCSVChecked == true)
                                                                {
                                                                    //output results
                                                                    m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Writing entries to CSV file.",
                                                                            false, false, false, false, false, false, false, false, false);

                                                                    //have to give them time to process message on other thread
                                                                    Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
                                                                    // Same naming rule with a .csv extension, so
                                                                    // "logs\run.dat" becomes "logs\run.csv".
                                                                    strFileName = m_FrmDownloadLogData.FilePath.Substring(0, m_FrmDownloadLogData.FilePath.LastIndexOf('.')) + ".csv";
                                                                    bentered = logMsgDecoder.OutputCSVFile(strFileName);
                                                                    if (bentered == false)
                                                                    {
                                                                        strErrorMessage = "Error - CSV file output failed!";
                                                                        FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                                    }
                                                                }
                                                                    
                                                            }
                                                        }
                                                        else if (strErrorMessage == String.Empty && logMsgDecoder.LogEntryTable != null)
                                                        {
                                                            // output results
                                                            m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Writing entries to log file.",
                                                                    false, false, false, false, false, false, false, false, false);

                                                            //have to give them time to process message on other thread
                                                            Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
                                                            bOutputFormatsComplete = logMsgDecoder.OutputLogFile(m_FrmDownloadLogData.FilePath);
                                                            if (bOutputFormatsComplete == false)
                                                            {
                                                                strErrorMessage = "Error - Log file output failed!";
                                                                FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                            }

                                                            if (m_FrmDownloadLogData.OutputReadableChecked == true)
                                                            {
                                                                //output results
                                                                m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Writing entries to readable file.",
                                                                        false, false, false, false, false, false, false, false, false);

                                                                //have to give them time to process message on other thread
                                                                Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
                                                                strFileName = m_FrmDownloadLogData.FilePath.Substring(0, m_FrmDownloadLogData.FilePath.LastIndexOf('.')) + ".txt";
                                                                bentered = logMsgDecoder.OutputReadableFile(strFileName);
                                                                if (bentered == false)
                                                                {
                                                                    strErrorMessage = "Error - Readable file output failed!";
                                                                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                                }
                                                            }

                                                            if (m_FrmDownloadLogData.OutputCSVChecked == true)
                                                            {
                                                                //output results
                                                                m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Writing entries to CSV file.",
                                                                        false, false, false, false, false, false, false, false, false);

                                                                //have to give them time to process message on other thread
                                                                Thread.Sleep((int)CONST_SLDCFG.THREAD_EVENT_PROCESS_TIME);
                                                                strFileName = m_FrmDownloadLogData.FilePath.Substring(0, m_FrmDownloadLogData.FilePath.LastIndexOf('.')) + ".csv";
                                                                bentered = logMsgDecoder.OutputCSVFile(strFileName);
                                                                if (bentered == false)
                                                                {
                                                                    strErrorMessage = "Error - CSV file output failed!";
                                                                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Reached when the decoder has no table. This covers
                                                            // both the error and the no-error case.
                                                            strErrorMessage = "Error - Data table was not created!";
                                                            FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The decoder rejected the major/minor pair from the
                                                    // status reply, so no entries are requested.
                                                    strErrorMessage = "Unsupported log message version!";
                                                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                                }
                                            }
                                            else
                                            {
                                                strErrorMessage = "No available log entries to download!";
                                                FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                            }
                                        }
                                        else
                                        {
                                            strErrorMessage = "Error - Could not unpack reply msg.";
                                            FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                        }
                                    }
                                    else if (msgStatus.ReturnMessageType == RS485MessageFrame.MessageType.NAK)
                                    {
                                        strErrorMessage = "Error - Nak message returned!";
                                        FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                    }
                                    else
                                    {
                                        strErrorMessage = "Error - Msg num does not match!";
                                        FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                    }
                                }
                                else
                                {
                                    strErrorMessage = "Error - Mac addresses do not match!";
                                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                                }
                            }
                            else
                            {
                                strErrorMessage = "Error - Invalid RS485 msg!";
                                FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                            }
                        }
                        else
                        {
                            strErrorMessage = "Error - Reply timed out!";
                            FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                        }
                        //end wait
                        //*******************
                    }
                    catch (Exception e)
                    {
                        //should be reply is invalid
                        sendExcp = e;
                        FrmMessageWindow.WriteLine(sendExcp.Message, "Worker_DownloadLogData()", FrmMessageWindow.messageType.EXCEPTION);
                        // A generic message is shown on the form, while the exception text itself
                        // goes to the message window.
                        strErrorMessage = "An error occurred!";
                    }
                    
                    //if antenna and if dongle, is already switched
                    if (remoteCfgNode.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                    {
                        // Runs whatever the outcome of the status and download steps: the antenna
                        // node is sent a reboot request. The 250 ms pause follows that write.
                        m_RPSerialPort.DonglePort.DiscardInBuffer();
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildRebootRemoteNodeMsg(
                            remoteCfgNode.OperatingMacAddress.GetDecString('-')));
                        Thread.Sleep(250);
                    }
                }
                else
                {
                    strErrorMessage = "Error - Node not placed into RS485 mode!";
                    FrmMessageWindow.WriteLine(strErrorMessage, "Worker_DownloadLogData()", FrmMessageWindow.messageType.INFO);
                }
            }
            
            //check if success
            if (strErrorMessage != String.Empty)
            {
                m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls(strErrorMessage,
                    true, false, false, true, true, true, true, true, true);
            }
            else
            {
                m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataFormControls("Log entries downloaded successfully.",
                    true, false, false, true, true, true, true, true, true);
            }
            // The progress bar is reset once the run has finished, whatever the result.
            m_FrmDownloadLogData.CrossThread_UpdateDownloadLogDataProgressBar(0, 0, 100);
            // A FORMATTING entry with null text and source is the last thing this run writes to
            // the message window.
            FrmMessageWindow.WriteLine(null,
            null, FrmMessageWindow.messageType.FORMATTING);
        }
    }
}
