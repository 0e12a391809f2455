/*
 * Copies the node settings dialog's control state into the pending value (m_sNewParamValue) of
 * each parameter on m_Node, and keeps the track bar value labels in step as the bars move. Most
 * UpdateNVParam methods check the ValidationStatus of their indicator control, turn the control
 * state into a string when it is valid, and otherwise copy the current m_sParamValue so the
 * pending value matches what the node already holds. An exception inside any of them is logged to
 * FrmMessageWindow and also falls back to the current value. The power level, modulation depth and
 * frequency methods index the m_sM10 lookup tables with track bar positions. The diagnostic unit
 * ID and network key methods also return an error flag to the caller.
 */
using System;
using System.Windows.Forms;


namespace RenviLio
{
    public partial class FrmNodeSettings : System.Windows.Forms.Form
    {
        #region Parameter Gets/Sets

        /// <summary>
        /// Sets the pending comm error beep value from the Enable/Disable radio pair. The encoding
        /// depends on the node: with SupportsRevInCommErrBools, disable is "0" and enable is "1";
        /// without it both codes move up by one, so disable is "1" and enable is "2". For example,
        /// a node without the flag and Enable checked stores "2".
        /// </summary>
        private void UpdateNVParamCommErr()
        {
            // These hold the disabled and enabled codes chosen below, so the radio button checks
            // that follow do not need to know which encoding the node uses.
            String l_sNewValueBefore = null;
            String l_sNewValueAfter = null;

            l_sNewValueBefore = string.Empty;
            l_sNewValueAfter = string.Empty;

            try
            {
                // The radio state is used only when the indicator reports valid input; otherwise
                // the else branch keeps the current value.
                if (FrmNodeSettingsPicBoxCommErrorBeepInputValid.ValidationStatus)
                {
                    //
                    // Determine the newly selected value
                    if (m_Node.SupportsRevInCommErrBools)
                    {
                        // Encoding for nodes with SupportsRevInCommErrBools: "0" when disabled,
                        // "1" when enabled.
                        l_sNewValueBefore = string.Format("{0}", "0");
                        l_sNewValueAfter = string.Format("{0}", "1");
                    }
                    else
                    {
                        // Encoding for all other nodes, one higher than above: "1" when disabled,
                        // "2" when enabled.
                        l_sNewValueBefore = string.Format("{0}", "1");
                        l_sNewValueAfter = string.Format("{0}", "2");
                    }

                    // Update the new parameter value
                    if ((FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked) &&
                        (FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked == false))
                    {
                        // Only Enable checked, so the enabled code is stored.
                        m_Node.m_NVCommErrBeep.m_sNewParamValue = l_sNewValueAfter;
                    }
                    else if ((FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked == false) &&
                            (FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked))
                    {
                        // Only Disable checked, so the disabled code is stored. If both or neither
                        // are checked, the next branch keeps the current value.
                        m_Node.m_NVCommErrBeep.m_sNewParamValue = l_sNewValueBefore;
                    }
                    else
                    {
                        // Should never happen, assign current value
                        m_Node.m_NVCommErrBeep.m_sNewParamValue = m_Node.m_NVCommErrBeep.m_sParamValue;
                    }
                }
                else
                {
                    // Invalid input leaves the pending value equal to the current one.
                    m_Node.m_NVCommErrBeep.m_sNewParamValue = m_Node.m_NVCommErrBeep.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // On any exception the pending value is reset to the current one before logging,
                // so no partial result is left behind.
                m_Node.m_NVCommErrBeep.m_sNewParamValue = m_Node.m_NVCommErrBeep.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamCommErr()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Sets the pending marker tag alert value from its radio pair: enable gives "1" and
        /// disable gives "0". Unlike the comm error beep, this encoding is the same for every node.
        /// </summary>
        private void UpdateNVParamMarkerTagAlert()
        {

            try
            {
                // Radio state is read only when the indicator reports valid input.
                if (FrmNodeSettingsPicBoxMarkerTagAlertInputValid.ValidationStatus)
                {
                    //
                    // Determine the newly selected value
                    if ((FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked) &&
                        (FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked == false))
                    {
                        // Enable alone checked stores "1".
                        m_Node.m_NVMarkerTagAlert.m_sNewParamValue = string.Format("1");
                    }
                    else if ((FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked == false) &&
                            (FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked))
                    {
                        // Disable alone checked stores "0"; both or neither checked keeps the
                        // current value.
                        m_Node.m_NVMarkerTagAlert.m_sNewParamValue = string.Format("0");
                    }
                    else
                    {
                        // Should never happen
                        m_Node.m_NVMarkerTagAlert.m_sNewParamValue = m_Node.m_NVMarkerTagAlert.m_sParamValue;
                    }
                }
                else
                {
                    // Invalid input keeps the current value as the pending one.
                    m_Node.m_NVMarkerTagAlert.m_sNewParamValue = m_Node.m_NVMarkerTagAlert.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged with this method's name.
                m_Node.m_NVMarkerTagAlert.m_sNewParamValue = m_Node.m_NVMarkerTagAlert.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamMarkerTagAlert()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Firmware version cannot be edited here, so the pending value is always the current one.
        /// </summary>
        private void UpdateNVParamVersion()
        {
            // No updates, read-only
            m_Node.m_NVFirmwareVersion.m_sNewParamValue = m_Node.m_NVFirmwareVersion.m_sParamValue;
        }

        /// <summary>
        /// The CRC value cannot be edited here either; the pending value mirrors the current one.
        /// </summary>
        private void UpdateNVParamCRC()
        {
            // No updates, read-only
            m_Node.m_NVCRCValue.m_sNewParamValue = m_Node.m_NVCRCValue.m_sParamValue;
        }

        /// <summary>
        /// Stores the VIN text box contents as the pending value, with every space replaced by '}'.
        /// Empty text is stored as "None". For example, "AB 12" becomes "AB}12". The replacement
        /// runs before the length check, so text made only of spaces is not empty: "  " is stored
        /// as "}}".
        /// </summary>
        private void UpdateNVParamVIN()
        {
            // Working copy of the entered text; it is reassigned after the space replacement.
            String l_sValue = null;

            l_sValue = string.Empty;

            try
            {
                // Text is taken only when the VIN indicator reports valid input.
                if (FrmNodeSettingsPicBoxVINValid.ValidationStatus)
                {
                    l_sValue = FrmNodeSettingsTextBoxVINValue.Text;
                    // Replace swaps every space, not only the first, so "A B C" becomes "A}B}C".
                    l_sValue = l_sValue.Replace(' ', '}');

                    // An empty entry is stored as the literal "None" rather than as an empty
                    // string.
                    if (l_sValue.Length > 0)
                    {
                        m_Node.m_NVVin.m_sNewParamValue = l_sValue;
                    }
                    else
                    {
                        m_Node.m_NVVin.m_sNewParamValue = string.Format("None");
                    }
                }
                else
                {
                    // Invalid input keeps the current VIN.
                    m_Node.m_NVVin.m_sNewParamValue = m_Node.m_NVVin.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Should never happen
                m_Node.m_NVVin.m_sNewParamValue = m_Node.m_NVVin.m_sParamValue;
                // Reverts to the current VIN and logs the exception under this method's name.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamVIN()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same steps as the VIN update, but it reads the installation type combo box text. Spaces
        /// become '}', and empty text becomes "None".
        /// </summary>
        private void UpdateNVParamInstallationType()
        {
            String l_sValue = null;

            l_sValue = string.Empty;

            try
            {
                if (FrmNodeSettingsPicBoxInstallationTypeValid.ValidationStatus)
                {
                    // Uses the combo box Text, not SelectedIndex, so typed entries are taken as
                    // well as listed items.
                    l_sValue = FrmNodeSettingsComboBoxInstallationTypeValue.Text;
                    // For example, an entry of "Two Word" is stored as "Two}Word".
                    l_sValue = l_sValue.Replace(' ', '}');

                    if (l_sValue.Length > 0)
                    {
                        m_Node.m_NVInstallationType.m_sNewParamValue = l_sValue;
                    }
                    else
                    {
                        // No installation type entered, so "None" is stored.
                        m_Node.m_NVInstallationType.m_sNewParamValue = string.Format("None");
                    }
                }
                else
                {
                    // Invalid input keeps the current installation type.
                    m_Node.m_NVInstallationType.m_sNewParamValue = m_Node.m_NVInstallationType.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Should never happen
                m_Node.m_NVInstallationType.m_sNewParamValue = m_Node.m_NVInstallationType.m_sParamValue;
                // Exceptions revert to the current value and are logged.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamInstallationType()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same steps again for the vehicle type combo box: spaces become '}', and empty text
        /// becomes "None".
        /// </summary>
        private void UpdateNVParamVehicleType()
        {
            String l_sValue = null;

            l_sValue = string.Empty;

            try
            {
                if (FrmNodeSettingsPicBoxVehicleTypeValid.ValidationStatus)
                {
                    // Reads Text, so the stored value is whatever the combo box shows, whether
                    // picked from the list or typed.
                    l_sValue = FrmNodeSettingsComboboxVehicletypeValue.Text;
                    // Every space is replaced with '}' before storing.
                    l_sValue = l_sValue.Replace(' ', '}');

                    if (l_sValue.Length > 0)
                    {
                        m_Node.m_NVVehicleType.m_sNewParamValue = l_sValue;
                    }
                    else
                    {
                        // Empty vehicle type is stored as "None".
                        m_Node.m_NVVehicleType.m_sNewParamValue = string.Format("None");
                    }
                }
                else
                {
                    // Invalid input keeps the current vehicle type.
                    m_Node.m_NVVehicleType.m_sNewParamValue = m_Node.m_NVVehicleType.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Should never happen
                m_Node.m_NVVehicleType.m_sNewParamValue = m_Node.m_NVVehicleType.m_sParamValue;
                // Exceptions revert to the current value and are logged.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamVehicleType()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same steps for the service notes text box: spaces become '}', and empty text becomes
        /// "None".
        /// </summary>
        private void UpdateNVParamServiceNotes()
        {
            String l_sValue = null;

            l_sValue = string.Empty;

            try
            {
                if (FrmNodeSettingsPicBoxServiceNotesValid.ValidationStatus)
                {
                    // The whole text box contents are taken, with no length limit applied here.
                    l_sValue = FrmNodeSettingsTextBoxServiceNotesValue.Text;
                    // For example, "check pump" is stored as "check}pump".
                    l_sValue = l_sValue.Replace(' ', '}');

                    if (l_sValue.Length > 0)
                    {
                        m_Node.m_NVServiceNotes.m_sNewParamValue = l_sValue;
                    }
                    else
                    {
                        // Empty notes are stored as "None".
                        m_Node.m_NVServiceNotes.m_sNewParamValue = string.Format("None");
                    }
                }
                else
                {
                    // Invalid input keeps the current notes.
                    m_Node.m_NVServiceNotes.m_sNewParamValue = m_Node.m_NVServiceNotes.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Should never happen
                m_Node.m_NVServiceNotes.m_sNewParamValue = m_Node.m_NVServiceNotes.m_sParamValue;
                // Exceptions revert to the current value and are logged.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamServiceNotes()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Maps the scan holdoff drop-down index (0 to 3) to the stored value. Nodes with
        /// SupportsIndexedScanHoldoff store the index itself, "0" to "3". Other nodes store one of
        /// 185, 415, 875 or 1220, in that order. For example, index 2 on a node without the flag
        /// stores "875". Any other index stores "1220", whatever the node type.
        /// </summary>
        private void UpdateNVParamScanHoldoff()
        {
            Int32 l_nDropDownBoxIndex;
            // One value for each of the four drop-down positions. They are filled per node type
            // below.
            Int16 lnHoldoffAmount0, lnHoldoffAmount1, lnHoldoffAmount2, lnHoldoffAmount3;

            // Starting values only; both branches below overwrite all four before they are read.
            lnHoldoffAmount0 = 0;
            lnHoldoffAmount1 = 0;
            lnHoldoffAmount2 = 0;
            lnHoldoffAmount3 = 0;

            try
            {
                if (FrmNodeSettingsPicBoxScanHoldoffValid.ValidationStatus)
                {
                    // With indexed holdoff the node receives the position, not an amount.
                    if (m_Node.SupportsIndexedScanHoldoff)
                    {
                        lnHoldoffAmount0 = 0;
                        lnHoldoffAmount1 = 1;
                        lnHoldoffAmount2 = 2;
                        lnHoldoffAmount3 = 3;
                    }
                    else
                    {
                        // Fixed amounts for nodes without indexed holdoff. Position 0 maps to 185
                        // and position 3 to 1220.
                        lnHoldoffAmount0 = 185;
                        lnHoldoffAmount1 = 415;
                        lnHoldoffAmount2 = 875;
                        lnHoldoffAmount3 = 1220;
                    }

                    // SelectedIndex is -1 when nothing is selected. That index, and any index
                    // above 3, reaches the final else branch, which stores "1220".
                    l_nDropDownBoxIndex = FrmNodeSettingsComboBoxScanHoldoff.SelectedIndex;

                    // Position 0 stores the first amount: "0" for indexed nodes, "185" for others.
                    if (l_nDropDownBoxIndex == 0)
                    {
                        m_Node.m_NVScanHoldoff.m_sNewParamValue = string.Format("{0}", lnHoldoffAmount0);
                    }
                    else if (l_nDropDownBoxIndex == 1)
                    {
                        // Position 1 stores "1" or "415".
                        m_Node.m_NVScanHoldoff.m_sNewParamValue = string.Format("{0}", lnHoldoffAmount1);
                    }
                    else if (l_nDropDownBoxIndex == 2)
                    {
                        // Position 2 stores "2" or "875".
                        m_Node.m_NVScanHoldoff.m_sNewParamValue = string.Format("{0}", lnHoldoffAmount2);
                    }
                    else if (l_nDropDownBoxIndex == 3)
                    {
                        // Position 3 stores "3" or "1220".
                        m_Node.m_NVScanHoldoff.m_sNewParamValue = string.Format("{0}", lnHoldoffAmount3);
                    }
                    else
                    {
                        // Should never happen
                        m_Node.m_NVScanHoldoff.m_sNewParamValue = string.Format("{0}", 1220);
                    }
                }
                else
                {
                    // Invalid input keeps the current holdoff.
                    m_Node.m_NVScanHoldoff.m_sNewParamValue = m_Node.m_NVScanHoldoff.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVScanHoldoff.m_sNewParamValue = m_Node.m_NVScanHoldoff.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamScanHoldoff()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Stores the multiplex line count from the numeric up/down control as a string.
        /// </summary>
        private void UpdateNVParamMultiplexLines()
        {

            try
            {
                if (FrmNodeSettingsPicBoxMultiplexLinesValid.ValidationStatus)
                {
                    // Value is a Decimal, and its range is limited by the control's own Minimum
                    // and Maximum.
                    Decimal ldNumMuxLines = FrmNodeSettingsNumericUpDownMultiplexLines.Value;
                    // Convert.ToString on a Decimal uses the current culture. A whole number such
                    // as 4 gives "4", but a fractional value would use the culture's decimal
                    // separator.
                    m_Node.m_NVMultiplexLines.m_sNewParamValue = System.Convert.ToString(ldNumMuxLines);
                }
                else
                {
                    // Invalid input keeps the current line count.
                    m_Node.m_NVMultiplexLines.m_sNewParamValue = m_Node.m_NVMultiplexLines.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVMultiplexLines.m_sNewParamValue = m_Node.m_NVMultiplexLines.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamMultiplexLines()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Stores the startup mode from its radio pair: Scanning gives "1" and Diagnostic gives
        /// "0".
        /// </summary>
        private void UpdateNVParamStartupMode()
        {

            try
            {
                // Radio state is read only when the indicator reports valid input.
                if (FrmNodeSettingsPicBoxStartupModeValid.ValidationStatus)
                {
                    //
                    // Determine the newly selected value
                    if ((FrmNodeSettingsRadioButtonStartupModeScanning.Checked) &&
                        (FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked == false))
                    {
                        // Scanning alone checked stores "1".
                        m_Node.m_NVStartupMode.m_sNewParamValue = string.Format("1");
                    }
                    else if ((FrmNodeSettingsRadioButtonStartupModeScanning.Checked == false) &&
                            (FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked))
                    {
                        // Diagnostic alone checked stores "0"; both or neither checked keeps the
                        // current value.
                        m_Node.m_NVStartupMode.m_sNewParamValue = string.Format("0");
                    }
                    else
                    {
                        // Should never happen
                        m_Node.m_NVStartupMode.m_sNewParamValue = m_Node.m_NVStartupMode.m_sParamValue;
                    }
                }
                else
                {
                    // Invalid input keeps the current startup mode.
                    m_Node.m_NVStartupMode.m_sNewParamValue = m_Node.m_NVStartupMode.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVStartupMode.m_sNewParamValue = m_Node.m_NVStartupMode.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamStartupMode()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Builds the pending power level by joining hex strings taken from
        /// m_sM10PowerLevelValuesHex, one per port, with port zero first. The port count follows
        /// the node's capabilities: four for SupportsAIQuadNodeAntennas, two for either dual flag,
        /// and one otherwise. The quad test comes first, so a node that sets both quad and dual
        /// flags gets four ports. Every port in use must be valid, or the whole value reverts to
        /// the current one.
        /// </summary>
        private void UpdateNVParamPowerLevel()
        {
            // Collects both invalid input and exceptions, so the single revert after the try block
            // handles every failure path.
            Boolean l_bParamError;

            l_bParamError = false;

            try
            {
                // Quad antenna nodes need all four port indicators valid.
                if (m_Node.SupportsAIQuadNodeAntennas)
                {
                    if ((FrmNodeSettingsPicBoxPowerLevelPortZeroValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxPowerLevelPortOneValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxPowerLevelPortTwoValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxPowerLevelPortThreeValid.ValidationStatus))
                    {
                        // Each track bar position indexes the same hex table. The strings are
                        // joined with no separator, so the order here sets which port's bytes come
                        // first. A position outside the table throws, and the catch block reverts.
                        m_Node.m_NVPowerLevel.m_sNewParamValue =
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortZero.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortOne.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortTwo.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortThree.Value];
                    }
                    else
                    {
                        // One invalid port is enough to reject all four.
                        l_bParamError = true;
                    }
                }
                else if ((m_Node.SupportsDualNodeAntennas) ||
                         (m_Node.SupportsAIDualNodeAntennas))
                {
                    // Dual antenna nodes, plain or AI, use only ports zero and one.
                    if ((FrmNodeSettingsPicBoxPowerLevelPortZeroValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxPowerLevelPortOneValid.ValidationStatus))
                    {
                        // Two table entries joined, port zero first.
                        m_Node.m_NVPowerLevel.m_sNewParamValue =
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortZero.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortOne.Value];
                    }
                    else
                    {
                        // Either port invalid rejects both.
                        l_bParamError = true;
                    }
                }
                else
                {
                    // Single antenna nodes use only port zero.
                    if (FrmNodeSettingsPicBoxPowerLevelPortZeroValid.ValidationStatus)
                    {
                        // A single table entry, stored unchanged.
                        m_Node.m_NVPowerLevel.m_sNewParamValue =
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarPowerLevelPortZero.Value];
                    }
                    else
                    {
                        // Invalid port zero input sets the error flag.
                        l_bParamError = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Should never happen
                l_bParamError = true;
                // The flag is set before logging so the revert below still runs.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamPowerLevel()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // Runs after the try/catch, so it also covers the exception path.
            if(l_bParamError)
            {
                // On any error the pending value is the current one, and partial assignments are
                // never kept.
                m_Node.m_NVPowerLevel.m_sNewParamValue = m_Node.m_NVPowerLevel.m_sParamValue;
            }
        }

        /// <summary>
        /// Stores the modulation depth hex string that the track bar position selects in
        /// m_sM10ModulationDepthValuesHex.
        /// </summary>
        private void UpdateNVParamModulationDepth()
        {

            try
            {
                if (FrmNodeSettingsPicBoxModulationDepthValid.ValidationStatus)
                {
                    // A track bar Value outside the table bounds throws, and the catch block
                    // reverts.
                    m_Node.m_NVModDepth.m_sNewParamValue =
                            m_sM10ModulationDepthValuesHex[FrmNodeSettingsTrackbarModulationDepth.Value];
                }
                else
                {
                    // Invalid input keeps the current modulation depth.
                    m_Node.m_NVModDepth.m_sNewParamValue = m_Node.m_NVModDepth.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVModDepth.m_sNewParamValue = m_Node.m_NVModDepth.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamModulationDepth()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Looks up the decimal frequency string for the start frequency track bar in
        /// m_sM10FrequencyValuesDecimal, passes it to Helper_ConvertMHzDecStringToHzHexString and
        /// stores the result. The same table feeds the MHz labels updated by the event handlers
        /// below.
        /// </summary>
        private void UpdateNVParamStartFrequency()
        {

            try
            {
                if (FrmNodeSettingsPicBoxStartFrequencyValid.ValidationStatus)
                {
                    // Any exception, whether from the table lookup or from the conversion helper,
                    // is caught and reverts.
                    m_Node.m_NVStartFreq.m_sNewParamValue =
                        Helper_ConvertMHzDecStringToHzHexString(m_sM10FrequencyValuesDecimal[FrmNodeSettingsTrackBarStartFrequency.Value]);
                }
                else
                {
                    // Invalid input keeps the current start frequency.
                    m_Node.m_NVStartFreq.m_sNewParamValue = m_Node.m_NVStartFreq.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVStartFreq.m_sNewParamValue = m_Node.m_NVStartFreq.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamStartFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same lookup and conversion as the start frequency, using the stop frequency track bar
        /// and m_NVStopFreq.
        /// </summary>
        private void UpdateNVParamStopFrequency()
        {

            try
            {
                if (FrmNodeSettingsPicBoxStopFrequencyValid.ValidationStatus)
                {
                    // The table index is the stop track bar position.
                    m_Node.m_NVStopFreq.m_sNewParamValue =
                        Helper_ConvertMHzDecStringToHzHexString(m_sM10FrequencyValuesDecimal[FrmNodeSettingsTrackBarStopFrequency.Value]);
                }
                else
                {
                    // Invalid input keeps the current stop frequency.
                    m_Node.m_NVStopFreq.m_sNewParamValue = m_Node.m_NVStopFreq.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVStopFreq.m_sNewParamValue = m_Node.m_NVStopFreq.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamStopFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same lookup and conversion for the current frequency track bar. The result is written to
        /// m_NVCenterFreq.
        /// </summary>
        private void UpdateNVParamCurrentFrequency()
        {

            try
            {
                if (FrmNodeSettingsPicBoxCurrentFrequencyValid.ValidationStatus)
                {
                    // The stored value is the converted string, while the label shows the plain
                    // decimal entry for the same index.
                    m_Node.m_NVCenterFreq.m_sNewParamValue =
                        Helper_ConvertMHzDecStringToHzHexString(m_sM10FrequencyValuesDecimal[FrmNodeSettingsTrackBarCurrentFrequency.Value]);
                }
                else
                {
                    // Invalid input keeps the current center frequency.
                    m_Node.m_NVCenterFreq.m_sNewParamValue = m_Node.m_NVCenterFreq.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVCenterFreq.m_sNewParamValue = m_Node.m_NVCenterFreq.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamCurrentFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same steps as UpdateNVParamPowerLevel, but it reads the diagnostic port track bars and
        /// indicators and writes m_NVDiagnosticPowerLevel. It shares the same
        /// m_sM10PowerLevelValuesHex table, so one table change affects both parameters.
        /// </summary>
        private void UpdateNVParamDiagnosticPowerLevel()
        {
            // As in the power level update, one flag covers invalid input and exceptions for the
            // single revert at the end.
            Boolean l_bParamError;

            l_bParamError = false;

            try
            {
                // Quad is tested first, so quad nodes always use four diagnostic ports.
                if (m_Node.SupportsAIQuadNodeAntennas)
                {
                    if ((FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.ValidationStatus))
                    {
                        // Four entries joined in port order, zero to three.
                        m_Node.m_NVDiagnosticPowerLevel.m_sNewParamValue =
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Value];
                    }
                    else
                    {
                        // One invalid diagnostic port rejects the whole value.
                        l_bParamError = true;
                    }
                }
                else if ((m_Node.SupportsDualNodeAntennas) ||
                         (m_Node.SupportsAIDualNodeAntennas))
                {
                    // Dual and AI dual nodes use ports zero and one.
                    if ((FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.ValidationStatus) &&
                        (FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.ValidationStatus))
                    {
                        // Port zero's entry comes first in the joined string.
                        m_Node.m_NVDiagnosticPowerLevel.m_sNewParamValue =
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Value] +
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Value];
                    }
                    else
                    {
                        // Either port invalid rejects both.
                        l_bParamError = true;
                    }
                }
                else
                {
                    // Single antenna nodes use port zero only.
                    if (FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.ValidationStatus)
                    {
                        // The one table entry is stored unchanged.
                        m_Node.m_NVDiagnosticPowerLevel.m_sNewParamValue =
                            m_sM10PowerLevelValuesHex[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Value];
                    }
                    else
                    {
                        // Invalid port zero input sets the error flag.
                        l_bParamError = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Should never happen
                l_bParamError = true;
                // The flag is set before logging so the revert below runs.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamDiagnosticPowerLevel()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // Placed after the try/catch so exception and invalid input paths share one revert.
            if (l_bParamError)
            {
                // On error the pending value is the current one.
                m_Node.m_NVDiagnosticPowerLevel.m_sNewParamValue = m_Node.m_NVDiagnosticPowerLevel.m_sParamValue;
            }
        }

        /// <summary>
        /// Stores the diagnostic threshold from its numeric up/down control as a string.
        /// </summary>
        private void UpdateNVParamDiagnosticThresholdLevel()
        {

            try
            {
                // Reads the control only when the indicator reports valid input.
                if (FrmNodeSettingsPicBoxDiagnosticThresholdValid.ValidationStatus)
                {
                    // Decimal value, bounded by the control's Minimum and Maximum.
                    Decimal ldDiagnosticNumber = FrmNodeSettingsNumericUpDownDiagnosticThreshold.Value;
                    // Formatted with the current culture, as for the multiplex line count.
                    m_Node.m_NVDiagnosticThreshold.m_sNewParamValue = System.Convert.ToString(ldDiagnosticNumber);
                }
                else
                {
                    // Invalid input keeps the current threshold.
                    m_Node.m_NVDiagnosticThreshold.m_sNewParamValue = m_Node.m_NVDiagnosticThreshold.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions revert to the current value and are logged.
                m_Node.m_NVDiagnosticThreshold.m_sNewParamValue = m_Node.m_NVDiagnosticThreshold.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamDiagnosticThresholdLevel()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Stores the diagnostic unit ID text only when it is exactly 16 characters long. It
        /// returns true when the indicator is valid but the length is wrong, or when an exception
        /// occurs. An invalid indicator reverts silently and returns false. For example, 15
        /// characters with a valid indicator returns true and keeps the current ID.
        /// </summary>
        private Boolean UpdateNVParamDiagnosticUID()
        {
            // Holds the raw text; no trimming or character replacement is done.
            String l_sValue = null;
            // The return value; false means no error was found.
            Boolean l_bParamError;

            l_bParamError = false;
            l_sValue = string.Empty;

            try
            {
                // Diagnostic unit ID
                if (FrmNodeSettingsPicBoxDiagnosticUIDValid.ValidationStatus)
                {
                    // Taken as typed; spaces are not replaced here, unlike the VIN and note
                    // fields.
                    l_sValue = FrmNodeSettingsTextBoxDiagnosticUID.Text;
                    // Length is the only check made here; the characters are not examined.
                    if (l_sValue.Length == 16)
                    {
                        m_Node.m_NVDiagnosticUID.m_sNewParamValue = l_sValue;
                    }
                    else
                    {
                        // A wrong length is reported to the caller through the return value.
                        l_bParamError = true;
                        // Keeps the current ID so a rejected entry is not stored.
                        m_Node.m_NVDiagnosticUID.m_sNewParamValue = m_Node.m_NVDiagnosticUID.m_sParamValue;
                    }
                }
                else
                {
                    // Invalid indicator: revert, but the flag stays false.
                    m_Node.m_NVDiagnosticUID.m_sNewParamValue = m_Node.m_NVDiagnosticUID.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Exceptions are also reported as errors to the caller.
                l_bParamError = true;
                m_Node.m_NVDiagnosticUID.m_sNewParamValue = m_Node.m_NVDiagnosticUID.m_sParamValue;
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamDiagnosticUID()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // True means the entered ID was rejected.
            return l_bParamError;
        }

        /// <summary>
        /// Handles the network key, and returns true only when the text is empty or longer than 32
        /// characters. When the length is acceptable and the indicator is valid, a Yes/No dialog is
        /// shown on every call. Yes stores the text as pending and clears the current value; No
        /// keeps the current key and still returns false.
        /// </summary>
        private Boolean UpdateNVParamNetworkKey()
        {
            // The key text read from the text box.
            String l_sValue = null;
            // Set only by the length check; the dialog answer does not change it.
            Boolean l_bParamError;
            // Body of the confirmation dialog.
            String l_sWriteMessage = null;

            // Initial values; the flag starts false.
            l_bParamError = false;
            l_sValue = string.Empty;
            l_sWriteMessage = string.Empty;

            try
            {
                // Network key/SID
                // This one actually will be implemented upon unpairing if the key has changed
                l_sValue = FrmNodeSettingsTextBoxNetworkKey.Text;

                // Check length, text box can get out of bounds before validate
                if ((l_sValue.Length == 0) || (l_sValue.Length > 32))
                {
                    // Length 0, or above 32, is treated as an error before the indicator is
                    // consulted.
                    l_bParamError = true;
                }

                // Past this point the text is 1 to 32 characters long.
                if (l_bParamError == false)
                {
                    // The password control has to be valid to get this far
                    if (FrmNodeSettingsPicBoxNetworkKeyValid.ValidationStatus)
                    {
                        // Fixed dialog text; it does not include the key itself.
                        l_sWriteMessage = "The network key has been changed.\nAccept network key change?";

                        // The dialog is modal, so this method waits for the user's answer.
                        // DefaultDesktopOnly shows it on the active desktop.
                        if (MessageBox.Show(l_sWriteMessage, "Confirm Network Key",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                        {
                            // The accepted key becomes the pending value.
                            m_Node.m_NVNetworkKey.m_sNewParamValue = l_sValue;

                            // This is done to force a different value to be loaded into the param-list view
                            // The node will reset the value to the one in the params, new one will be different
                            // this is necessary to notify the user the the node network key has indeed been reset
                            m_Node.m_NVNetworkKey.m_sParamValue = string.Empty;
                        }
                        else
                        {
                            // User declined, so the pending value is the current key.
                            m_Node.m_NVNetworkKey.m_sNewParamValue = m_Node.m_NVNetworkKey.m_sParamValue;
                        }
                    }
                    else
                    {
                        // Invalid indicator keeps the current key; the return value stays false.
                        m_Node.m_NVNetworkKey.m_sNewParamValue = m_Node.m_NVNetworkKey.m_sParamValue;
                    }
                }
                else
                {
                    // Length error path; the pending value stays the current key, and the return
                    // is true.
                    m_Node.m_NVNetworkKey.m_sNewParamValue = m_Node.m_NVNetworkKey.m_sParamValue;
                }
            }
            catch (Exception e)
            {
                // Should never happen
                m_Node.m_NVNetworkKey.m_sNewParamValue = m_Node.m_NVNetworkKey.m_sParamValue;
                // Exceptions revert and are logged; the return value is whatever the flag held
                // before the exception.
                FrmMessageWindow.WriteLine(e.Message, string.Format("UpdateNVParamNetworkKey()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // True only when the length check failed.
            return l_bParamError;
        }

        /// <summary>
        /// The pairing target cannot be edited here; the pending value copies the current one.
        /// </summary>
        private void UpdateNVParamPairing()
        {
            // No updates, read-only
            m_Node.m_NVPairedTo.m_sNewParamValue = m_Node.m_NVPairedTo.m_sParamValue;
        }
 
        #endregion
        #region Event Listeners

        /// <summary>
        /// Updates the current frequency label to the decimal table entry for the track bar
        /// position plus " MHz". If the lookup fails, the label keeps its previous text and the
        /// error is logged.
        /// </summary>
        private void ValueChanged_FrmNodeSettingsTrackBarCurrentFrequency(Object l_Sender, EventArgs l_EventArgs)
        {
            // An index outside m_sM10FrequencyValuesDecimal throws, and the catch block handles
            // it.
            try
            {
                // For example, an entry of "915" is shown as "915 MHz".
                FrmNodeSettingsLabelCurrentFrequencyValue.Text =
                    string.Format("{0} MHz", m_sM10FrequencyValuesDecimal[FrmNodeSettingsTrackBarCurrentFrequency.Value]);
            }
            catch (Exception e)
            {
                // The log message is prefixed "Could not lookup value".
                FrmMessageWindow.WriteLine(string.Format("Could not lookup value - {0}", e.Message), string.Format("ValueChanged_FrmNodeSettingsTrackBarCurrentFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Shows the dBm value for diagnostic port zero from m_sM10PowerLevelValuesDecimal. The
        /// stored value comes from the hex table at the same index, so the two tables must keep
        /// their entries in the same order.
        /// </summary>
        private void ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero(Object l_Sender, EventArgs l_EventArgs)
        {
            // An index outside the table throws and is logged.
            try
            {
                // For example, an entry of "20" is shown as "20 dBm".
                FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.Text =
                    string.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Value]);
            }
            catch (Exception e)
            {
                // Lookup failures are logged and the label is left unchanged.
                FrmMessageWindow.WriteLine(string.Format("Could not lookup value - {0}", e.Message), string.Format("ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same label update for diagnostic port one.
        /// </summary>
        private void ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne(Object l_Sender, EventArgs l_EventArgs)
        {
            // Out of range positions throw and are logged.
            try
            {
                // Decimal table entry at the port one position, with " dBm" added.
                FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Text =
                    string.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Value]);
            }
            catch (Exception e)
            {
                // Lookup failures are logged and the label is left unchanged.
                FrmMessageWindow.WriteLine(string.Format("Could not lookup value - {0}", e.Message), string.Format("ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same label update for diagnostic port two.
        /// </summary>
        private void ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo(Object l_Sender, EventArgs l_EventArgs)
        {
            // Out of range positions throw and are logged.
            try
            {
                // Decimal table entry at the port two position, with " dBm" added.
                FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Text =
                    string.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Value]);
            }
            catch (Exception e)
            {
                // Lookup failures are logged and the label is left unchanged.
                FrmMessageWindow.WriteLine(string.Format("Could not lookup value - {0}", e.Message), string.Format("ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Same label update for diagnostic port three.
        /// </summary>
        private void ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree(Object l_Sender, EventArgs l_EventArgs)
        {
            // Out of range positions throw and are logged.
            try
            {
                // Decimal table entry at the port three position, with " dBm" added.
                FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Text =
                    string.Format("{0} dBm", m_sM10PowerLevelValuesDecimal[FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Value]);
            }
            catch (Exception e)
            {
                // Lookup failures are logged and the label is left unchanged.
                FrmMessageWindow.WriteLine(string.Format("Could not lookup value - {0}", e.Message), string.Format("ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }

        /// <summary>
        /// Updates the stop frequency label from the same decimal frequency table, with " MHz"
        /// added.
        /// </summary>
        private void ValueChanged_FrmNodeSettingsTrackBarStopFrequency(Object l_Sender, EventArgs l_EventArgs)
        {
            // Out of range positions throw and are logged.
            try
            {
                // Uses the stop track bar position as the table index.
                FrmNodeSettingsLabelStopFrequencyValue.Text =
                    string.Format("{0} MHz", m_sM10FrequencyValuesDecimal[FrmNodeSettingsTrackBarStopFrequency.Value]);
            }
            catch (Exception e)
            {
                // This handler logs under the tag ValueChanged_FrmNodeSettingsMaxFrequency(), not
                // its own name, so search for that text when tracing its log entries.
                FrmMessageWindow.WriteLine(string.Format("Could not lookup value - {0}", e.Message), string.Format("ValueChanged_FrmNodeSettingsMaxFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }


        #endregion
    }
}
