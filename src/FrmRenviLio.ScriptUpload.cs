/*
 * Uploads a script image file to a remote node through a USB dongle on a serial port, showing
 * progress on the update form and logging each step to the message window. A single method runs
 * fixed stages in order, each guarded by one shared error flag. The stages read the form's labels,
 * switch the dongle's channel, open the file, address the node, clear the dongle's chunks and
 * erase the node's image. The file is then sent in 48-byte chunks, two at a time, and each pair is
 * committed to the node at a 96-byte offset before the virtual machine is restarted and the node's
 * CRC is compared with the form's. Each serial exchange primes the port for the expected reply,
 * writes one line, waits up to 2 s on the port's auto-reset event and reads the reply from its
 * message pool. Failures during upload, restart or the CRC check trigger a second erase, and the
 * method ends by closing the file, disposing the node and sending a final form update.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using IO = System.IO;

namespace RenviLio
{
	public partial class FrmRenviLio : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs the whole upload from start to end; l_Sender is not read. Results are reported only
        /// through the form, the message window and the m_bAbortScript field, never through a
        /// return value.
        /// </summary>
        private void Worker_UploadScript(Object l_Sender)
        {
            string l_sStatusString = null;
            string l_ScriptDateTime = null;
            string l_sCRCInfo = null;
            string l_sChunkData = null;
            System.Diagnostics.Stopwatch l_Stopwatch = null;
            l_sStatusString = string.Empty;

            l_Stopwatch = new System.Diagnostics.Stopwatch();
            IO.FileStream l_FileStream = null;
            byte[] l_Data = null;
            ElriRenNode l_TargetNode = null;
            // Node offset of the chunk pair being sent. It starts at 0 and grows by 96 for each
            // pair the node confirms, so it also marks the stream position that a retry rolls back
            // to.
            uint l_lLastIndex = 0;
            int i = 0;
            int l_iCRCValue = 0;
            bool l_bRV = false;
            bool l_bError = false;
            bool l_bAbortAndCleanup = false;
            bool l_bRetryReadChunk = false;
            string l_sScriptName = null;
            string l_sChannelNumber = null;
            // Shared by both retry loops. The dongle loop resets it on each acknowledged chunk,
            // and the node loop resets it before each pair, so it never carries over from one loop
            // to the other.
            ushort l_usRetryCount = 0;
            // These two flags, with l_bAbortAndCleanup, mark the errors that happen after the
            // node's image was erased. Only those errors lead to the second erase at the end.
            bool l_bVMRestartError = false;
            bool l_bCRCMatchError = false;

             // The abort flags are members and are cleared here at the start of each run. A value
             // left over from an earlier run therefore cannot stop this one.
             l_bError = false;
            m_bAbortScript = false;
            m_bUserAbortedScript = false;

            try
            {
                // The label texts are copied once and sent back unchanged with every form update.
                // l_sCRCInfo is also the expected value for the final CRC comparison.
                l_sScriptName = m_FrmUpdateScript.ScriptNameLabelText;
                l_ScriptDateTime = m_FrmUpdateScript.ScriptDateLabelText;
                l_sCRCInfo = m_FrmUpdateScript.CRCLabelInfoText;
                l_sStatusString = m_FrmUpdateScript.StatusLabelText;
                l_sChannelNumber = m_FrmUpdateScript.ChannelUpDownValue.ToString();


                // Progress starts at 0. Every update until the last one passes this same set of
                // flags.
                m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                    l_sScriptName,
                    l_ScriptDateTime,
                    l_sCRCInfo,
                    l_sStatusString,
                    0,
                    1,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false);

            }
            catch (Exception ex)
            {
                // A failure here skips every later stage, because each stage runs only while
                // l_bError is false.
                l_bError = true;

                FrmMessageWindow.WriteLine(ex.Message, (string.Format("{0}()", MethodBase.GetCurrentMethod().Name)), FrmMessageWindow.messageType.EXCEPTION);
            }

            if (!l_bError)
            {
                try
                {
                    // If the dongle port is closed, the channel is not changed and no error is
                    // raised, so the later stages still run.
                    if (m_RPSerialPort.DonglePort.IsOpen == true)
                    {
                        // Stale input is dropped before the channel change, so the change is not
                        // confused by earlier unread replies.
                        m_RPSerialPort.DonglePort.DiscardInBuffer();

                        Helper_UpdateChannel(l_sChannelNumber);

                        FrmMessageWindow.WriteLine(string.Format("Changed channel to update node."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                    }
                }
                catch (Exception ex)
                {
                    l_bError = true;

                    FrmMessageWindow.WriteLine(ex.Message, (string.Format("{0}()", MethodBase.GetCurrentMethod().Name)), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
            
            if (!l_bError)
            {
                try
                {
                    // When the file is missing, l_FileStream stays null. That is only safe because
                    // l_bError skips the upload loop that reads it.
                    if (IO.File.Exists(m_FrmUpdateScript.FilePath))
                    {
                        l_FileStream = new IO.FileStream(m_FrmUpdateScript.FilePath, IO.FileMode.Open, IO.FileAccess.Read);
                        // The 48-byte buffer is reused for every chunk. Its size also fixes the
                        // 96-byte step used for offsets and rollbacks.
                        l_Data = new byte[48];
                        l_TargetNode = new ElriRenNode();
                        // The node is addressed by the form's "XX-XX-XX" address; every later node
                        // request uses l_TargetNode.
                        l_TargetNode.OperatingMacAddress.ParseHexString(m_FrmUpdateScript.FullMacAddress, '-');

                        FrmMessageWindow.WriteLine(string.Format("Setup the file stream correctly."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                    }
                    else
                    {
                        // No image has been erased yet, so this error does not trigger the cleanup
                        // erase at the end.
                        l_bError = true;

                        FrmMessageWindow.WriteLine(string.Format("File does not exist."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                    }
                }
                catch (Exception ex)
                {
                    l_bError = true;

                    FrmMessageWindow.WriteLine(ex.Message, (string.Format("{0}()", MethodBase.GetCurrentMethod().Name)), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
            
            if (!l_bError)
            {
                FrmMessageWindow.WriteLine(string.Format("Clearing the USB Dongle of any chunks."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                // The dongle's chunk buffer is emptied before anything is uploaded, so the first
                // pair starts from a known empty state.
                l_bRV = Helper_ClearChunks();

                if (!l_bRV)
                {
                    FrmMessageWindow.WriteLine(string.Format("Did not get a proper response from the USB Dongle when clearing chunks."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                    l_bError = true;
                }
            }


            if (!l_bError)
            {
                FrmMessageWindow.WriteLine(string.Format("Erasing script / stopping virtual machine."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                l_sStatusString = string.Format("Erasing Image / Stopping Virtual Machine");

                m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                    l_sScriptName,
                    l_ScriptDateTime,
                    l_sCRCInfo,
                    l_sStatusString,
                    0,
                    1,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false);

                // The old image is erased before upload. From this point on, a failure leaves the
                // node without a working image, which is why later failures erase again.
                l_bRV = Helper_EraseScript(NVParameter.statusCode.VM_IMG_ERASE, l_TargetNode);

                if (!l_bRV)
                {
                    FrmMessageWindow.WriteLine(string.Format("Did not get a proper response when trying to stop the virtual machine."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                    l_bError = true;
                }
            }

            // Despite its name, this flag stays true while a pair is waiting for the node to
            // confirm it, and the node loop repeats until it turns false.
            bool l_bBreakOutOfMainLoop = false;

            if (!l_bError)
            {
                l_sStatusString = string.Format("Uploading Image...");

                m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                    l_sScriptName,
                    l_ScriptDateTime,
                    l_sCRCInfo,
                    l_sStatusString,
                    0,
                    1,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false);

                FrmMessageWindow.WriteLine(string.Format("Uploading Image..."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                // The stopwatch times only the upload, restart and CRC stages. If an earlier stage
                // fails, the final status shows 00:00:00.
                l_Stopwatch.Reset();
                l_Stopwatch.Start();

                // Each pass sends one pair of chunks to the dongle and then asks the node to take
                // them at offset l_lLastIndex.
                while (l_FileStream.Position < l_FileStream.Length)
                {
                    FrmMessageWindow.WriteLine(string.Format("Creating a new chunk to write to the USB Dongle."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                    i = 0;
                    // i counts the chunks buffered in the dongle for the current pair.
                    while (i < 2)
                    {
                        FrmMessageWindow.WriteLine(string.Format("Processing next chunk to send to the USB Dongle."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                        // Clearing the buffer makes a short read or a read at end of file leave
                        // zeros, not bytes from the previous chunk. The count returned by Read is
                        // not used.
                        System.Array.Clear(l_Data, 0, l_Data.Length);

                        l_FileStream.Read(l_Data, 0, l_Data.Length);
                        l_sChunkData = string.Empty;

                        // Each byte becomes two hex digits, so every 48-byte chunk is sent as a
                        // 96-character string.
                        for (int j = 0; j < l_Data.Length; j++)
                        {
                            l_sChunkData += string.Format("{0:X2}", l_Data[j]).ToUpper();
                        }

                        FrmMessageWindow.WriteLine(string.Format("Sending chunk to the USB Dongle."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                        try
                        {
                            // The port is primed for the expected reply type before the write, so
                            // the reply that signals the event is parsed as a chunk acknowledgement.
                            // A write that throws is counted as a retry in the catch below.
                            m_RPSerialPort.ReadySerialPort(RPSerialPort.RPMessageTypes.WRITE_CHUNK);
                            // The write and the wait on the event are both inside the try block. A
                            // timeout, a wrong reply and an exception are all handled as the same
                            // retry.
                            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildChunkMsg(l_sChunkData));

                            // The chunk is counted before its reply is checked. A failed chunk
                            // resets i to 0, so the count is kept only when the chunk succeeds.
                            i++;
                            // The event is an auto-reset event, so it is cleared once the wait
                            // returns. It waits up to 2000 ms, and a timeout returns false and
                            // counts as a failed write.
                            l_bRV = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);
                            // Only the exact text "wroteChunk" in the first pool entry counts as
                            // an acknowledgement from the dongle.
                            if (l_bRV == true && m_RPSerialPort.MessagePool.Count > 0 && String.Compare((string)m_RPSerialPort.MessagePool[0], string.Format("wroteChunk")) == 0)
                            {
                                FrmMessageWindow.WriteLine(string.Format("Successfully wrote a chunk to the USB Dongle."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                                // A success resets the counter, so the limit of five counts only
                                // the failures since the last chunk the dongle acknowledged.
                                l_bRetryReadChunk = false;
                                l_usRetryCount = 0;
                            }
                            else
                            {
                                FrmMessageWindow.WriteLine(string.Format("Did not receive a proper response from the USB Dongle when writing chunk.  Got {0} instead", m_RPSerialPort.MessagePool[0]), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                                // The half-second pause happens only on a wrong or missing reply.
                                // A write that throws goes straight to the catch block and retries
                                // at once.
                                System.Threading.Thread.Sleep(500);
                                l_bRetryReadChunk = true;
                                l_usRetryCount++;
                            }

                        }
                        catch (Exception ex)
                        {
                            FrmMessageWindow.WriteLine(ex.Message, string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.EXCEPTION);
                            l_bRetryReadChunk = true;
                            l_usRetryCount++;
                        }

                        if (l_bRetryReadChunk == true)
                        {
                            // The fifth failure stops the upload. Setting m_bAbortScript makes the
                            // check after this loop also stop the outer loop.
                            if (l_usRetryCount >= 5)
                            {
                                FrmMessageWindow.WriteLine(string.Format("Aborting - Did not receive a proper response from the USB Dongle within {0} retries, now exiting.", 3), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                                l_bError = true;
                                l_bAbortAndCleanup = true;
                                m_bAbortScript = true;
                                break;
                            }

                            // Rolls back over every chunk of the current pair, to the pair's start,
                            // which is its node offset l_lLastIndex; a short read at the end of the
                            // file moved the stream less than 48 bytes.
                            FrmMessageWindow.WriteLine(string.Format("Rolling back the file stream by {0} bytes.", l_FileStream.Position - l_lLastIndex), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                            // Both chunks of the pair are sent again from the start of the pair,
                            // even if the first chunk was acknowledged.
                            l_FileStream.Position = l_lLastIndex;

                            i = 0;


                            FrmMessageWindow.WriteLine(string.Format("Clearing the USB Dongle of any chunks."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                            // The dongle buffer is emptied again so the pair is rebuilt from
                            // nothing and an accepted first chunk is not kept twice.
                            l_bRV = Helper_ClearChunks();

                            if (!l_bRV)
                            {
                                FrmMessageWindow.WriteLine(string.Format("Aborting - Could not clear the USB Dongle of chunks during retry."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                                l_bError = true;
                                m_bAbortScript = true;
                                l_bAbortAndCleanup = true;
                                break;
                            }
                        }

                    }

                    // This check runs after the dongle loop. It catches an abort raised by the
                    // retry limits above, or m_bAbortScript being true for any other reason.
                    if (m_bAbortScript == true)
                    {
                        FrmMessageWindow.WriteLine(string.Format("Aborting - Breaking out of main loop."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                        l_bError = true;
                        l_bAbortAndCleanup = true;
                        break;
                    }


                    // This starts the node stage for the pair. The counter is reset here so dongle
                    // failures do not reduce the five attempts allowed for the node.
                    l_bBreakOutOfMainLoop = true;
                    l_usRetryCount = 0;

                    while (l_bBreakOutOfMainLoop == true)
                    {
                        // After five failed attempts, each of which can wait up to 2 s, the upload
                        // is abandoned and the cleanup erase is requested.
                        if (l_usRetryCount >= 5)
                        {
                            FrmMessageWindow.WriteLine(string.Format("Aborting - Could not write data chunk to node within {0} retries.", 3), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                            l_bError = true;
                            m_bAbortScript = true;
                            l_bAbortAndCleanup = true;
                            break;
                        }

                        FrmMessageWindow.WriteLine(string.Format("Writing data chunk to node."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                        try
                        {
                            m_RPSerialPort.ReadySerialPort(RPSerialPort.RPMessageTypes.WRITE_CHUNK_RETURN);
                            // l_lLastIndex is the node offset of this pair. The node must echo it
                            // back for the write to count; a write that throws counts as a retry.
                            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSendChunkMsg(l_lLastIndex));

                            // A timeout leaves the message pool unchecked and counts as one failed
                            // attempt in the else branch below.
                            l_bRV = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(2000, false);

                            // CHECK FOR LAST INDEX

                            if (l_bRV == true && m_RPSerialPort.MessagePool.Count > 0)
                            {
                                // A reply counts only when the first entry is the numeric value of
                                // WRITE_CHUNK_RETURN and the second entry is the decimal offset
                                // that was requested.
                                if (String.Compare((string)m_RPSerialPort.MessagePool[0], string.Format("{0}", (int)RPSerialPort.RPMessageTypes.WRITE_CHUNK_RETURN)) == 0 &&
                                    String.Compare((string)m_RPSerialPort.MessagePool[1], l_lLastIndex.ToString()) == 0)
                                {
                                    FrmMessageWindow.WriteLine(string.Format("Returned data from node matches the offset and writeChunk return parameter."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                                    // The offset advances by 96, the size of two 48-byte chunks,
                                    // which matches how far the stream moved for a full pair.
                                    // Example: 0, 96, 192.
                                    l_lLastIndex = l_lLastIndex + 96;
                                    l_bBreakOutOfMainLoop = false;
                                    // Progress is the stream position as a share of the file
                                    // length, cut to a whole number by the ushort cast. Example:
                                    // 96 of 960 bytes gives 10.
                                    float l_fPercentageComplete = (float)((float)l_FileStream.Position / (float)l_FileStream.Length) * 100;
                                    m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                                        l_sScriptName,
                                        l_ScriptDateTime,
                                        l_sCRCInfo,
                                        l_sStatusString,
                                        (ushort)l_fPercentageComplete,
                                        1,
                                        false,
                                        true,
                                        false,
                                        false,
                                        false,
                                        false);
                                }
                                else
                                {
                                    FrmMessageWindow.WriteLine(string.Format("Returned data from node does not match the offset or writeChunk return parameter."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                                    // The node is asked again for the same offset. The chunks are
                                    // not sent to the dongle again in this case.
                                    l_usRetryCount++;
                                }
                            }
                            else
                            {
                                FrmMessageWindow.WriteLine(string.Format("Data was not returned from the node, or the data received event timed out."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                                l_usRetryCount++;
                            }

                        }
                        catch (Exception ex)
                        {
                            FrmMessageWindow.WriteLine(ex.Message, string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.EXCEPTION);
                            l_usRetryCount++;
                        }
                    }

                    // This check is also reached when the node loop ends because of its retry
                    // limit, so the outer loop stops before any more of the file is read.
                    if (m_bAbortScript == true)
                    {
                        FrmMessageWindow.WriteLine(string.Format("Aborting - breaking out of the main loop."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                        l_bError = true;
                        l_bAbortAndCleanup = true;
                        break;
                    }
                }

                // The stopwatch stops whether the loop finished or broke out. The elapsed time
                // therefore covers the upload attempt in either case.
                l_Stopwatch.Stop();
            }

            // The virtual machine is restarted only after every pair has been confirmed.
            if (!l_bError)
            {
                l_sStatusString = string.Format("Restarting Virtual Machine");

                m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                    l_sScriptName,
                    l_ScriptDateTime,
                    l_sCRCInfo,
                    l_sStatusString,
                    0,
                    1,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false);

                FrmMessageWindow.WriteLine(string.Format("Restarting virtual machine."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                // A failed restart sets its own flag, so the erase at the end also runs for this
                // error.
                l_bRV = Helper_StartVirtualMachine(NVParameter.statusCode.VM_INIT, l_TargetNode);

                if (!l_bRV)
                {
                    FrmMessageWindow.WriteLine(string.Format("Could not restart the virtual machine"), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                    l_bVMRestartError = true;
                    l_bError = true;
                }
            }


            // The CRC is read only after a successful restart.
            if (!l_bError)
            {
                l_sStatusString = string.Format("Checking CRC Value...");

                m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                    l_sScriptName,
                    l_ScriptDateTime,
                    l_sCRCInfo,
                    l_sStatusString,
                    0,
                    1,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false);

                FrmMessageWindow.WriteLine(string.Format("Checking CRC value."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

                try
                {

                // The node's CRC is read into m_NVCRCValue, whose m_sParamValue then holds the
                // reply as decimal text.
                l_bRV = l_TargetNode.GetNVParameter(m_RPSerialPort, l_TargetNode.m_NVCRCValue);

                if (!l_bRV)
                {
                    FrmMessageWindow.WriteLine(string.Format("Could not read the CRC Value."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                    l_bError = true;
                    l_bCRCMatchError = true;
                }
                else
                {
                    // The value is parsed as base-10 text.
                    l_iCRCValue = System.Convert.ToInt32(l_TargetNode.m_NVCRCValue.m_sParamValue, 10);
                    // A negative reading is treated as a signed 16-bit value and mapped into
                    // 0–65535. Example: -21555 + 65536 = 43981, which is written below as
                    // "0xABCD".
                    if (l_iCRCValue < 0)
                        l_iCRCValue += 65536;
                    // Written as the settings tab and the Open step write a CRC, "0x" and four
                    // upper-case hex digits ("0x0ABC"). The comparison below is exact and
                    // case-sensitive against the CRC label text.
                    l_TargetNode.m_NVCRCValue.m_sParamValue = string.Format("0x{0:X4}", l_iCRCValue);
                    if (String.Compare(l_sCRCInfo, l_TargetNode.m_NVCRCValue.m_sParamValue) != 0)
                    {
                        FrmMessageWindow.WriteLine(string.Format("CRC Values do not match."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                        l_bError = true;
                        l_bCRCMatchError = true;
                    }
                }

                }
                catch (Exception ex)
                {
                    // A failed write or a reply that is not a decimal number counts as a CRC read
                    // failure.
                    FrmMessageWindow.WriteLine(ex.Message, string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.EXCEPTION);
                    l_bError = true;
                    l_bCRCMatchError = true;
                }
            }


            // Only errors after the image was erased lead to the second erase. Errors in earlier
            // stages skip this block.
            if (l_bError == true)
            {
                if (l_bAbortAndCleanup == true || l_bVMRestartError == true ||l_bCRCMatchError == true)
                {
                    // m_bUserAbortedScript only chooses which wording is shown and logged. The
                    // erase runs in both cases.
                    if (m_bUserAbortedScript == true)
                    {
                        l_sStatusString = string.Format("Attempting to erase image: Upload cancelled!");

                        FrmMessageWindow.WriteLine(string.Format("Erasing uploaded script, upload cancelled!"), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                    }
                    else
                    {
                        l_sStatusString = string.Format("Attempting to erase image: An error occurred!");

                         FrmMessageWindow.WriteLine(string.Format("Erasing uploaded script, an error occurred!"), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                   
                    }

                    m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                        l_sScriptName,
                        l_ScriptDateTime,
                        l_sCRCInfo,
                        l_sStatusString,
                        0,
                        1,
                        false,
                        true,
                        false,
                        false,
                        false,
                        false);

                    // A failed cleanup erase is only logged. l_bError is already true, so the
                    // result shown to the user does not change.
                    l_bRV = Helper_EraseScript(NVParameter.statusCode.VM_IMG_ERASE, l_TargetNode);

                    if (!l_bRV)
                    {
                        l_bError = true;

                        FrmMessageWindow.WriteLine(string.Format("Did not get a proper reponse when trying to erase the script / stop the virtual machine."), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.FAULT);
                    }
                }
            }

            // Success means that every stage ran, including the CRC match. The time shown is the
            // stopwatch's elapsed hours, minutes and seconds.
            if (!l_bError)
            {
                TimeSpan ts = l_Stopwatch.Elapsed;
                l_sStatusString = string.Format("Upload Complete! Time: {0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);

                FrmMessageWindow.WriteLine(string.Format("Upload complete!"), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);

            }
            else
            {
                // An upload with an error is reported as cancelled rather than failed only when
                // m_bUserAbortedScript is true.
                if (!m_bUserAbortedScript)
                {
                    TimeSpan ts = l_Stopwatch.Elapsed;
                    l_sStatusString = string.Format("Upload Failed! Time: {0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);
                
                    FrmMessageWindow.WriteLine(string.Format("Upload failed!"), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                 }
                else
                {
                    TimeSpan ts = l_Stopwatch.Elapsed;
                    l_sStatusString = string.Format("Upload Cancelled! Time: {0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);

                    FrmMessageWindow.WriteLine(string.Format("Upload cancelled!"), string.Format("{0}()", MethodBase.GetCurrentMethod().Name), FrmMessageWindow.messageType.INFO);
                }
            }

            // The null checks cover stages that failed before the stream or the node was created.
            if (l_FileStream != null)
                l_FileStream.Close();
            if (l_TargetNode != null)
                l_TargetNode.Dispose();
            l_TargetNode = null;
            l_Data = null;

            
            // This final update is the only one that passes a different set of flags, and it
            // resets progress to 0.
            m_FrmUpdateScript.CrossThread_UpdateUploadScriptFormControls(
                l_sScriptName,
                l_ScriptDateTime,
                l_sCRCInfo,
                l_sStatusString,
                0,
                1,
                true,
                false,
                true,
                false,
                true,
                true);

            // Writes a FORMATTING entry with no text or source after the upload's messages.
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
        }

    }
}
