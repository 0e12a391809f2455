/*
 * Reads groups of node parameters over the serial port, one group per tab of the node settings
 * form, and hands each group to that form for display. Most workers follow the same sequence: pass
 * the node's operating channel to Helper_UpdateChannel, show wait cursors, size and reset the
 * status bar progress, and read each parameter through m_ElriRenNode with m_RPSerialPort, stepping
 * the bar after most reads. They then fill the tab through m_FrmNodeSettings.Invoke, force the bar
 * to its maximum, restore arrow cursors, log a FORMATTING entry and reset the bar. A false read
 * result blanks that parameter's m_sParamValue and logs a FAULT entry, and the reads that follow
 * still run. The values live on the shared m_ElriRenNode object, so the reads must finish before
 * the Invoke for the tab to see them.
 */
using RenviLio;
using System;
using System.Windows.Forms;
using System.Threading;
namespace RenviLio
{
    public partial class FrmRenviLio : Form
    {
        /// <summary>
        /// Reads the configuration tab parameters from m_ElriRenNode over m_RPSerialPort one at a
        /// time, then fills the tab. The sender argument is not read. Cursor changes go through
        /// CrossThread_UpdateRenviLioMouseCursors, so this method can run off the UI thread.
        /// </summary>
        private void Worker_GetNodeConfigurationTabInfo(object l_Sender)
        {
            // text is filled from the node's MAC address and used just in the log line that
            // announces the read; ex is set only by the catch below.
            var text = default(string);
            var ex = default(Exception);
            text = string.Empty;
            // Every worker here starts by passing the node's operating channel to
            // Helper_UpdateChannel, before any message is logged or parameter read.
            Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);
            // The MAC bytes are formatted with '-' as the separator here, while the installation
            // worker calls GetHexString(true) with no separator argument.
            text = m_ElriRenNode.OperatingMacAddress.GetHexString(true, '-');
            // All three cursor arguments receive the same cursor in every call in these workers,
            // wait before the reads and arrow after them.
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor,Cursors.WaitCursor);
            FrmMessageWindow.WriteLine(string.Format("Retrieving node configuration tab info from node {0}.", text), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // Picks the progress step argument from the node type: 5 for FWD_NODE, RP_DONGLE and
            // HMI_CONTROLLER, 6 for ANTENNA and 7 for INDICATOR. A type outside these five makes
            // no call and keeps whatever setting the bar already had. An exception here is logged,
            // and the reads below still run.
            try
            {
                if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.FWD_NODE)
                {
                    Helper_SetProgressBarStepSize(5);
                }
                else if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                {
                    Helper_SetProgressBarStepSize(6);
                }
                else if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.INDICATOR)
                {
                    Helper_SetProgressBarStepSize(7);
                }
                else if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.RP_DONGLE)
                {
                    Helper_SetProgressBarStepSize(5);
                }
                else if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER)
                {
                    Helper_SetProgressBarStepSize(5);
                }
            }
            catch (Exception exception1)
            {
                // The caught exception is kept in ex just for its Message in the log entry.
                var exception2 = exception1;
                ex = exception2;
                FrmMessageWindow.WriteLine(ex.Message, string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.EXCEPTION);
            }
            // Resetting after the step size is chosen, and after the catch, means the bar starts
            // from its reset state even when the type check threw.
            Helper_ResetProgressBarStatus();
            FrmMessageWindow.WriteLine(string.Format("Getting channel from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // GetNVParameter returns false on a failed read; the parameter is then blanked, so the
            // tab shows an empty field rather than a value the field held before.
            var l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVChannel);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVChannel.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Channel."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            // One step follows each read attempt, whether it succeeded or not.
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Getting RS485 address from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVRS485Address);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVRS485Address.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - RS485 Address."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Getting network ID from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // Unlike the other reads, the network ID comes from GetNetworkID, which takes just the
            // port and no parameter object; a false result blanks m_NVNetworkID.
            l_bRead = m_ElriRenNode.GetNetworkID(m_RPSerialPort);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVNetworkID.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Network ID."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Getting MAC address from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // The full MAC address is read from the node as a parameter, separately from the
            // OperatingMacAddress used in the log message above.
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVMacAddress);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVMacAddress.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Full Mac Address."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            // Reverse input is read for ANTENNA and INDICATOR nodes; every other type gets an
            // empty value, with no read and no progress step.
            if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.ANTENNA || m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.INDICATOR)
            {
                FrmMessageWindow.WriteLine(string.Format("Getting reverse input status from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
                l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVReverseInput);
                if (l_bRead == false)
                {
                    m_ElriRenNode.m_NVReverseInput.m_sParamValue = string.Empty;
                    FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Reverse Input."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                }
                Helper_PerformProgressBarStep();
            }
            else
            {
                // Blanking it here means the tab never shows a reverse input value for these node
                // types, even if the field held one before.
                m_ElriRenNode.m_NVReverseInput.m_sParamValue = string.Empty;
            }
            // Comm error beep and, below, marker tag alert are read for INDICATOR nodes alone; for
            // any other type both are blanked with no progress step. An INDICATOR thus runs eight
            // reads in all: channel, RS485 address, network ID, MAC, reverse input, comm error
            // beep, marker tag alert and CRC.
            if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.INDICATOR)
            {
                FrmMessageWindow.WriteLine(string.Format("Getting communication error status from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
                l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVCommErrBeep);
                if (l_bRead == false)
                {
                    m_ElriRenNode.m_NVCommErrBeep.m_sParamValue = string.Empty;
                    FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Comm Error Beep."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                }
                Helper_PerformProgressBarStep();
            }
            else
            {
                m_ElriRenNode.m_NVCommErrBeep.m_sParamValue = string.Empty;
            }
            if (m_ElriRenNode.NodeType == ElriRenNode.SLNodeType.INDICATOR)
            {
                FrmMessageWindow.WriteLine(string.Format("Getting marker tag alert status from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
                l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVMarkerTagAlert);
                if (l_bRead == false)
                {
                    m_ElriRenNode.m_NVMarkerTagAlert.m_sParamValue = string.Empty;
                    FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - marker tag alert."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                }
                Helper_PerformProgressBarStep();
            }
            else
            {
                m_ElriRenNode.m_NVMarkerTagAlert.m_sParamValue = string.Empty;
            }
            // The CRC is read for every node type and is the last read before the tab is filled.
            FrmMessageWindow.WriteLine(string.Format("Getting CRC from node."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVCRCValue);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVCRCValue.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - CRC Value."), string.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            // Forcing the maximum makes the bar end full whatever number of steps ran: five for
            // most types, six for ANTENNA, eight for INDICATOR.
            Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            // Runs only after the last read, when every parameter holds either the node's value or
            // an empty string. Each tab fill runs on the form's thread: it sets some controls
            // directly, and under Mono a control changed from this thread paints from it too.
            m_FrmNodeSettings.Invoke(new MethodInvoker(m_FrmNodeSettings.UpdateConfigurationTabInfo));
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            // Each worker closes its log output with a FORMATTING entry that carries no text and
            // no source.
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            // The bar is reset once the tab is filled, leaving it ready for the next worker.
            Helper_ResetProgressBarStatus();
        }
        /// <summary>
        /// Reads the diagnostic threshold, diagnostic UID and diagnostic power level, with one
        /// progress step each, then fills the diagnostics tab. Unlike the configuration worker, it
        /// resets the bar right after setting the step size and fills the tab before forcing the
        /// bar to its maximum.
        /// </summary>
        private void Worker_GetNodeDiagnosticTabInfo(object l_Sender)
        {
            Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);
            FrmMessageWindow.WriteLine(string.Format("Retrieving node diagnostics tab info."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.INFO);
            // The argument 3 matches the three reads below, each of which is followed by one step.
            Helper_SetProgressBarStepSize(3);
            Helper_ResetProgressBarStatus();
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            FrmMessageWindow.WriteLine(string.Format("Retrieving diagnostic threshold from node."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.INFO);
            var l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVDiagnosticThreshold);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVDiagnosticThreshold.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Diagnostic Threshold."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving diagnostic ID from node."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVDiagnosticUID);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVDiagnosticUID.m_sParamValue = string.Empty;
                m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Diagnostic Universal ID."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            else
            {
                // A successful UID read still clears the last-read UID, so after this worker that
                // field is empty in both branches; Worker_GetNodeDiagnosticUIDInfo is the worker
                // here that fetches it from the node.
                m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue = string.Empty;
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving diagnostic power level from node."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVDiagnosticPowerLevel);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVDiagnosticPowerLevel.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Diagnostic Power Level."), string.Format("Worker_GetNodeDiagnosticTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            // The tab is filled before the bar is forced to its maximum, so the update runs with
            // the bar at its third step.
            m_FrmNodeSettings.Invoke(new MethodInvoker(m_FrmNodeSettings.UpdateDiagnosticTabInfo));
            Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            Helper_ResetProgressBarStatus();
        }
        /// <summary>
        /// Calls GetLastDiagnosticUID on the node and, on success, trims
        /// m_NVDiagnosticUIDLastReadValue before refreshing the diagnostics tab through the same
        /// UpdateDiagnosticTabInfo that Worker_GetNodeDiagnosticTabInfo uses.
        /// </summary>
        private void Worker_GetNodeDiagnosticUIDInfo(object l_Sender)
        {
            var ex = default(Exception);
            Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            FrmMessageWindow.WriteLine(string.Format("Retrieving node diagnostics UID info."), string.Format("Worker_GetNodeDiagnosticUIDInfo()"), FrmMessageWindow.messageType.INFO);
            // One step runs below; the forced maximum afterwards brings the bar to full.
            Helper_SetProgressBarStepSize(3);
            Helper_ResetProgressBarStatus();
            // After a true result, the code below takes the value from
            // m_NVDiagnosticUIDLastReadValue.
            var l_bRead = m_ElriRenNode.GetLastDiagnosticUID(m_RPSerialPort);
            if (l_bRead)
            {
                // If the value is null, reading Length throws; the catch then blanks both UID
                // fields and logs the exception instead of letting it leave the worker.
                try
                {
                    var sParamValue = m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue;
                    // A 28-character value keeps its last 16 characters, since Substring(12) drops
                    // the first 12; a value of any other length is kept as it is.
                    if (sParamValue.Length == 28)
                    {
                        m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue = m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue.Substring(12);
                    }
                }
                catch (Exception exception1)
                {
                    var exception2 = exception1;
                    ex = exception2;
                    m_ElriRenNode.m_NVDiagnosticUID.m_sParamValue = string.Empty;
                    m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue = string.Empty;
                    FrmMessageWindow.WriteLine(string.Format("{0}", ex.Message), string.Format("Worker_GetNodeDiagnosticUIDInfo()"), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
            else
            {
                // A false result blanks the stored diagnostic UID as well as the last-read value,
                // so the tab shows neither.
                m_ElriRenNode.m_NVDiagnosticUID.m_sParamValue = string.Empty;
                m_ElriRenNode.m_NVDiagnosticUIDLastReadValue.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Last Read Diagnostic Universal ID."), string.Format("Worker_GetNodeDiagnosticUIDInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            // The tab is filled after the single step and before the bar is forced full, the same
            // order the diagnostics tab worker uses.
            m_FrmNodeSettings.Invoke(new MethodInvoker(m_FrmNodeSettings.UpdateDiagnosticTabInfo));
            Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            // Here the bar is reset before the FORMATTING entry is logged, the reverse of the
            // order in the other workers.
            Helper_ResetProgressBarStatus();
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
        }
        /// <summary>
        /// Reads VIN, installation type, vehicle type and service notes from the node, then fills
        /// the installation tab.
        /// </summary>
        private void Worker_GetNodeInstallationTabInfo(object l_Sender)
        {
            Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);
            // GetHexString gets just its first argument here, with no separator argument, unlike
            // the '-' passed by the configuration worker.
            var text = m_ElriRenNode.OperatingMacAddress.GetHexString(true);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            FrmMessageWindow.WriteLine(string.Format("Retrieving installation tab info from node {0}.", text), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // The argument 4 matches the four reads below.
            Helper_SetProgressBarStepSize(4);
            Helper_ResetProgressBarStatus();
            FrmMessageWindow.WriteLine(string.Format("Retrieving VIN number from node."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.INFO);
            var l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVVin);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVVin.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - VIN."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving installation type from node."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVInstallationType);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVInstallationType.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Installation Type."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving vehicle type from node."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVVehicleType);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVVehicleType.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Vehicle Type."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving service notes from node."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // No progress step follows the service notes read; the forced maximum right after the
            // tab fill brings the bar to full.
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVServiceNotes);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVServiceNotes.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Service Notes."), string.Format("Worker_GetNodeInstallationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            // Runs after all four reads, so the tab sees every value, either read or blanked.
            m_FrmNodeSettings.Invoke(new MethodInvoker(m_FrmNodeSettings.UpdateInstallationTabInfo));
            Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            Helper_ResetProgressBarStatus();
        }
        /// <summary>
        /// Reads the eight operation tab parameters in order, then fills the tab. l_bRead is reused
        /// across reads, so each check tests only the call just before it.
        /// </summary>
        private void Worker_GetNodeOperationTabInfo(object l_Sender)
        {
            // The fr-CA culture is set on this worker thread before any read, so culture-sensitive
            // formatting and parsing done on this thread from here on follows French-Canadian
            // conventions, such as a comma as the decimal separator. It is not restored before the
            // method returns.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-CA");
            Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);
            FrmMessageWindow.WriteLine(string.Format("Retrieving operation tab info."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // The argument 8 matches the eight reads below; the first seven are each followed by a
            // step.
            Helper_SetProgressBarStepSize(8);
            Helper_ResetProgressBarStatus();
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            FrmMessageWindow.WriteLine(string.Format("Retrieving scan hold off time from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // Scan holdoff is the first of the eight reads, and a false result from any of them
            // blanks only that parameter.
            var l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVScanHoldoff);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVScanHoldoff.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Scan Holdoff."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving select lines from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVMultiplexLines);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVMultiplexLines.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Multiplexer Lines."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving start-up state from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVStartupMode);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVStartupMode.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Reverse Input Start-up State."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving apparel power level from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVPowerLevel);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVPowerLevel.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Power Level."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving modulation depth from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVModDepth);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVModDepth.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Modulation Depth."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving start frequency from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVStartFreq);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVStartFreq.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Start Frequency."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving stop frequency from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVStopFreq);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVStopFreq.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Stop Frequency."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            Helper_PerformProgressBarStep();
            FrmMessageWindow.WriteLine(string.Format("Retrieving center frequency from node."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.INFO);
            // No step follows the center frequency read; the bar reaches full through the forced
            // maximum after the tab fill.
            l_bRead = m_ElriRenNode.GetNVParameter(m_RPSerialPort, m_ElriRenNode.m_NVCenterFreq);
            if (l_bRead == false)
            {
                m_ElriRenNode.m_NVCenterFreq.m_sParamValue = string.Empty;
                FrmMessageWindow.WriteLine(string.Format("Operation did not complete successfully - Center Frequency."), string.Format("Worker_GetNodeOperationTabInfo()"), FrmMessageWindow.messageType.FAULT);
            }
            // Runs on the form's thread after all eight reads, so the tab shows the values read or
            // the blanks left by false results.
            m_FrmNodeSettings.Invoke(new MethodInvoker(m_FrmNodeSettings.UpdateOperationTabInfo));
            Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            Helper_ResetProgressBarStatus();
        }
        /// <summary>
        /// Fills the security tab without reading anything from the node.
        /// </summary>
        private void Worker_GetNodeSecurityTabInfo(object l_Sender)
        {
            Helper_UpdateChannel(m_ElriRenNode.OperatingChannel);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.WaitCursor, Cursors.WaitCursor, Cursors.WaitCursor);
            FrmMessageWindow.WriteLine(string.Format("Retrieving security tab info."), string.Format("Worker_GetNodeSecurityTabInfo()"), FrmMessageWindow.messageType.INFO);
            // One step matches the single action below.
            Helper_SetProgressBarStepSize(1);
            Helper_ResetProgressBarStatus();
            // The network key is not read from the node; the field is filled locally with a string
            // of ten '0' characters before the tab is filled.
            m_ElriRenNode.m_NVNetworkKey.m_sParamValue = new string('0', 10);
            Helper_PerformProgressBarStep();
            m_FrmNodeSettings.Invoke(new MethodInvoker(m_FrmNodeSettings.UpdateSecurityTabInfo));
            Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
            CrossThread_UpdateRenviLioMouseCursors(Cursors.Arrow, Cursors.Arrow, Cursors.Arrow);
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            Helper_ResetProgressBarStatus();
        }
    }
}
