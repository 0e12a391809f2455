/*
 * Turns dongle commands into payloads. Each text builder returns a fixed command keyword followed
 * by its arguments, separated by single spaces; string.Format writes the numbers in decimal. The
 * methods share no state, so they can be called in any order. BuildFwdRS485MsgBin is the one
 * binary builder: it writes the keyword, the MAC address as raw bytes and the message as UTF-8,
 * ends with a carriage return, and logs and returns null if any step throws. The text builders add
 * no terminator.
 */
using System;

namespace RenviLio
{
    public static class DongleMsgBuilder
    {
        /// <summary>
        /// A null channel formats as an empty string, giving "changeChannel " with a trailing
        /// space. The channel text is inserted unchanged, so any spaces in it would show up as
        /// extra space-separated tokens.
        /// </summary>
        public static string BuildChangeChannelMsg(string l_sChannel)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("changeChannel {0}", l_sChannel);

            return (l_sPayload);
        }

        /// <summary>
        /// The hex data goes in verbatim after the keyword; nothing here checks its length or
        /// validates it as hex.
        /// </summary>
        public static string BuildChunkMsg(string l_sHexData)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("buildChunk {0}", l_sHexData);

            return (l_sPayload);
        }

        public static string BuildClearChunksMsg()
        {
            string l_sPayload = null;

            // With no arguments, string.Format returns the format text as it is, so the result is
            // always "clearChunks".
            l_sPayload = string.Format("clearChunks");

            return (l_sPayload);
        }

        /// <summary>
        /// The ushort status code is written in decimal, e.g. ("m", 3) gives "eraseScript m 3".
        /// </summary>
        public static string BuildEraseScriptMsg(string l_sMacAddress, ushort l_iStatusCode)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("eraseScript {0} {1}", l_sMacAddress, l_iStatusCode);

            return (l_sPayload);
        }

        /// <summary>
        /// Text counterpart of BuildFwdRS485MsgBin: the MAC address stays in its original text form
        /// and no '\r' is appended.
        /// </summary>
        public static string BuildFwdRS485Msg(string l_sMacAddress, string l_sRS485Msg)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("FwdRS485Msg {0} {1}", l_sMacAddress, l_sRS485Msg);

            return (l_sPayload);
        }

        public static byte[] BuildFwdRS485MsgBin(string l_sMacAddress, string l_sRS485Msg)
        {
            // Write position in the payload; each section advances it by the number of bytes just
            // copied.
            ushort l_iIndex = 0x0000;
            byte[] l_aPayloadBin = null;
            byte[] l_aHeaderBin;
            ushort i;
            byte[] l_aMacAddressBin;
            byte[] l_aMsgBin;
            string[] l_aMacAddressStrings;

            l_aMacAddressBin = null;
            l_aMsgBin = null;

            try
            {
                // The keyword encodes to 11 single-byte UTF-8 characters.
                l_aHeaderBin = System.Text.Encoding.UTF8.GetBytes(string.Format("FwdRS485Msg"));

                char[] charSeparators = new char[] { '-' };
                // The MAC address must be dash-separated parts, and each part becomes one byte, so
                // the MAC length equals the number of parts rather than a fixed six.
                l_aMacAddressStrings = l_sMacAddress.Split(charSeparators);
                l_aMacAddressBin = new byte[l_aMacAddressStrings.Length];

                for (i = 0x0000; i < l_aMacAddressBin.Length; i++)
                {
                    // Convert.ToByte parses each part as a decimal number from 0 to 255, e.g.
                    // "10-255" gives bytes 10 and 255. A part like "0A" throws FormatException and
                    // "256" throws OverflowException; both end in the catch block.
                    l_aMacAddressBin[i] = System.Convert.ToByte(l_aMacAddressStrings[i]);
                }

                // A null message makes GetBytes throw, which also ends in the catch block.
                l_aMsgBin = System.Text.Encoding.UTF8.GetBytes(l_sRS485Msg);

                // concatenate
                l_aPayloadBin = new byte[l_aHeaderBin.Length + l_aMacAddressBin.Length + l_aMsgBin.Length + (2 * System.Text.Encoding.UTF8.GetBytes(" ").Length) + 1 /* '\r' */];

                // add header
                System.Array.Copy(l_aHeaderBin, 0x0000, l_aPayloadBin, l_iIndex, l_aHeaderBin.Length);
                // The buffer is exactly header + space + MAC bytes + space + message + '\r'. For
                // example, MAC "1-2-3-4-5-6" with message "AB" gives 11 + 1 + 6 + 1 + 2 + 1 = 22
                // bytes, so the final '\r' lands on the last index.
                l_iIndex += ((ushort) l_aHeaderBin.Length);

                // add space
                l_aPayloadBin[l_iIndex] = (byte) ' ';
                // A space is one byte in UTF-8, matching the two space bytes counted in the buffer
                // size.
                l_iIndex += ((ushort) 1);

                // add MAC address
                System.Array.Copy(l_aMacAddressBin, 0x0000, l_aPayloadBin, l_iIndex, l_aMacAddressBin.Length);
                // The MAC goes in as raw byte values, not as text as in the string builders.
                l_iIndex += ((ushort) l_aMacAddressBin.Length);

                // add space
                l_aPayloadBin[l_iIndex] = (byte) ' ';
                l_iIndex += ((ushort) 1);

                // add msg
                System.Array.Copy(l_aMsgBin, 0x0000, l_aPayloadBin, l_iIndex, l_aMsgBin.Length);
                l_iIndex += ((ushort) l_aMsgBin.Length);

                // add terminator
                l_aPayloadBin[l_iIndex] = (byte) '\r';
            }
            catch (System.Exception e)
            {
                // The failure is logged with the exception text and the partly filled buffer is
                // dropped, so the caller gets null and must check for it.
                FrmMessageWindow.WriteLine(e.Message, string.Format("BuildFwdRS485Msg()"), FrmMessageWindow.messageType.EXCEPTION);
                l_aPayloadBin = null;
            }

            return (l_aPayloadBin);
        }

        public static string BuildGetHandshakeMsg()
        {
            string l_sPayload = null;

            // The keyword sent is "getHandShake", spelled differently from the method name.
            l_sPayload = string.Format("getHandShake");

            return (l_sPayload);
        }

        public static string BuildGetLastDiagnosticUIDMsg(string l_sMacAddress, ushort l_iStatusCode, ushort l_iSequenceNumber)
        {
            string l_sPayload = null;

            // The keyword sent is "getLastBlueTagUID". Status code and sequence number follow the
            // MAC in that order, both in decimal.
            l_sPayload = string.Format("getLastBlueTagUID {0} {1} {2}", l_sMacAddress, l_iStatusCode, l_iSequenceNumber);

            return (l_sPayload);
        }

        public static string BuildGetUSBDongleMacAddressMsg()
        {
            string l_sPayload = null;

            l_sPayload = string.Format("getLocalMacAddress");

            return (l_sPayload);
        }

        public static string BuildGetUSBDongleNetworkIDMsg()
        {
            string l_sPayload = null;

            l_sPayload = string.Format("getLocalNetworkID");

            return (l_sPayload);
        }

        public static string BuildGetUSBDongleNodeNameMsg()
        {
            string l_sPayload = null;

            l_sPayload = string.Format("getLocalNodeName");

            return (l_sPayload);
        }

        public static string BuildGetUSBDongleRadioRateMsg()
        {
            string l_sPayload = null;

            // This keyword has no "Local" prefix, unlike the neighbouring getters.
            l_sPayload = string.Format("getRadioRate");

            return (l_sPayload);
        }

        public static string BuildGetRemoteNVParamMsg(string l_sMacAddress, ushort l_iNVParam, ushort l_iSequenceNumber)
        {
            string l_sPayload = null;

            // A literal 4 is inserted between the MAC and the parameter number, e.g. ("m", 7, 2)
            // gives "getRemoteNvParam m 4 7 2".
            l_sPayload = string.Format("getRemoteNvParam {0} 4 {1} {2}", l_sMacAddress, l_iNVParam, l_iSequenceNumber);

            return (l_sPayload);
        }

        public static string BuildGetRemoteVMStatMsg(string l_sMacAddress, ushort l_iVMStat, ushort l_iSequenceNumber)
        {
            string l_sPayload = null;

            // Arguments go MAC, statistic number, sequence number, with no fixed value inserted,
            // unlike getRemoteNvParam.
            l_sPayload = string.Format("getRemoteVmStat {0} {1} {2}", l_sMacAddress, l_iVMStat, l_iSequenceNumber);

            return (l_sPayload);
        }

        public static string BuildMultiCastVMStatMsg(ushort l_iMCastPingReplyWindowDuration, ushort l_iMCastPingTimeToLive)
        {
            string l_sPayload = null;

            // A literal 5 comes before the reply window duration and the time to live. The outer
            // string.Format gets only letters, digits and spaces, so it returns its input
            // unchanged, e.g. (100, 3) gives "mCastVmStat 5 100 3".
            l_sPayload = string.Format(string.Format("mCastVmStat 5 {0} {1}", l_iMCastPingReplyWindowDuration, l_iMCastPingTimeToLive));

            return (l_sPayload);
        }

        public static string BuildSendChunkMsg(uint l_iWriteOffset)
        {
            string l_sPayload = null;

            // The offset is a uint, so values above 65535 are allowed here, e.g. 70000 gives "wP
            // 70000".
            l_sPayload = string.Format("wP {0}", l_iWriteOffset);

            return (l_sPayload);
        }

        public static string BuildSetRemoteFwdRS485MsgState(string l_sMacAddress, ushort l_iStatusCode, ushort l_iSequenceNumber)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setRemoteFwdRS485MsgState {0} {1} {2}", l_sMacAddress, l_iStatusCode, l_iSequenceNumber);

            return (l_sPayload);
        }

        public static string BuildSetRemoteNetworkKey(string l_sMacAddress, ushort l_iStatusCode, string l_sNetworkKey, ushort l_iSequenceNumber)
        {
            string l_sPayload = null;

            // The network key sits between the status code and the sequence number and is inserted
            // exactly as given.
            l_sPayload = string.Format("setRemoteNetworkKey {0} {1} {2} {3}", l_sMacAddress, l_iStatusCode, l_sNetworkKey, l_iSequenceNumber);

            return (l_sPayload);
        }

        /// <summary>
        /// The four setRemoteNvParam builders share the layout MAC, parameter number, value; only
        /// the keyword differs, and none carries a sequence number.
        /// </summary>
        public static string BuildSetRemoteNVParamMacAddressMsg(string l_sMacAddress, ushort l_iNVParam, string l_sNVParamValue)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setRemoteNvParamMacAddress {0} {1} {2}", l_sMacAddress, l_iNVParam, l_sNVParamValue);

            return (l_sPayload);
        }

        public static string BuildSetRemoteNVParamNetworkIDMsg(string l_sMacAddress, ushort l_iNVParam, string l_sNVParamValue)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setRemoteNvParamNetworkID {0} {1} {2}", l_sMacAddress, l_iNVParam, l_sNVParamValue);

            return (l_sPayload);
        }

        public static string BuildSetRemoteNVParamPairingMsg(string l_sMacAddress, ushort l_iNVParam, string l_sNVParamValue)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setRemoteNvParamPairing {0} {1} {2}", l_sMacAddress, l_iNVParam, l_sNVParamValue);

            return (l_sPayload);
        }

        public static string BuildSetRemoteNVParamRegularMsg(string l_sMacAddress, ushort l_iNVParam, string l_sNVParamValue)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setRemoteNvParamRegular {0} {1} {2}", l_sMacAddress, l_iNVParam, l_sNVParamValue);

            return (l_sPayload);
        }

        public static string BuildSetUSBDongleMacAddressMsg(string l_sMacAddress)
        {
            string l_sPayload = null;

            // The MAC text goes in unchanged here, whereas the binary builder converts it to
            // bytes.
            l_sPayload = string.Format("setLocalMacAddress {0}", l_sMacAddress);

            return (l_sPayload);
        }

        public static string BuildSetUSBDongleNetworkIDMsg(string l_sNetworkID)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setLocalNetworkID {0}", l_sNetworkID);

            return (l_sPayload);
        }

        public static string BuildSetUSBDongleNetworkKey(string l_sNetworkKey)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setLocalNetworkKey {0}", l_sNetworkKey);

            return (l_sPayload);
        }

        public static string BuildSetUSBDongleNodeName(string l_sNodeName)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("setLocalNodeName {0}", l_sNodeName);

            return (l_sPayload);
        }

        public static string BuildSetUSBDongleRadioRateMsg(ushort l_iRadioRate)
        {
            string l_sPayload = null;

            // The keyword sent is "RadioRate", with no "set" or "Local" prefix.
            l_sPayload = string.Format("RadioRate {0}", l_iRadioRate);

            return (l_sPayload);
        }

        public static string BuildStartVirtualMachineMsg(string l_sMacAddress, ushort l_iStatusCode)
        {
            string l_sPayload = null;

            // Start and stop share the layout MAC, then status code.
            l_sPayload = string.Format("startVirtualMachine {0} {1}", l_sMacAddress, l_iStatusCode);

            return (l_sPayload);
        }

        public static string BuildStopVirtualMachineMsg(string l_sMacAddress, ushort l_iStatusCode)
        {
            string l_sPayload = null;

            l_sPayload = string.Format("stopVirtualMachine {0} {1}", l_sMacAddress, l_iStatusCode);

            return (l_sPayload);
        }

        public static string BuildRebootRemoteNodeMsg(string l_sMacAddress)
        {
            string l_sPayload = null;

            // Only the target MAC follows the keyword, with no status code or sequence number.
            l_sPayload = string.Format("rebootRemoteNode {0}", l_sMacAddress);

            return (l_sPayload);
        }

        public static string BuildUSBDongleRebootMsg()
        {
            string l_sPayload = null;

            // Unlike rebootRemoteNode this takes no MAC, so the command is the bare keyword.
            l_sPayload = string.Format("reboot");

            return (l_sPayload);
        }
    }
} // namespace RenviLio
