/*
 * Turns raw node parameter strings and track bar positions into values the settings form can show.
 * The ValueChanged handlers use a track bar position as an index into a lookup table and write the
 * entry, with its unit, into the matching label. The Verify methods each read one string from
 * m_Node, parse or match it, and hand back the typed value through ref parameters. Most also
 * return a ValidIconState, and they put a fallback in place when the text is empty, unparsable or
 * out of range. Most failures are caught and logged through FrmMessageWindow.WriteLine rather than
 * thrown. VerifyNVParamOperatingFrequency reads the start, stop and current indices and flags it
 * is given, so the caller must fill those in before calling it.
 */
using System;
using System.Windows.Forms;

namespace RenviLio
{
    /// <summary>
    /// RenviLio ElriRen 2.0 EZ-BEE node settings Windows Form.
    /// </summary>
    public partial class FrmNodeSettings : Form
    {
        #region Event handling functions.

        /// <summary>
        /// Event handling function for the Start Frequency track bar.
        /// </summary>
        /// <param name="l_Sender">A reference to the object that this function is attached to.</param>
        /// <param name="l_EventArgs">Event arguments for this function.</param>
        private void ValueChanged_FrmNodeSettingsTrackBarStartFrequency(object l_Sender, EventArgs l_EventArgs)
        {
            Exception l_ExceptionObject = null;

            try
            {
                // The track bar Value is used directly as an index into
                // m_sM10FrequencyValuesDecimal, so the bar's Minimum and Maximum must stay inside
                // the table's bounds. For example, position 0 shows the first table entry followed
                // by " MHz". An index outside the table throws, is caught below, and leaves the
                // label showing its previous text.
                FrmNodeSettingsLabelStartFrequencyValue.Text = String.Format("{0} MHz", m_sM10FrequencyValuesDecimal[FrmNodeSettingsTrackBarStartFrequency.Value]);
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                // The exception is logged with the handler name as context and not rethrown, so a
                // bad lookup does not escape the ValueChanged event.
                FrmMessageWindow.WriteLine(String.Format("Could not lookup value - {0}", l_ExceptionObject.Message), String.Format("ValueChanged_FrmNodeSettingsTrackBarStartFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Event handling function for the Modulation Depth track bar.
        /// </summary>
        /// <param name="l_Sender">A reference to the object that this function is attached to.</param>
        /// <param name="l_EventArgs">Event arguments for this function.</param>
        private void ValueChanged_FrmNodeSettingsTrackBarModulationDepth(object l_Sender, EventArgs l_EventArgs)
        {
            // This handler has no try block, so any exception from the percentage table lookup
            // propagates out of the ValueChanged event to the caller. This differs from the
            // frequency and power handlers around it.
            FrmNodeSettingsLabelModulationDepthValue.Text = String.Format("{0}%", m_sM10ModulationDepthValuesPercentage[FrmNodeSettingsTrackbarModulationDepth.Value]);
        }
        /// <summary>
        /// Event handling function for the Power Level Port 0 track bar.
        /// </summary>
        /// <param name="l_Sender">A reference to the object that this function is attached to.</param>
        /// <param name="l_EventArgs">Event arguments for this function.</param>
        private void ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortZero(object l_Sender, EventArgs l_EventArgs)
        {
            Exception l_ExceptionObject = null;

            try
            {
                // All four port handlers index the same m_sM10PowerLevelValuesDecimal table, so a
                // given track bar position shows the same dBm text on every port. Only the label
                // and the track bar they read differ.
                FrmNodeSettingsLabelPowerLevelPortZeroValue.Text = String.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarPowerLevelPortZero.Value]);
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                FrmMessageWindow.WriteLine(String.Format("Could not lookup value - {0}", l_ExceptionObject.Message), String.Format("ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortZero()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Event handling function for the Power Level Port 1 track bar.
        /// </summary>
        /// <param name="l_Sender">A reference to the object that this function is attached to.</param>
        /// <param name="l_EventArgs">Event arguments for this function.</param>
        private void ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortOne(object l_Sender, EventArgs l_EventArgs)
        {
            Exception l_ExceptionObject = null;

            try
            {
                // Same lookup as port 0, driven by the port 1 track bar and written to the port 1
                // label; a failed lookup leaves that label unchanged.
                FrmNodeSettingsLabelPowerLevelPortOneValue.Text = String.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarPowerLevelPortOne.Value]);
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                FrmMessageWindow.WriteLine(String.Format("Could not lookup value - {0}", l_ExceptionObject.Message), String.Format("ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortOne()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Event handling function for the Power Level Port 2 track bar.
        /// </summary>
        /// <param name="l_Sender">A reference to the object that this function is attached to.</param>
        /// <param name="l_EventArgs">Event arguments for this function.</param>
        private void ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortTwo(object l_Sender, EventArgs l_EventArgs)
        {
            Exception l_ExceptionObject = null;

            try
            {
                // Same lookup as port 0, driven by the port 2 track bar; failures are logged and
                // the label keeps its old text.
                FrmNodeSettingsLabelPowerLevelPortTwoValue.Text = String.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarPowerLevelPortTwo.Value]);
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                FrmMessageWindow.WriteLine(String.Format("Could not lookup value - {0}", l_ExceptionObject.Message), String.Format("ValueChanged_FrmNodeSettingsTrackBarPowerLevelTwoZero()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Event handling function for the Power Level Port 3 track bar.
        /// </summary>
        /// <param name="l_Sender">A reference to the object that this function is attached to.</param>
        /// <param name="l_EventArgs">Event arguments for this function.</param>
        private void ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortThree(object l_Sender, EventArgs l_EventArgs)
        {
            Exception l_ExceptionObject = null;

            try
            {
                // Same lookup as port 0, driven by the port 3 track bar; failures are logged and
                // the label keeps its old text.
                FrmNodeSettingsLabelPowerLevelPortThreeValue.Text = String.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarPowerLevelPortThree.Value]);
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                FrmMessageWindow.WriteLine(String.Format("Could not lookup value - {0}", l_ExceptionObject.Message), String.Format("ValueChanged_FrmNodeSettingsTrackBarPowerLevelThreeZero()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        #endregion

        #region Miscellaneous functions.

        /// <summary>
        /// Verify NV Channel.
        /// </summary>
        /// <param name="l_ChannelValid">Contains the validity returned flag.</param>
        /// <param name="l_iChannel">Contains the integer value of the NV Channel returned.</param>
        private void VerifyNVParamChannel(ref ValidIconState l_ChannelValid, ref Int16 l_iChannel)
        {
            Int16 l_iMaximum = 0;
            Int16 l_iMinimum = 0;
            Exception l_ExceptionObject = null;

            // The ref outputs start as channel 0 and INVALID, so the caller still gets a defined
            // result if parsing fails before any branch assigns them.
            l_iChannel = 0;
            l_ChannelValid = ValidIconState.INVALID;

            l_iMaximum = 0;
            l_iMinimum = 0;

            try
            {
                // Convert.ToInt16 parses decimal text. Non-numeric text throws FormatException and
                // values outside the Int16 range throw OverflowException, and both end in the
                // catch, which returns channel 0.
                l_iChannel = Convert.ToInt16(m_Node.m_NVChannel.m_sParamValue);

                // The accepted upper bound depends on the node. Nodes that support the full
                // channel range accept 0 to 15 (0xF), and all others accept 0 to 14 (0xE). For
                // example, a stored "15" is valid only when SupportsFullChannelRange is true.
                if (m_Node.SupportsFullChannelRange)
                {
                    l_iMaximum = 0xF;
                    l_iMinimum = 0;
                }
                else
                {
                    l_iMaximum = 0xE;
                    l_iMinimum = 0;
                }

                // Both bounds are inclusive. A negative value such as "-1" parses as an Int16 and
                // then fails this test.
                if ((l_iChannel >= l_iMinimum) && (l_iChannel <= l_iMaximum))
                {
                    l_ChannelValid = ValidIconState.VALID;
                }
                else
                {
                    // Text that parses but is out of range gives channel 4, while text that fails
                    // to parse gives channel 0 in the catch. For example, "20" yields 4 and
                    // INVALID, and "x" yields 0 and INVALID.
                    l_iChannel = 4;
                    l_ChannelValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_iChannel = 0;
                l_ChannelValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamChannel()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV RS485 Address.
        /// </summary>
        /// <param name="l_RS485AddressValid">Contains the validity returned flag.</param>
        /// <param name="l_iRS485Address">Contains the integer value of the NV RS485 Address returned.</param>
        private void VerifyNVParamRS485Addr(ref ValidIconState l_RS485AddressValid, ref Int16 l_iRS485Address)
        {
            Exception l_ExceptionObject = null;

            // Both outputs are reset first so that a parse failure returns 0 and INVALID.
            l_RS485AddressValid = ValidIconState.INVALID;
            l_iRS485Address = 0;

            try
            {
                // The only check is that the text parses as a signed 16-bit integer. There is no
                // range test, so "-5" and "300" are both reported VALID. Text such as "12a" throws
                // and ends with address 0 and INVALID.
                l_iRS485Address = Convert.ToInt16(m_Node.m_NVRS485Address.m_sParamValue);
                l_RS485AddressValid = ValidIconState.VALID;
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_iRS485Address = 0;
                l_RS485AddressValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamRS485Addr()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Network ID.
        /// </summary>
        /// <param name="l_NetworkIDValid">Contains the validity returned flag.</param>
        /// <param name="l_sNetworkIDHighByte">Contains the networkID high byte returned.</param>
        /// <param name="l_sNetworkIDLowByte">Contains the networkID low byte returned.</param>
        private void VerifyNVParamNetworkID(ref ValidIconState l_NetworkIDValid, ref String l_sNetworkIDHighByte, ref String l_sNetworkIDLowByte)
        {
            UInt16 l_iNetworkIDUInt16 = 0;
            UInt16 l_iNetworkIDUInt16HighByte = 0;
            UInt16 l_iNetworkIDUInt16LowByte = 0;
            Exception l_ExceptionObject = null;

            l_iNetworkIDUInt16 = 0;
            // All three locals start at 0, and the string outputs start empty until a branch
            // assigns them.
            l_iNetworkIDUInt16HighByte = l_iNetworkIDUInt16LowByte = l_iNetworkIDUInt16;
            l_NetworkIDValid = ValidIconState.INVALID;
            l_sNetworkIDHighByte = String.Empty;
            l_sNetworkIDLowByte = String.Empty;

            try
            {
                // Empty text skips parsing entirely and returns the "1C" and "2C" fallback bytes
                // with INVALID, without logging anything.
                if (m_Node.m_NVNetworkID.m_sParamValue != String.Empty)
                {
                    // Convert from Hex String to Unsigned Integer 16 bits.
                    l_iNetworkIDUInt16 = Convert.ToUInt16(m_Node.m_NVNetworkID.m_sParamValue, 16);
                    // Get high byte from 16 bit unsigned number.
                    l_iNetworkIDUInt16HighByte = (ushort)(l_iNetworkIDUInt16 >> 8);
                    // Convert to hex string.
                    l_sNetworkIDHighByte = l_iNetworkIDUInt16HighByte.ToString("X2");
                    // Get low byte from 16 bit unsigned number.
                    l_iNetworkIDUInt16LowByte = (ushort)(l_iNetworkIDUInt16 & 0x00FF);
                    // Convert to hex string.
                    l_sNetworkIDLowByte = l_iNetworkIDUInt16LowByte.ToString("X2");
                    // Always return upper case string to caller.
                    l_sNetworkIDHighByte = l_sNetworkIDHighByte.ToUpper();
                    l_sNetworkIDLowByte = l_sNetworkIDLowByte.ToUpper();
                    // Set icon valid state.
                    l_NetworkIDValid = ValidIconState.VALID;
                }
                else
                {
                    // The fallback bytes are the same here and in the catch, so an empty value and
                    // an unparsable value look identical to the caller apart from the logged
                    // message.
                    l_sNetworkIDHighByte = String.Format("1C");
                    l_sNetworkIDLowByte = String.Format("2C");
                    l_NetworkIDValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                // Any parse or overflow failure lands here, the outputs are replaced with the
                // fallback bytes, and the message is logged.
                l_sNetworkIDHighByte = String.Format("1C");
                l_sNetworkIDLowByte = String.Format("2C");
                l_NetworkIDValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamNetworkID()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Mac Address.
        /// </summary>
        /// <param name="l_MacAddressValid">Contains the validity returned flag.</param>
        /// <param name="l_aMacTuple">Contains the Mac Address returned.</param>
        private void VerifyNVParamMacAddr(ref ValidIconState l_MacAddressValid, ref String[] l_aMacTuple)
        {
            String l_sDefaultMacAddress = null;
            Array l_aTupleArray = null;
            Exception l_ExceptionObject = null;

            // The MAC output array is null until a branch assigns it. Every branch below,
            // including the catch, replaces it with a populated array.
            l_sDefaultMacAddress = String.Empty;
            l_MacAddressValid = ValidIconState.INVALID;
            l_aMacTuple = null;

            try
            {
                // Only a non-empty string is split. An empty value goes straight to the default
                // tuple.
                if (m_Node.m_NVMacAddress.m_sParamValue != String.Empty)
                {
                    // Populate Mac Address tuple.
                    l_aTupleArray = m_Node.m_NVMacAddress.m_sParamValue.Split('-');
                    // Split returns string[], so the cast back from Array always succeeds.
                    l_aMacTuple = (string[])l_aTupleArray;
                    // VALID is set before the length check and is replaced by INVALID below when
                    // the group count is wrong.
                    l_MacAddressValid = ValidIconState.VALID;
                    // Check Mac Address tuple.
                    if (l_aMacTuple.Length != 8)
                    {
                        l_sDefaultMacAddress = String.Format("00-1C-2C-00-00-FF-FF-FF");
                        l_aTupleArray = l_sDefaultMacAddress.Split('-');
                        l_aMacTuple = (string[])l_aTupleArray;
                        l_MacAddressValid = ValidIconState.INVALID;
                    }
                }
                else
                {
                    // The same default tuple is used for empty input, a wrong group count and the
                    // catch, so the caller always receives an 8-element array.
                    l_sDefaultMacAddress = String.Format("00-1C-2C-00-00-FF-FF-FF");
                    l_aTupleArray = l_sDefaultMacAddress.Split('-');
                    l_aMacTuple = (string[])l_aTupleArray;
                    l_MacAddressValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_sDefaultMacAddress = String.Format("00-1C-2C-00-00-FF-FF-FF");
                l_aTupleArray = l_sDefaultMacAddress.Split('-');
                l_aMacTuple = (string[])l_aTupleArray;
                l_MacAddressValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamMacAddr()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Reverse Input.
        /// </summary>
        /// <param name="l_ReverseInputValid">Contains the validity returned flag.</param>
        /// <param name="l_bReverseInput">Contains the boolean value of the Reverse Input returned.</param>
        private void VerifyNVParamReverseInput(ref ValidIconState l_ReverseInputValid, ref Boolean l_bReverseInput)
        {
            String l_sDisabledBool = null;
            String l_sEnabledBool = null;
            Exception l_ExceptionObject = null;

            // Both comparison strings start empty and are only filled when the stored value is
            // non-empty.
            l_sDisabledBool = l_sEnabledBool = String.Empty;
            l_ReverseInputValid = ValidIconState.INVALID;
            l_bReverseInput = false;

            try
            {
                if (m_Node.m_NVReverseInput.m_sParamValue != String.Empty)
                {
                    // The stored encoding depends on the node. With SupportsRevInCommErrBools, "0"
                    // means off and "1" means on. Otherwise "1" means off and "2" means on. For
                    // example, "2" is on for the second kind of node but invalid for the first.
                    if (m_Node.SupportsRevInCommErrBools)
                    {
                        l_sDisabledBool = String.Format("0");
                        l_sEnabledBool = String.Format("1");
                    }
                    else
                    {
                        l_sDisabledBool = String.Format("1");
                        l_sEnabledBool = String.Format("2");
                    }

                    // Equals is an exact ordinal match, so "01" or " 1" matches neither encoding
                    // and falls to the INVALID branch.
                    if (m_Node.m_NVReverseInput.m_sParamValue.Equals(l_sDisabledBool) == true)
                    {
                        l_bReverseInput = false;
                        l_ReverseInputValid = ValidIconState.VALID;
                    }
                    else if (m_Node.m_NVReverseInput.m_sParamValue.Equals(l_sEnabledBool) == true)
                    {
                        l_bReverseInput = true;
                        l_ReverseInputValid = ValidIconState.VALID;
                    }
                    else
                    {
                        // Text that matches neither value reports false with INVALID, so the
                        // caller can tell it apart from a genuine off value, which is VALID.
                        l_bReverseInput = false;
                        l_ReverseInputValid = ValidIconState.INVALID;
                    }
                }
                else
                {
                    l_bReverseInput = false;
                    l_ReverseInputValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_bReverseInput = false;
                l_ReverseInputValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamReverseInput()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV CommErr.
        /// </summary>
        /// <param name="l_CommErrBeepValid">Contains the validity returned flag.</param>
        /// <param name="l_bCommErrBeep">Contains the boolean value of the CommErrBeep returned.</param>
        private void VerifyNVParamCommErr(ref ValidIconState l_CommErrBeepValid, ref Boolean l_bCommErrBeep)
        {
            String l_sDisabledBool = null;
            String l_sEnabledBool = null;
            Exception l_ExceptionObject = null;

            l_sDisabledBool = l_sEnabledBool = String.Empty;
            l_CommErrBeepValid = ValidIconState.INVALID;
            l_bCommErrBeep = false;

            try
            {
                if (m_Node.m_NVCommErrBeep.m_sParamValue != String.Empty)
                {
                    // Uses the same node-dependent encoding as Reverse Input: "0"/"1" when
                    // SupportsRevInCommErrBools is set, and "1"/"2" otherwise.
                    if (m_Node.SupportsRevInCommErrBools)
                    {
                        l_sDisabledBool = String.Format("0");
                        l_sEnabledBool = String.Format("1");
                    }
                    else
                    {
                        l_sDisabledBool = String.Format("1");
                        l_sEnabledBool = String.Format("2");
                    }

                    // Exact match against the off string. For example, on a node without the flag,
                    // "1" gives false with VALID.
                    if (m_Node.m_NVCommErrBeep.m_sParamValue.Equals(l_sDisabledBool) == true)
                    {
                        l_bCommErrBeep = false;
                        l_CommErrBeepValid = ValidIconState.VALID;
                    }
                    else if (m_Node.m_NVCommErrBeep.m_sParamValue.Equals(l_sEnabledBool) == true)
                    {
                        l_bCommErrBeep = true;
                        l_CommErrBeepValid = ValidIconState.VALID;
                    }
                    else
                    {
                        // Any other non-empty text gives false with INVALID.
                        l_bCommErrBeep = false;
                        l_CommErrBeepValid = ValidIconState.INVALID;
                    }
                }
                else
                {
                    l_bCommErrBeep = false;
                    l_CommErrBeepValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_bCommErrBeep = false;
                l_CommErrBeepValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamCommErr()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Marker/Tag Alert.
        /// </summary>
        /// <param name="l_MarkerTagAlertValid">Contains the validity returned flag.</param>
        /// <param name="l_bMarkerTagAlert">Contains the boolean value of the MarkerTagAlert returned.</param>
        private void VerifyNVParamMarkerTagAlert(ref ValidIconState l_MarkerTagAlertValid, ref Boolean l_bMarkerTagAlert)
        {
            Exception l_ExceptionObject = null;

            l_MarkerTagAlertValid = ValidIconState.INVALID;
            l_bMarkerTagAlert = false;

            try
            {
                if (m_Node.m_NVMarkerTagAlert.m_sParamValue != String.Empty)
                {
                    // Unlike Reverse Input and CommErr, this flag always uses "0" for off and "1"
                    // for on, whatever the node's capabilities.
                    if (m_Node.m_NVMarkerTagAlert.m_sParamValue.Equals(String.Format("0")) == true)
                    {
                        l_bMarkerTagAlert = false;
                        l_MarkerTagAlertValid = ValidIconState.VALID;
                    }
                    else
                    {
                        if (m_Node.m_NVMarkerTagAlert.m_sParamValue.Equals(String.Format("1")) == true)
                        {
                            l_bMarkerTagAlert = true;
                            l_MarkerTagAlertValid = ValidIconState.VALID;
                        }
                        else
                        {
                            // Values such as "2" or "true" are reported as false with INVALID.
                            l_bMarkerTagAlert = false;
                            l_MarkerTagAlertValid = ValidIconState.INVALID;
                        }
                    }
                }
                else
                {
                    l_bMarkerTagAlert = false;
                    l_MarkerTagAlertValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_bMarkerTagAlert = false;
                l_MarkerTagAlertValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamMarkerTagAlert()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Firmware.
        /// </summary>
        /// <param name="l_sFirmwareVersion">Contains the firmware string returned.</param>
        private void VerifyNVParamFirmwareVersion(ref String l_sFirmwareVersion)
        {
            Exception l_ExceptionObject = null;

            l_sFirmwareVersion = String.Empty;

            try
            {
                // Reads the node's FirmwareBuildDate rather than an NV parameter, and there is no
                // validity flag. An empty value is shown as "-".
                if (m_Node.FirmwareBuildDate != String.Empty)
                {
                    l_sFirmwareVersion = m_Node.FirmwareBuildDate;
                }
                else
                {
                    l_sFirmwareVersion = String.Format("-");
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                // On any exception the display falls back to the same "-" placeholder used for an
                // empty value.
                l_sFirmwareVersion = String.Format("-");
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamFirmwareVersion()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV CRC.
        /// </summary>
        /// <param name="l_sCRCValue">Contains the CRC string returned.</param>
        private void VerifyNVParamCRC(ref String l_sCRCValue)
        {
            Exception l_ExceptionObject = null;

            l_sCRCValue = String.Empty;

            try
            {
                if (m_Node.m_NVCRCValue.m_sParamValue != String.Empty)
                {
                    // The non-empty CRC text is formatted by Helper_ConvertCRCValue. Anything that
                    // helper throws is caught below and turned into "-".
                    l_sCRCValue = Helper_ConvertCRCValue(m_Node.m_NVCRCValue.m_sParamValue);
                }
                else
                {
                    l_sCRCValue = String.Format("-");
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_sCRCValue = String.Format("-");
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamCRC()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Script name.
        /// </summary>
        /// <param name="l_sScriptName">Contains the Script name string returned.</param>
        private void VerifyNVParamScriptName(ref String l_sScriptName)
        {
            Exception l_ExceptionObject = null;

            try
            {
                // The output is not reset before the try. Every branch, including the catch,
                // assigns it, so the caller's previous value is always replaced.
                if (m_Node.m_NVScriptName.m_sParamValue != String.Empty)
                {
                    l_sScriptName = m_Node.m_NVScriptName.m_sParamValue;
                }
                else
                {
                    l_sScriptName = String.Format("-");
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_sScriptName = String.Format("-");
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamScriptName()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV VIN.
        /// </summary>
        /// <param name="l_VINValid">Contains the validity returned flag.</param>
        /// <param name="l_sVIN">Contains the VIN string returned.</param>
        private void VerifyNVParamVIN(ref ValidIconState l_VINValid, ref String l_sVIN)
        {
            Exception l_ExceptionObject = null;

            l_VINValid = ValidIconState.INVALID;
            l_sVIN = String.Empty;

            try
            {
                // Each '}' is turned into a space, not removed. Text made only of '}' therefore
                // becomes spaces, is not empty, and is reported VALID. For example, "}}}" gives
                // three spaces with VALID.
                l_sVIN = m_Node.m_NVVin.m_sParamValue.Replace('}', ' ');

                // Only a truly empty result is shown as "None" with INVALID.
                if (l_sVIN == String.Empty)
                {
                    l_sVIN = String.Format("None");
                    l_VINValid = ValidIconState.INVALID;
                }
                else
                {
                    l_VINValid = ValidIconState.VALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                // The catch does not set the string, so the VIN output keeps the String.Empty from
                // the reset if the Replace call threw.
                l_VINValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamVIN()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Installation Type.
        /// </summary>
        /// <param name="l_InstallationTypeValid">Contains the validity returned flag.</param>
        /// <param name="l_iInstallationTypeIndex">Contains the integer value of the NV Installation Type returned.</param>
        private void VerifyNVParamInstallationType(ref ValidIconState l_InstallationTypeValid, ref Int16 l_iInstallationTypeIndex)
        {
            Exception l_ExceptionObject = null;

            l_InstallationTypeValid = ValidIconState.INVALID;
            l_iInstallationTypeIndex = 0;

            try
            {
                // The cleaned text must equal a combo box item exactly, and IndexOf returns -1
                // when none matches. Because '}' becomes a space rather than being removed, a
                // value with trailing '}' only matches an item with the same trailing spaces.
                l_iInstallationTypeIndex = (Int16)FrmNodeSettingsComboBoxInstallationTypeValue.Items.IndexOf(m_Node.m_NVInstallationType.m_sParamValue.Replace('}', ' '));

                // On no match the -1 index itself is returned to the caller along with INVALID, so
                // the caller must not use it as a selection without checking the flag.
                if (l_iInstallationTypeIndex == -1)
                {
                    l_InstallationTypeValid = ValidIconState.INVALID;
                }
                else
                {
                    l_InstallationTypeValid = ValidIconState.VALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                // The index keeps whatever was assigned before the exception, which is 0 when the
                // lookup itself threw.
                l_InstallationTypeValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamInstallationType()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Vehicle Type.
        /// </summary>
        /// <param name="l_VehicleTypeValid">Contains the validity returned flag.</param>
        /// <param name="l_iVehicleTypeIndex">Contains the integer value of the NV Vehicle Type returned.</param>
        private void VerifyNVParamVehicleType(ref ValidIconState l_VehicleTypeValid, ref Int16 l_iVehicleTypeIndex)
        {
            Exception l_ExceptionObject = null;

            l_VehicleTypeValid = ValidIconState.INVALID;
            l_iVehicleTypeIndex = 0;

            try
            {
                // Same exact-match lookup as the installation type, against the vehicle type combo
                // box items. A miss returns -1.
                l_iVehicleTypeIndex = (Int16)FrmNodeSettingsComboboxVehicletypeValue.Items.IndexOf(m_Node.m_NVVehicleType.m_sParamValue.Replace('}', ' '));

                if (l_iVehicleTypeIndex == -1)
                {
                    // The -1 index is passed back with INVALID, so the flag must be checked before
                    // the index is used.
                    l_VehicleTypeValid = ValidIconState.INVALID;
                }
                else
                {
                    l_VehicleTypeValid = ValidIconState.VALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_VehicleTypeValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamVehicleType()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Service Notes.
        /// </summary>
        /// <param name="l_ServiceNotesValid">Contains the validity returned flag.</param>
        /// <param name="l_sServiceNotes">Contains the Service Notes string returned.</param>
        private void VerifyNVParamServiceNotes(ref ValidIconState l_ServiceNotesValid, ref String l_sServiceNotes)
        {
            Exception l_ExceptionObject = null;

            l_ServiceNotesValid = ValidIconState.INVALID;
            l_sServiceNotes = String.Empty;

            try
            {
                // Same '}' to space replacement as the VIN. A value made only of '}' becomes
                // spaces and is reported VALID.
                l_sServiceNotes = m_Node.m_NVServiceNotes.m_sParamValue.Replace('}', ' ');

                if (l_sServiceNotes == String.Empty)
                {
                    // An empty result is shown as "None" with INVALID. The catch below leaves the
                    // output as String.Empty instead.
                    l_sServiceNotes = String.Format("None");
                    l_ServiceNotesValid = ValidIconState.INVALID;
                }
                else
                {
                    l_ServiceNotesValid = ValidIconState.VALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_ServiceNotesValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamServiceNotes()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Scan Hold-off.
        /// </summary>
        /// <param name="l_ScanHoldoffValid">Contains the validity returned flag.</param>
        /// <param name="l_iScanHoldoffIndex">Contains the integer value of the NV Scan Hold-off returned.</param>
        private void VerifyNVParamScanHoldOff(ref ValidIconState l_ScanHoldoffValid, ref Int16 l_iScanHoldoffIndex)
        {
            Int16 l_i50MSValue = 0;
            Int16 l_i100MSValue = 0;
            Int16 l_i200MSValue = 0;
            Int16 l_i300MSValue = 0;
            Int16 l_iHoldoff = 0;
            Exception l_ExceptionObject = null;

            l_ScanHoldoffValid = ValidIconState.INVALID;
            l_iScanHoldoffIndex = 0;

            l_iHoldoff = 0;
            // All the comparison values start at 0 and are set by the node check below.
            l_i300MSValue = l_i200MSValue = l_i100MSValue = l_i50MSValue = l_iHoldoff;

            try
            {
                // Indexed nodes store the hold-off as 0 to 3. Other nodes store one of 185, 415,
                // 875 or 1220, which map to indices 0 to 3 in that order.
                if (m_Node.SupportsIndexedScanHoldoff)
                {
                    l_i50MSValue = 0;
                    l_i100MSValue = 1;
                    l_i200MSValue = 2;
                    l_i300MSValue = 3;
                }
                else
                {
                    l_i50MSValue = 185;
                    l_i100MSValue = 415;
                    l_i200MSValue = 875;
                    l_i300MSValue = 1220;
                }

                // An empty value gives the default index 1 with INVALID, without throwing or
                // logging.
                if (m_Node.m_NVScanHoldoff.m_sParamValue == String.Empty)
                {
                    l_iScanHoldoffIndex = 1;
                    l_ScanHoldoffValid = ValidIconState.INVALID;
                }
                else
                {
                    // For example, on a non-indexed node "875" parses and matches the third value,
                    // giving index 2 with VALID. Unparsable text throws into the catch.
                    l_iHoldoff = Convert.ToInt16(m_Node.m_NVScanHoldoff.m_sParamValue);

                    if (l_iHoldoff == l_i50MSValue)
                    {
                        l_iScanHoldoffIndex = 0;
                        l_ScanHoldoffValid = ValidIconState.VALID;
                    }
                    else if (l_iHoldoff == l_i100MSValue)
                    {
                        l_iScanHoldoffIndex = 1;
                        l_ScanHoldoffValid = ValidIconState.VALID;
                    }
                    else if (l_iHoldoff == l_i200MSValue)
                    {
                        l_iScanHoldoffIndex = 2;
                        l_ScanHoldoffValid = ValidIconState.VALID;
                    }
                    else if (l_iHoldoff == l_i300MSValue)
                    {
                        l_iScanHoldoffIndex = 3;
                        l_ScanHoldoffValid = ValidIconState.VALID;
                    }
                    else
                    {
                        // Any parsed number that matches none of the four values is thrown, so it
                        // shares the catch fallback: index 1, INVALID and a logged message. For
                        // example, "2" stored on a non-indexed node ends here.
                        throw new Exception(String.Format("Scan hold-off is an invalid value!"));
                    }
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                // The fallback index 1 is the same one used for an empty value.
                l_iScanHoldoffIndex = 1;
                l_ScanHoldoffValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamScanHoldOff()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Multiplex Lines.
        /// </summary>
        /// <param name="l_MultiplexLinesValid">Contains the validity returned flag.</param>
        /// <param name="l_iMultiplexLines">Contains the integer value of the NV Multiplex Lines returned.</param>
        private void VerifyNVParamMultiplexLines(ref ValidIconState l_MultiplexLinesValid, ref Int16 l_iMultiplexLines)
        {
            Exception l_ExceptionObject = null;

            l_MultiplexLinesValid = ValidIconState.INVALID;
            // The count starts at 1 because 0 lines is never accepted below.
            l_iMultiplexLines = 1;

            try
            {
                if (m_Node.m_NVMultiplexLines.m_sParamValue == String.Empty)
                {
                    l_iMultiplexLines = 1;
                    l_MultiplexLinesValid = ValidIconState.INVALID;
                }
                else
                {
                    // The text is parsed as unsigned, so "-1" throws OverflowException. A value
                    // above 32767 either overflows or comes out negative after the cast to Int16.
                    // Either way it ends in the catch, because a negative result fails the range
                    // test below.
                    l_iMultiplexLines = (Int16)Convert.ToUInt16(m_Node.m_NVMultiplexLines.m_sParamValue);
                    // VALID is set before the range check and is overwritten in the catch when the
                    // range test throws.
                    l_MultiplexLinesValid = ValidIconState.VALID;

                    // Quad antenna nodes accept 1 to 4 lines and other nodes accept 1 to 8, with
                    // both bounds inclusive. For example, "6" is valid on a regular node and
                    // rejected on a quad node.
                    if (m_Node.SupportsAIQuadNodeAntennas)
                    {
                        if ((l_iMultiplexLines < 1) || (l_iMultiplexLines > 4))
                        {
                            throw new Exception(String.Format("Value is outside the acceptable range!"));
                        }
                    }
                    else
                    {
                        if ((l_iMultiplexLines < 1) || (l_iMultiplexLines > 8))
                        {
                            throw new Exception(String.Format("Value is outside the acceptable range!"));
                        }
                    }
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;

                // The catch fallback depends on the node: 4 for quad antenna nodes and 1
                // otherwise. An empty value, handled above, gives 1 for every node.
                if (m_Node.SupportsAIQuadNodeAntennas)
                {
                    l_iMultiplexLines = 4;
                }
                else
                {
                    l_iMultiplexLines = 1;
                }

                l_MultiplexLinesValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamMultiplexLines()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Startup Mode.
        /// </summary>
        /// <param name="l_StartupModeValid">Contains the validity returned flag.</param>
        /// <param name="l_bStartupMode">Contains the boolean value of the Startup Mode returned.</param>
        private void VerifyNVParamStartupMode(ref ValidIconState l_StartupModeValid, ref Boolean l_bStartupMode)
        {
            Exception l_ExceptionObject = null;

            l_StartupModeValid = ValidIconState.INVALID;
            l_bStartupMode = false;

            try
            {
                if (m_Node.m_NVStartupMode.m_sParamValue != String.Empty)
                {
                    // Fixed encoding, as with Marker/Tag Alert: "0" means off and "1" means on.
                    // Any other non-empty text is false with INVALID.
                    if (m_Node.m_NVStartupMode.m_sParamValue.Equals(String.Format("0")) == true)
                    {
                        l_bStartupMode = false;
                        l_StartupModeValid = ValidIconState.VALID;
                    }
                    else
                    {
                        if (m_Node.m_NVStartupMode.m_sParamValue.Equals(String.Format("1")) == true)
                        {
                            l_bStartupMode = true;
                            l_StartupModeValid = ValidIconState.VALID;
                        }
                        else
                        {
                            l_bStartupMode = false;
                            l_StartupModeValid = ValidIconState.INVALID;
                        }
                    }
                }
                else
                {
                    l_bStartupMode = false;
                    l_StartupModeValid = ValidIconState.INVALID;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_bStartupMode = false;
                l_StartupModeValid = ValidIconState.INVALID;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamStartupMode()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        /// <summary>
        /// Verify NV Operating Frequency.
        /// </summary>
        /// <param name="l_StartFreqValid">Contains the validity returned flag for the start frequency.</param>
        /// <param name="l_iStartFreqIndex">Contains the integer value of the NV Operating Frequency returned for the start frequency.</param>
        /// <param name="l_StopFreqValid">Contains the validity returned flag for the stop frequency.</param>
        /// <param name="l_iStopFreqIndex">Contains the integer value of the NV Operating Frequency returned for the stop frequency.</param>
        /// <param name="l_CurrentFreqValid">Contains the validity returned flag for the current frequency.</param>
        /// <param name="l_iCurrentFreqIndex">Contains the integer value of the NV Operating Frequency returned for the current frequency.</param>
        private void VerifyNVParamOperatingFrequency(ref ValidIconState l_StartFreqValid, ref Int16 l_iStartFreqIndex,
            ref ValidIconState l_StopFreqValid, ref Int16 l_iStopFreqIndex, ref ValidIconState l_CurrentFreqValid,
            ref Int16 l_iCurrentFreqIndex)
        {
            Boolean l_bError = true;
            Exception l_ExceptionObject = null;

            // Starts from no error. Any failed rule below, or any exception, sets the flag that
            // triggers the reset after the try.
            l_bError = false;

            try
            {
                // The incoming start, stop and current flags and indices are both inputs and
                // outputs. All three must already be VALID, or the whole set is reset.
                if ((l_StartFreqValid == ValidIconState.VALID) && (l_StopFreqValid == ValidIconState.VALID) && (l_CurrentFreqValid == ValidIconState.VALID))
                {
                    // The start index must be strictly below the stop index. For example, start 5
                    // and stop 5 is an error.
                    if (l_iStartFreqIndex >= l_iStopFreqIndex)
                    {
                        l_bError = true;
                    }
                    else if ((l_iCurrentFreqIndex < l_iStartFreqIndex) || (l_iCurrentFreqIndex > l_iStopFreqIndex))
                    {
                        l_bError = true;
                    }
                    else if (((l_iStopFreqIndex - l_iStartFreqIndex) < m_iMinChanBndwSpacing) && (m_bLockRange == false))
                    {
                        l_bError = true;
                    }
                }
                else
                {
                    l_bError = true;
                }
            }
            catch (Exception l_Exception)
            {
                l_ExceptionObject = l_Exception;
                l_bError = true;
                FrmMessageWindow.WriteLine(l_ExceptionObject.Message, String.Format("VerifyNVParamOperatingFrequencies()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // The reset sits outside the try, so it runs both for broken rules and for caught
            // exceptions. All three values are marked INVALID together, even when only one of them
            // was wrong.
            if (l_bError)
            {
                l_iStartFreqIndex = (Int16)FrmNodeSettingsTrackBarStartFrequency.Minimum;
                l_StartFreqValid = ValidIconState.INVALID;
                // The stop index is reset from the start track bar's Maximum and the current index
                // from the current track bar's Minimum. This gives the widest start to stop span
                // those bars allow.
                l_iStopFreqIndex = (Int16)FrmNodeSettingsTrackBarStartFrequency.Maximum;
                l_StopFreqValid = ValidIconState.INVALID;
                l_iCurrentFreqIndex = (Int16)FrmNodeSettingsTrackBarCurrentFrequency.Minimum;
                l_CurrentFreqValid = ValidIconState.INVALID;
            }
        }

        #endregion
    }
}
