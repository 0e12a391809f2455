#region Using_Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

#endregion

namespace RenviLio
{
    public partial class FrmRenviLio : Form
    {
        #region Private_Methods

        /// <summary>
        /// This pings one channel and builds a node for every device that answers. An empty
        /// l_sMacAddress means a multicast ping; any other value queries only that node. It returns
        /// the number of nodes kept. If the port is closed or any exception occurs, it sets both
        /// abort flags so that the caller's channel loops stop.
        /// </summary>
        private UInt16 Worker_PerformSingleChannelPing(String l_sChannelNum, String l_sMacAddress, Boolean l_bMultiChannelPing)
        {
            ElriRenNode SLNode;
            String sDeviceType;
            String sMacAddress;
            bool bAlreadyListed;
            List<String> MacAddressesToReturn;
            List<ElriRenNode> SLNodesToReturn = null;
            MacAddressesToReturn = null;
            IEnumerator Enumerator = null;
            String sAddress = null;
            String sElementToCheck = null;
            Array DeviceTypeArray = null;
            Array DeviceTypeArray2 = null;
            IEnumerator Enumerator1 = null;

            SLNode = null;
            ElriRenNode.SLNodeType SLNodeType;

            DeviceTypeArray2 = null;
            IEnumerator Enumerator3 = null;

            ElriRenNode.SLReaderType SLRType;

            IDisposable disposable;

            IDisposable disposable1;
            IDisposable disposable3;

            bool bRetrievedNode = false;

            Exception e;
            ElriRenNode foundNode;

            // List ElriRenNodes to return at end of this function
            SLNodesToReturn = new List<ElriRenNode>();

            // List Mac Addresses to return at end of this function
            MacAddressesToReturn = new List<String>();

            // Before Performing anything, ensure that simpliciTI message buffer is empty and then update channel.
            try
            {
                // Ensure that the serial port is open before attempting to communicate over it           
                if (m_RPSerialPort.DonglePort.IsOpen == true)
                {
                    // Ensure there are no messages waiting in the Receiver pipeline from previous searches
                    m_RPSerialPort.DonglePort.DiscardInBuffer();

                    // Update the dongle's channel - tell it which channel to speak on for the dongle all other related functions
                    Helper_UpdateChannel(l_sChannelNum);
                }
                else
                {
                    // Allow user to reattempt later with same settings
                    m_bIOExceptionError = true;   // exit from the while loop conditional
                    // Both flags are set so the caller's outer while and for loops stop without
                    // retrying this channel.
                    m_bAbortMultiChannelPing = true;   // exit from the for loop conditional

                    // Return SLNodesToReturn (0 items in this case)
                    return (UInt16)SLNodesToReturn.Count;
                }

                // Ensure message pool is cleared so that responses from previous search do not pollute the results.
                m_RPSerialPort.MessagePool.Clear();

                // Newly Discovered Devices form the basis for all following messages. Individual nodes can also specified.
                if (l_sMacAddress == String.Empty)
                {
                    // Store responding MacAddresses to m_RPSerialPort.MessagePool
                    FrmMessageWindow.WriteLine(String.Format("Responding Nodes:"), null, FrmMessageWindow.messageType.INFO);

                    // Buld and submit the vmstat message
                    m_RPSerialPort.DonglePort.DiscardInBuffer();
                    // The sleep that follows lasts twice the reply window the nodes are given, in
                    // milliseconds. For example, a 3 s window waits 6000 ms before the pool is
                    // read.
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildMultiCastVMStatMsg(m_iMcastPingReplyWindowDuration, m_iMcastPingReplyTimeToLive));

                    // Sleep according to how long we tell the nodes to listen - to give them enough time to hear and respond to our multicast ping message, but not much longer               
                    Thread.Sleep(m_iMcastPingReplyWindowDuration * 1000 * 2);
                }
                else
                {
                    // Add single node to the list of nodes to query
                    m_RPSerialPort.MessagePool.Add(l_sMacAddress);
                }

                // Only want unique devices
                if (m_RPSerialPort.MessagePool.Count > 0)
                {
                    // This deduplicates the pool while keeping first-seen order. Entries that fail
                    // the MAC check are discarded. Comparison is exact and case-sensitive, so the
                    // same address in different letter case is listed twice.
                    Enumerator = m_RPSerialPort.MessagePool.GetEnumerator();
                    try
                    {
                        while (Enumerator.MoveNext())
                        {
                            sAddress = (String)Enumerator.Current;
                            bAlreadyListed = false;
                            foreach (String sElementToCheck_loopVariable in MacAddressesToReturn)
                            {
                                sElementToCheck = sElementToCheck_loopVariable;
                                if (sElementToCheck.Equals(sAddress))
                                {
                                    bAlreadyListed = true;
                                    break;
                                }
                            }

                            if ((bAlreadyListed == false) && (Helper_CheckIfValidMacAddress(sAddress) == true))
                            {
                                MacAddressesToReturn.Add(sAddress);
                            }
                        }
                    }
                    finally
                    {
                        // This mirrors what foreach does: the enumerator is disposed only if it
                        // implements IDisposable.
                        disposable = Enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }

                    // Now ask for node information from each unique node
                    Helper_SetProgressBarStepSize((ushort)(MacAddressesToReturn.Count * 4));
                    // Each kept node takes four progress steps: after firmware, node type, script
                    // info and pairings. For example, 5 unique nodes give a step budget of 20. A
                    // dropped node stops early and takes fewer steps, which is why the bar is
                    // forced to its maximum after the loop.
                    Helper_ResetProgressBarStatus();

                    foreach (String sMacAddress_loopVariable in MacAddressesToReturn)
                    {
                        sMacAddress = sMacAddress_loopVariable;

                        // A blank formatting line separates each node's log block.
                        FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);

                        // Create a ElriRenNode object to store results of query
                        SLNode = new ElriRenNode();

                        // Store the operating channel in the node
                        SLNode.OperatingChannel = l_sChannelNum;

                        // Store the operating mac address
                        SLNode.OperatingMacAddress.ParseHexString(sMacAddress, '-');

                        // Retrieve Firmware Information from Node - [NodeType, ReaderType, FccID, AssemblyDate, MacAddress, HWVersion, FWVersion]
                        FrmMessageWindow.WriteLine(String.Format("Getting firmware info from node {0}", sMacAddress), String.Format("Worker_PerformSingleChannelPing()"), FrmMessageWindow.messageType.INFO);
                        // A node without firmware info is not queried further and takes no
                        // progress step.
                        bRetrievedNode = SLNode.GetFirmwareVersion(m_RPSerialPort);

                        // If we didn't get firmware information from this node successfully, drop it don't even bother trying to retrieve more info
                        if (!bRetrievedNode)
                        {
                            FrmMessageWindow.WriteLine(String.Format("Operation did not complete successfully - Firmware Info - Dropping Node."),
                                                       String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                            continue;
                        }

                        Helper_PerformProgressBarStep();

                        // Retrieve Node Type NV Param
                        FrmMessageWindow.WriteLine(String.Format("Getting type of node {0}", sMacAddress), String.Format("Worker_PerformSingleChannelPing()"), FrmMessageWindow.messageType.INFO);
                        bRetrievedNode = SLNode.GetNVParameter(m_RPSerialPort, SLNode.m_NVNodeType);

                        if (bRetrievedNode == true)
                        {
                            DeviceTypeArray2 = Enum.GetValues(typeof(ElriRenNode.SLNodeType));

                            Enumerator3 = DeviceTypeArray2.GetEnumerator();
                            try
                            {
                                while (Enumerator3.MoveNext())
                                {
                                    SLNodeType = (ElriRenNode.SLNodeType)Enumerator3.Current;
                                    // The NV value must equal the enum's byte value in plain
                                    // decimal with no padding. For example, 3 matches "3" but not
                                    // "03". If nothing matches, NodeType keeps whatever value it
                                    // already had, and the script-name fallback below runs only
                                    // when that value is UNKNOWN.
                                    if (String.Compare(SLNode.m_NVNodeType.m_sParamValue, String.Format("{0:D1}", (Byte)SLNodeType)) == 0)
                                    {
                                        SLNode.NodeType = SLNodeType;
                                        break;
                                    }
                                }
                            }
                            finally
                            {
                                disposable3 = Enumerator3 as IDisposable;
                                if (disposable3 != null)
                                {
                                    disposable3.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // Marking the node UNKNOWN forces the script-name fallback below to
                            // decide its type.
                            SLNode.NodeType = ElriRenNode.SLNodeType.UNKNOWN;
                            FrmMessageWindow.WriteLine(String.Format("Operation did not complete successfully - Node Type."),
                                                       String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                        }

                        Helper_PerformProgressBarStep();

                        // Retrieve Script Name, Link Quality and Connection Status from Node - [ScriptName, LinkQuality, IsConnected]
                        FrmMessageWindow.WriteLine(String.Format("Getting script info from node {0}", sMacAddress), String.Format("Worker_PerformSingleChannelPing()"), FrmMessageWindow.messageType.INFO);
                        // A node is dropped on failure here even when its type is already known.
                        // Its remaining progress steps are skipped.
                        bRetrievedNode = SLNode.GetScriptNameLinkQuality(m_RPSerialPort);

                        // If we didn't retrieve valid script information, drop it as we need to know what type of device it is before storing it in the ElriRenNode object.
                        if (!bRetrievedNode)
                        {
                            FrmMessageWindow.WriteLine(String.Format("Operation did not complete successfully - Script Info - Dropping Node."),
                                                       String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                            continue;
                        }
                        else
                        {
                            // Determine Node Type from Script Name
                            if (SLNode.NodeType == ElriRenNode.SLNodeType.UNKNOWN)
                            {
                                // Determine Device Type from Script Name
                                sDeviceType = SLNode.m_NVScriptName.m_sParamValue;
                                // The order of these tests matters because the first match wins. A
                                // name holding both "Fwd" and "Node" is a FWD_NODE even if it also
                                // says "Antenna", and a name holding both "Transmitter" and
                                // "Receiver" becomes ANTENNA. Contains is case-sensitive, so
                                // "antenna" in lower case matches nothing here.
                                if ((sDeviceType.Contains("Fwd") == true) && (sDeviceType.Contains("Node") == true))
                                {
                                    SLNode.NodeType = ElriRenNode.SLNodeType.FWD_NODE;
                                }
                                else if ((sDeviceType.Contains("Transmitter") == true) || (sDeviceType.Contains("Antenna") == true))
                                {
                                    SLNode.NodeType = ElriRenNode.SLNodeType.ANTENNA;
                                }
                                else if ((sDeviceType.Contains("Receiver") == true) || (sDeviceType.Contains("Indicator") == true))
                                {
                                    SLNode.NodeType = ElriRenNode.SLNodeType.INDICATOR;
                                }
                                else if ((sDeviceType.Contains("RP") == true) && (sDeviceType.Contains("Dongle") == true))
                                {
                                    SLNode.NodeType = ElriRenNode.SLNodeType.RP_DONGLE;
                                }
                                else if ((sDeviceType.Contains("HMI") == true) && (sDeviceType.Contains("Controller") == true))
                                {
                                    SLNode.NodeType = ElriRenNode.SLNodeType.HMI_CONTROLLER;
                                }
                                else
                                {
                                    SLNode.NodeType = ElriRenNode.SLNodeType.UNKNOWN;
                                    FrmMessageWindow.WriteLine(String.Format("Error - Could not determine node type - Dropping node!"), String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                                    // An unclassified node is dropped, and its remaining progress
                                    // steps are skipped.
                                    continue;
                                }
                            }

                            // Update Progrss bar
                            Helper_PerformProgressBarStep();

                            // Retrieve Reader Type NV Param, if we are an antenna
                            if (SLNode.NodeType == ElriRenNode.SLNodeType.ANTENNA)
                            {
                                FrmMessageWindow.WriteLine(String.Format("Getting reader type from node {0}", sMacAddress), String.Format("Worker_PerformSingleChannelPing()"), FrmMessageWindow.messageType.INFO);
                                bRetrievedNode = SLNode.GetNVParameter(m_RPSerialPort, SLNode.m_NVReaderType);

                                if (bRetrievedNode == true)
                                {
                                    DeviceTypeArray = Enum.GetValues(typeof(ElriRenNode.SLReaderType));

                                    Enumerator1 = DeviceTypeArray.GetEnumerator();
                                    try
                                    {
                                        while (Enumerator1.MoveNext())
                                        {
                                            SLRType = (ElriRenNode.SLReaderType)Enumerator1.Current;
                                            // Reader types are matched as four-digit upper-case
                                            // hex. For example, 0x1A must arrive as "001A"; "1A"
                                            // or "001a" does not match. If nothing matches,
                                            // ReaderType keeps its prior value, and only UNKNOWN
                                            // triggers the warning below. The node is kept either
                                            // way.
                                            if (String.Compare(SLNode.m_NVReaderType.m_sParamValue, String.Format("{0:X4}", (UInt16)SLRType)) == 0)
                                            {
                                                SLNode.ReaderType = SLRType;
                                                break;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        disposable1 = Enumerator1 as IDisposable;
                                        if (disposable1 != null)
                                        {
                                            disposable1.Dispose();
                                        }
                                    }

                                    if (SLNode.ReaderType == ElriRenNode.SLReaderType.UNKNOWN)
                                    {
                                        FrmMessageWindow.WriteLine(String.Format("Error - Could not determine reader type!"), String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                                    }
                                }
                                else
                                {
                                    SLNode.ReaderType = ElriRenNode.SLReaderType.UNKNOWN;
                                    FrmMessageWindow.WriteLine(String.Format("Operation did not complete successfully - Reader Type."),
                                                               String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                                }
                            }

                            // Retrieve Pairings from node - [Antenna, HMI_Controller, Indicator]
                            if (((SLNode.NodeType == ElriRenNode.SLNodeType.ANTENNA) ||
                                 (SLNode.NodeType == ElriRenNode.SLNodeType.INDICATOR) ||
                                 (SLNode.NodeType == ElriRenNode.SLNodeType.HMI_CONTROLLER)))
                            {
                                FrmMessageWindow.WriteLine(String.Format("Getting pairings from node {0}", sMacAddress), String.Format("Worker_PerformSingleChannelPing()"), FrmMessageWindow.messageType.INFO);
                                // A failed pairing read keeps the node but leaves its pairing
                                // empty.
                                bRetrievedNode = SLNode.GetNVParameter(m_RPSerialPort, SLNode.m_NVPairedTo);
                                if (!bRetrievedNode)
                                {
                                    SLNode.m_NVPairedTo.m_sParamValue = String.Empty;
                                    FrmMessageWindow.WriteLine(String.Format("Operation did not complete successfully - Node Pairing."),
                                                               String.Format("Worker_GetNodeConfigurationTabInfo()"), FrmMessageWindow.messageType.FAULT);
                                }
                            }
                            else
                            {
                                // Types without pairings get an empty value so that no earlier
                                // pairing text is kept.
                                SLNode.m_NVPairedTo.m_sParamValue = String.Empty;
                            }

                            Helper_PerformProgressBarStep();

                            // Add our node to the return list
                            SLNodesToReturn.Add(SLNode);
                        }
                    }

                    // Complete the status bar
                    Helper_ForceProgressBarValue((ushort)m_ToolStripProgressBar.Maximum);
                }

                // Only update the value in the 3D Nodes List if we are doing a network wide search, not from the individual GUI because emptying the node of View items causes no parameter information to be available
                // for the selected node.
                if ((l_sMacAddress == String.Empty) && (l_bMultiChannelPing == false) && (!m_RetainNodesToolStripMenuItem.Checked))
                {
                    // Clear 3D Nodes List and update contents of node from results
                    m_OpenGLPanel.UpdateNodes(SLNodesToReturn);
                }

                // Update and Sort 3D Node List in openGLPanel
                foreach (ElriRenNode SLNode_loopVariable in SLNodesToReturn)
                {
                    // Nodes are added on top of whatever the panel already holds, unless it was
                    // cleared just above.
                    foundNode = SLNode_loopVariable;
                    // Add ElriRenNode to openGLPanel
                    m_OpenGLPanel.AddNode(foundNode);
                }

                // Sort the nodes
                m_OpenGLPanel.SortNodes();

                Helper_ResetProgressBarStatus();
            }
            catch (Exception e_loopVariable)
            {
                // Any exception ends up here, not only serial IO errors. Nodes gathered before the
                // failure are not sent to the panel, but they are still counted in the return
                // value.
                e = e_loopVariable;
                // Indicate there was a serial IO exception error in order to inform the user they can try again with the same settings.
                m_bIOExceptionError = true;

                // Set flags to exit form loops
                m_bAbortMultiChannelPing = true;

                FrmMessageWindow.WriteLine(e.Message, String.Format("Worker_PerformSingleChannelPing()"), FrmMessageWindow.messageType.EXCEPTION);
                // DefaultDesktopOnly shows the box on the desktop with no owner window. This
                // method sets no owner, so the box is not parented to the form.
                MessageBox.Show(String.Format("An Error Occurred!"), String.Format("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
            }

            // Return number of nodes that we've found
            return (UInt16)SLNodesToReturn.Count;
        }

        /// <summary>
        /// This writes every changed NV parameter of every listed node. A node is rebooted, and
        /// possibly removed, only when all of its changed parameters were written. The form stays
        /// busy for the whole run.
        /// </summary>
        private void Worker_UpdateParameter(Object l_Sender)
        {
            Boolean bParameterUpdated = true;
            ElriRenNode nodeToUpdate;
            NVParameter NVParam;
            String sErrorOutput;
            UInt16 iNumUpdates;
            List<String> NodeParamsFailedList = null;

            Boolean bUpdateFailed, bUpdateFailedForOne;

            // List of Nodes to be removed due to a reboot command.
            List<ElriRenNode> NodesToBeRemoved = null;

            nodeToUpdate = null;
            NVParam = null;
            sErrorOutput = null;

            bUpdateFailedForOne = false;
            bUpdateFailed = false;

            // Lock out the form and tell the user that this action is not something that can be cancelled.
            Helper_SetFormBusyState();

            try
            {

            NodeParamsFailedList = new List<String>();
            NodesToBeRemoved = new List<ElriRenNode>();

            // Parse thru all nodes in the openGLPanel
            foreach (ElriRenNode nodeToUpdate_loopVariable in m_OpenGLPanel.PanelNodeList)
            {
                nodeToUpdate = nodeToUpdate_loopVariable;
                // Clear the list of errored params
                NodeParamsFailedList.Clear();

                // Reset our flag
                bUpdateFailedForOne = false;

                // Get number of updates to be performed so progress bar can be set accordingly.
                iNumUpdates = 0;
                // A node with zero pending updates is skipped entirely: no channel change and no
                // reboot. A RequiresReboot flag left over from an earlier failed run therefore
                // waits until the node has new changes.
                iNumUpdates = m_OpenGLPanel.GetNumNodeParamUpdates(nodeToUpdate);


                // Only setup progress bar and continue on to stuff if we are actually going to do something with this node!
                if (iNumUpdates == 0)
                {
                    continue;
                }

                // Set channel once before transacting with all nodes on a channel to reduce channel update overhead.
                Helper_UpdateChannel(nodeToUpdate.OperatingChannel);

                // Set progress bar step size
                Helper_SetProgressBarStepSize(iNumUpdates);
                Helper_ResetProgressBarStatus();

                foreach (NVParameter NVParam_loopVariable in nodeToUpdate.m_NVParamsList)
                {
                    // Only changed parameters are sent. Each parameter carries its own update
                    // method.
                    NVParam = NVParam_loopVariable;
                    // Only attempt to update NV Parameters it has been indicated they have been changed.
                    if (NVParam.m_bNVParamChanged == true)
                    {
                        // Attempt to update the parameter
                        bParameterUpdated = NVParam.m_UpdateParamMethod(m_RPSerialPort, NVParam);

                        // If we update the param successfully ...
                        if (bParameterUpdated == true)
                        {
                            // ... Clear the changed flag
                            NVParam.m_bNVParamChanged = false;

                            // ... If the parameter requires a reboot, set the flag in the node
                            if (NVParam.RequiresReboot == true)
                            {
                                // Reboot is only flagged here and is issued after every parameter
                                // of this node is done, so each node is rebooted at most once per
                                // run.
                                nodeToUpdate.RequiresReboot = true;
                            }

                            // ... Same for the removal flag
                            if (NVParam.RequiresRemoval == true)
                            {
                                nodeToUpdate.RequiresRemoval = true;
                            }
                        }
                        // Else we did NOT update the param successfully ...
                        else
                        {
                            // The changed flag stays set, so the next update run retries this
                            // parameter. Any RequiresReboot set by earlier parameters of this node
                            // also stays set.
                            bUpdateFailedForOne = true;

                            // ... Add the parameter name to report as failure to set parameter for this node to the user at the end of the update load
                            NodeParamsFailedList.Add(Convert.ToString(NVParam.m_NVParamValue));
                        }

                        // Define the progress bar step to take
                        Helper_PerformProgressBarStep();
                    }
                }

                // Report back to the user of which parameters failed to update for a given node.
                if (bUpdateFailedForOne == true)
                {
                    // Indicate that we should return false later
                    bUpdateFailed = true;

                    sErrorOutput = String.Empty;
                    // Output which params could not be updated.
                    foreach (String sParamName in NodeParamsFailedList)
                    {
                        // Each failed entry becomes one line. For example, two failures give
                        // "A\nB\n".
                        sErrorOutput = sErrorOutput + String.Format("{0}\n", sParamName);
                    }

                    FrmMessageWindow.WriteLine(String.Format("Could not update node {0} parameters: \n{1}", nodeToUpdate.OperatingMacAddress.GetHexString(true, '-'), sErrorOutput),
                                               String.Format("Worker_UpdateParameter()"), FrmMessageWindow.messageType.FAULT);
                    // This box blocks the worker until it is dismissed, once for each failing
                    // node.
                    MessageBox.Show(String.Format("Could not update node {0} parameters: \n{1}", nodeToUpdate.OperatingMacAddress.GetHexString(true, '-'), sErrorOutput),
                                           String.Format("Update Failed"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
                }
                else
                {
                    // If we updated a variable that requires a reboot - Issue reboot message to remote node
                    if (nodeToUpdate.RequiresReboot == true)
                    {
                        // Clear flag now
                        nodeToUpdate.RequiresReboot = false;

                        // NV Parameters have been applied - Reboot Node                            
                        m_RPSerialPort.DonglePort.DiscardInBuffer();
                        // The target address goes out as a decimal string with '-' separators, not
                        // the hex form used in the log. The input buffer is cleared first so that
                        // a stale reply is not read as the answer to this reboot.
                        m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildRebootRemoteNodeMsg(nodeToUpdate.OperatingMacAddress.GetDecString('-')));

                        // Give it some time to reboot
                        Thread.Sleep(250);

                        // If we updated a variable that requires the node to be removed from the list after the update process.
                        if (nodeToUpdate.RequiresRemoval == true)
                        {
                            try
                            {
                                // Removal lives inside the reboot branch. A node flagged for
                                // removal is dropped from the list only when it is also rebooted
                                // in this run.
                                NodesToBeRemoved.Add(nodeToUpdate);
                            }
                            catch (Exception e)
                            {
                                FrmMessageWindow.WriteLine(e.Message, String.Format("Worker_UpdateParameter()"), FrmMessageWindow.messageType.EXCEPTION);
                            }
                        }
                    }
                }
            }

            // Parse through the list of nodes to be removed and eject them!
            foreach (ElriRenNode SLNode in NodesToBeRemoved)
            {
                // Nodes are removed here, after the loop over PanelNodeList, rather than inside
                // it. Changing the collection being enumerated would break that enumeration.
                m_OpenGLPanel.RemoveNode(SLNode);
            }

            // Output and alert for error encountered while performing update
            if (bUpdateFailed == true)
            {
                // No summary box is shown on failure because a box has already been shown for each
                // failing node.
                FrmMessageWindow.WriteLine(String.Format("Could not update all node parameters!"), String.Format("Worker_UpdateParameter()"), FrmMessageWindow.messageType.FAULT);
            }
            else if (bUpdateFailed == false)
            {
                FrmMessageWindow.WriteLine(String.Format("Successfully updated nodes requiring updates."), String.Format("Worker_UpdateParameter()"), FrmMessageWindow.messageType.INFO);
                MessageBox.Show(String.Format("Successfully Updated Node Parameters"), String.Format("Update Successful"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
            }


            // Always complete the progress bar status
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            // The bar is driven to full before the reset so that every run visibly completes,
            // whatever steps were skipped.
            Helper_ForceProgressBarValue((UInt16)m_ToolStripProgressBar.Maximum);
            Helper_ResetProgressBarStatus();

            }
            catch (Exception e_update)
            {
                FrmMessageWindow.WriteLine(e_update.Message, String.Format("Worker_UpdateParameter()"), FrmMessageWindow.messageType.EXCEPTION);
            }
            finally
            {
                // Restore the form's state
                Helper_SetFormReadyState();
            }
        }

        #endregion
    }
}
