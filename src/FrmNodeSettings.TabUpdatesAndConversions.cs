/*
 * These partial members of the node settings form move values between background work and the
 * form's tab pages. Each CrossThread_ method checks InvokeRequired on one control and, if needed,
 * re-invokes itself on the form's thread through a matching delegate before touching any control.
 * Those methods enable or disable a tab's inputs, set its validation icons through
 * SetValidationPicBoxState, or fill its controls from values read off a node. Helper methods check
 * hex text typed for MAC and network ID bytes and convert CRC and frequency values between the
 * form's display format and the hex or decimal strings the code exchanges. Key filters on the
 * network ID boxes and a closing guard complete the file.
 */
namespace RenviLio
{
    using System;
    using System.Windows.Forms;

    public partial class FrmNodeSettings : Form
    {
        /// <summary>
        /// Enables or disables every editable input on the installation tab as one group, so they
        /// can be locked while other work runs and unlocked afterwards.
        /// </summary>
        private void CrossThread_UpdateInstallationTabEnableDisableStatus(bool l_bEnableStatus)
        {
            // The installation tab page stands in for all four inputs; they are assumed to share
            // the form's thread, so one check covers the whole group.
            if (this.FrmNodeSettingsInstallationTabPage.InvokeRequired)
            {
                // The delegate must have the same parameter list as this method. The args array
                // must list the values in parameter order, or Invoke fails when it binds them.
                UpdateInstallationTabStatusDelegate method = new UpdateInstallationTabStatusDelegate(this.CrossThread_UpdateInstallationTabEnableDisableStatus);
                object[] args = new object[] { l_bEnableStatus };
                // Control.Invoke blocks until the call has run on the form's thread. That second
                // call sees InvokeRequired as false and takes the else branch, so the caller knows
                // the controls are updated when this returns.
                base.Invoke(method, args);
            }
            else
            {
                this.FrmNodeSettingsTextBoxVINValue.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsComboBoxInstallationTypeValue.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsComboboxVehicletypeValue.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTextBoxServiceNotesValue.Enabled = l_bEnableStatus;
            }
        }

        /// <summary>
        /// Locks or unlocks the operation tab's scan holdoff, startup mode and the eight track bars
        /// together. The multiplex lines box is not part of this group.
        /// </summary>
        private void CrossThread_UpdateOperationTabEnableDisableStatus(bool l_bEnableStatus)
        {
            if (this.FrmNodeSettingsOperationTabPage.InvokeRequired)
            {
                UpdateOperationTabStatusDelegate method = new UpdateOperationTabStatusDelegate(this.CrossThread_UpdateOperationTabEnableDisableStatus);
                object[] args = new object[] { l_bEnableStatus };
                base.Invoke(method, args);
            }
            else
            {
                this.FrmNodeSettingsComboBoxScanHoldoff.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsRadioButtonStartupModeScanning.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarPowerLevelPortZero.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarPowerLevelPortOne.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarPowerLevelPortTwo.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarPowerLevelPortThree.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackbarModulationDepth.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarStopFrequency.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarStartFrequency.Enabled = l_bEnableStatus;
                this.FrmNodeSettingsTrackBarCurrentFrequency.Enabled = l_bEnableStatus;
            }
        }

        /// <summary>
        /// Same marshal-then-set pattern as the other tab methods; on the security tab only the
        /// network key box is switched.
        /// </summary>
        private void CrossThread_UpdateSecurityTabEnableDisableStatus(bool l_bEnableStatus)
        {
            if (this.FrmNodeSettingsSecurityTabPage.InvokeRequired)
            {
                UpdateSecurityTabStatusDelegate method = new UpdateSecurityTabStatusDelegate(this.CrossThread_UpdateSecurityTabEnableDisableStatus);
                object[] args = new object[] { l_bEnableStatus };
                base.Invoke(method, args);
            }
            else
            {
                this.FrmNodeSettingsTextBoxNetworkKey.Enabled = l_bEnableStatus;
            }
        }

        /// <summary>
        /// Sets the seven configuration tab validation icons in one pass. Each ValidIconState is
        /// passed to SetValidationPicBoxState together with the picture box it belongs to.
        /// </summary>
        private void CrossThread_UpdateConfigurationTabValidateImages(ValidIconState l_ChannelValidStatus, ValidIconState l_RS485AddressValidStatus, ValidIconState l_MacAddressValidStatus, ValidIconState l_NetworkIDValidStatus, ValidIconState l_ReverseInputValidStatus, ValidIconState l_CommErrBeepValidStatus, ValidIconState l_MarkerTagAlertValidStatus)
        {
            // The network ID icon is the control checked for the whole group of seven icons.
            if (this.FrmNodeSettingsPicBoxNetworkIDValid.InvokeRequired)
            {
                UpdateConfigurationTabValidateImagesDelegate method = new UpdateConfigurationTabValidateImagesDelegate(this.CrossThread_UpdateConfigurationTabValidateImages);
                // Argument order must match the delegate signature exactly; swapping two states
                // here would mark the wrong field without any error.
                object[] args = new object[] { l_ChannelValidStatus, l_RS485AddressValidStatus, l_MacAddressValidStatus, l_NetworkIDValidStatus, l_ReverseInputValidStatus, l_CommErrBeepValidStatus, l_MarkerTagAlertValidStatus };
                base.Invoke(method, args);
            }
            else
            {
                this.SetValidationPicBoxState(l_ChannelValidStatus, this.FrmNodeSettingsPicBoxChannelValid);
                this.SetValidationPicBoxState(l_RS485AddressValidStatus, this.FrmNodeSettingsPicBoxRS485AddressValid);
                this.SetValidationPicBoxState(l_MacAddressValidStatus, this.FrmNodeSettingsPicBoxMacAddressValid);
                this.SetValidationPicBoxState(l_NetworkIDValidStatus, this.FrmNodeSettingsPicBoxNetworkIDValid);
                this.SetValidationPicBoxState(l_ReverseInputValidStatus, this.FrmNodeSettingsPixBoxReverseInputValid);
                this.SetValidationPicBoxState(l_CommErrBeepValidStatus, this.FrmNodeSettingsPicBoxCommErrorBeepInputValid);
                this.SetValidationPicBoxState(l_MarkerTagAlertValidStatus, this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid);
            }
        }

        /// <summary>
        /// Diagnostic tab icons. A single power level state drives all four port icons, so the
        /// ports are always shown as valid or invalid together.
        /// </summary>
        private void CrossThread_UpdateDiagnosticTabValidateImages(ValidIconState l_DiagnosticThresholdValidState, ValidIconState l_DiagnosticUIDValidState, ValidIconState l_DiagnosticPowerLevelValidState)
        {
            if (this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.InvokeRequired)
            {
                UpdateDiagnosticTabValidateImagesDelegate method = new UpdateDiagnosticTabValidateImagesDelegate(this.CrossThread_UpdateDiagnosticTabValidateImages);
                object[] args = new object[] { l_DiagnosticThresholdValidState, l_DiagnosticUIDValidState, l_DiagnosticPowerLevelValidState };
                base.Invoke(method, args);
            }
            else
            {
                this.SetValidationPicBoxState(l_DiagnosticThresholdValidState, this.FrmNodeSettingsPicBoxDiagnosticThresholdValid);
                this.SetValidationPicBoxState(l_DiagnosticUIDValidState, this.FrmNodeSettingsPicBoxDiagnosticUIDValid);
                // The same l_DiagnosticPowerLevelValidState is applied to ports zero through
                // three.
                this.SetValidationPicBoxState(l_DiagnosticPowerLevelValidState, this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid);
                this.SetValidationPicBoxState(l_DiagnosticPowerLevelValidState, this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid);
                this.SetValidationPicBoxState(l_DiagnosticPowerLevelValidState, this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid);
                this.SetValidationPicBoxState(l_DiagnosticPowerLevelValidState, this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid);
            }
        }

        /// <summary>
        /// Installation tab icons, one state per field: VIN, installation type, vehicle type and
        /// service notes.
        /// </summary>
        private void CrossThread_UpdateInstallationTabValidateImages(ValidIconState l_VINValidState, ValidIconState l_InstallationTypeValidState, ValidIconState l_VehicleTypeValidState, ValidIconState l_ServiceNotesValidState)
        {
            if (this.FrmNodeSettingsPicBoxVINValid.InvokeRequired)
            {
                UpdateInstallationTabValidateImagesDelegate method = new UpdateInstallationTabValidateImagesDelegate(this.CrossThread_UpdateInstallationTabValidateImages);
                object[] args = new object[] { l_VINValidState, l_InstallationTypeValidState, l_VehicleTypeValidState, l_ServiceNotesValidState };
                base.Invoke(method, args);
            }
            else
            {
                this.SetValidationPicBoxState(l_VINValidState, this.FrmNodeSettingsPicBoxVINValid);
                this.SetValidationPicBoxState(l_InstallationTypeValidState, this.FrmNodeSettingsPicBoxInstallationTypeValid);
                this.SetValidationPicBoxState(l_VehicleTypeValidState, this.FrmNodeSettingsPicBoxVehicleTypeValid);
                this.SetValidationPicBoxState(l_ServiceNotesValidState, this.FrmNodeSettingsPicBoxServiceNotesValid);
            }
        }

        /// <summary>
        /// Operation tab icons. Eight states cover eleven icons because the power level state is
        /// repeated for the four port icons.
        /// </summary>
        private void CrossThread_UpdateOperationTabValidateImages(ValidIconState l_ScanHoldoffValidState, ValidIconState l_MultiplexLinesValidState, ValidIconState l_StartupModeValidState, ValidIconState l_PowerLevelValidState, ValidIconState l_ModDepthValidState, ValidIconState l_StartFrequencyValidState, ValidIconState l_StopFrequencyValidState, ValidIconState l_CurrentFrequencyValidState)
        {
            if (this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.InvokeRequired)
            {
                UpdateOperationTabValidateImagesDelegate method = new UpdateOperationTabValidateImagesDelegate(this.CrossThread_UpdateOperationTabValidateImages);
                object[] args = new object[] { l_ScanHoldoffValidState, l_MultiplexLinesValidState, l_StartupModeValidState, l_PowerLevelValidState, l_ModDepthValidState, l_StartFrequencyValidState, l_StopFrequencyValidState, l_CurrentFrequencyValidState };
                base.Invoke(method, args);
            }
            else
            {
                this.SetValidationPicBoxState(l_ScanHoldoffValidState, this.FrmNodeSettingsPicBoxScanHoldoffValid);
                this.SetValidationPicBoxState(l_MultiplexLinesValidState, this.FrmNodeSettingsPicBoxMultiplexLinesValid);
                this.SetValidationPicBoxState(l_StartupModeValidState, this.FrmNodeSettingsPicBoxStartupModeValid);
                this.SetValidationPicBoxState(l_PowerLevelValidState, this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid);
                this.SetValidationPicBoxState(l_PowerLevelValidState, this.FrmNodeSettingsPicBoxPowerLevelPortOneValid);
                this.SetValidationPicBoxState(l_PowerLevelValidState, this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid);
                this.SetValidationPicBoxState(l_PowerLevelValidState, this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid);
                this.SetValidationPicBoxState(l_ModDepthValidState, this.FrmNodeSettingsPicBoxModulationDepthValid);
                this.SetValidationPicBoxState(l_StartFrequencyValidState, this.FrmNodeSettingsPicBoxStartFrequencyValid);
                this.SetValidationPicBoxState(l_StopFrequencyValidState, this.FrmNodeSettingsPicBoxStopFrequencyValid);
                this.SetValidationPicBoxState(l_CurrentFrequencyValidState, this.FrmNodeSettingsPicBoxCurrentFrequencyValid);
            }
        }

        /// <summary>
        /// Security tab has one icon, for the network key.
        /// </summary>
        private void CrossThread_UpdateSecurityTabValidateImages(ValidIconState l_NetworkKeyValidStatus)
        {
            if (this.FrmNodeSettingsPicBoxNetworkKeyValid.InvokeRequired)
            {
                UpdateSecurityTabValidateImagesDelegate method = new UpdateSecurityTabValidateImagesDelegate(this.CrossThread_UpdateSecurityTabValidateImages);
                object[] args = new object[] { l_NetworkKeyValidStatus };
                base.Invoke(method, args);
            }
            else
            {
                this.SetValidationPicBoxState(l_NetworkKeyValidStatus, this.FrmNodeSettingsPicBoxNetworkKeyValid);
            }
        }

        /// <summary>
        /// Fills the configuration tab from one set of node values: channel, RS485 address, network
        /// ID bytes, eight MAC byte strings, three on/off options and the read-only firmware
        /// version, script name and CRC labels.
        /// </summary>
        private void CrossThread_UpdateConfigurationTab(ushort l_iChannel, ushort l_iRS485Address, string l_sNetworkIDHighByte, string l_sNetworkIDLowByte, string[] l_aMacTuple, bool l_bReverseInput, bool l_bCommErrBeep, bool l_bMarkerTagAlert, string l_sVersionDelimed, string l_sScriptName, string l_sCRCValue)
        {
            if (this.FrmNodeSettingsConfigurationTabPage.InvokeRequired)
            {
                UpdateConfigurationTabDelegate method = new UpdateConfigurationTabDelegate(this.CrossThread_UpdateConfigurationTab);
                object[] args = new object[] { l_iChannel, l_iRS485Address, l_sNetworkIDHighByte, l_sNetworkIDLowByte, l_aMacTuple, l_bReverseInput, l_bCommErrBeep, l_bMarkerTagAlert, l_sVersionDelimed, l_sScriptName, l_sCRCValue };
                base.Invoke(method, args);
            }
            else
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies
                // outside the control's Minimum to Maximum. A channel or address that does not fit
                // stops the update here, and the fields after it are left as they were.
                this.FrmNodeSettingsNumericUpDownChannelValue.Value = (decimal) l_iChannel;
                this.FrmNodeSettingsNumericUpDownRS485AddressValue.Value = (decimal) l_iRS485Address;
                this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.Text = l_sNetworkIDHighByte;
                this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.Text = l_sNetworkIDLowByte;
                // l_aMacTuple must hold at least eight strings, consumed in order. The results of
                // MoveNext are ignored, so a shorter array makes Current throw
                // InvalidOperationException once the end is passed. A null array fails at
                // GetEnumerator. Elements after the eighth are never read.
                System.Collections.IEnumerator enumerator = l_aMacTuple.GetEnumerator();
                enumerator.MoveNext();
                // Each element is cast to string, so the array has to hold strings in every one of
                // the first eight slots.
                this.FrmNodeSettingsTextBoxMacAddressByteOne.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteTwo.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteThree.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteFour.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteFive.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteSix.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteSeven.Text = (string) enumerator.Current;
                enumerator.MoveNext();
                this.FrmNodeSettingsTextBoxMacAddressByteEight.Text = (string) enumerator.Current;
                // Both radio buttons of each pair are set explicitly rather than relying on group
                // behaviour, so exactly one of the two is checked after the update.
                if (l_bReverseInput == true)
                {
                    this.FrmNodeSettingsRadioButtonReverseInputEnable.Checked = true;
                    this.FrmNodeSettingsRadioButtonReverseInputDisable.Checked = false;
                }
                else if (l_bReverseInput == false)
                {
                    this.FrmNodeSettingsRadioButtonReverseInputEnable.Checked = false;
                    this.FrmNodeSettingsRadioButtonReverseInputDisable.Checked = true;
                }
                if (l_bCommErrBeep == true)
                {
                    this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked = true;
                    this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked = false;
                }
                else if (l_bCommErrBeep == false)
                {
                    this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked = false;
                    this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked = true;
                }
                if (l_bMarkerTagAlert == true)
                {
                    this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked = true;
                    this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked = false;
                }
                else if (l_bMarkerTagAlert == false)
                {
                    this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked = false;
                    this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked = true;
                }
                // These three labels are display only; their strings are shown as given, with no
                // conversion.
                this.FrmNodeSettingsLabelFirmwareVersionValue.Text = l_sVersionDelimed;
                this.FrmNodeSettingsLabelScriptNameValue.Text = l_sScriptName;
                this.FrmNodeSettingsLabelCRCValue.Text = l_sCRCValue;
            }
        }

        /// <summary>
        /// Fills the diagnostic tab. The threshold and UID are set first, then the four port power
        /// level track bars, whose arguments are track bar positions rather than power values.
        /// </summary>
        private void CrossThread_UpdateDiagnosticTab(short l_iDiagnosticPowerLevelPortZeroIndex, short l_iDiagnosticPowerLevelPortOneIndex, short l_iDiagnosticPowerLevelPortTwoIndex, short l_iDiagnosticPowerLevelPortThreeIndex, short l_iDiagnosticThreshold, string l_sDiagnosticUID)
        {
            if (this.FrmNodeSettingsDiagnosticTabPage.InvokeRequired)
            {
                UpdateDiagnosticTabDelegate method = new UpdateDiagnosticTabDelegate(this.CrossThread_UpdateDiagnosticTab);
                object[] args = new object[] { l_iDiagnosticPowerLevelPortZeroIndex, l_iDiagnosticPowerLevelPortOneIndex, l_iDiagnosticPowerLevelPortTwoIndex, l_iDiagnosticPowerLevelPortThreeIndex, l_iDiagnosticThreshold, l_sDiagnosticUID };
                base.Invoke(method, args);
            }
            else
            {
                // Out-of-range values throw ArgumentOutOfRangeException from NumericUpDown and
                // from TrackBar.Value, which leaves the controls after that point unchanged.
                this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.Value = (decimal) l_iDiagnosticThreshold;
                this.FrmNodeSettingsTextBoxDiagnosticUID.Text = l_sDiagnosticUID;
                this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Value = l_iDiagnosticPowerLevelPortZeroIndex;
                this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Value = l_iDiagnosticPowerLevelPortOneIndex;
                this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Value = l_iDiagnosticPowerLevelPortTwoIndex;
                this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Value = l_iDiagnosticPowerLevelPortThreeIndex;
                // The ValueChanged handlers are called by hand after all four positions are set.
                // TrackBar raises ValueChanged only when the value actually changes, so this makes
                // whatever they derive run even when a loaded position equals the current one. The
                // handlers must accept a null EventArgs.
                this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree(this, null);
            }
        }

        /// <summary>
        /// Fills the installation tab. The VIN and service notes are copied as text, and the two
        /// type values are combo box item indexes.
        /// </summary>
        private void CrossThread_UpdateInstallationTab(string l_sVIN, short l_iInstallationTypeIndex, short l_iVehicleTypeIndex, string l_sServiceNotes)
        {
            if (this.FrmNodeSettingsInstallationTabPage.InvokeRequired)
            {
                UpdateInstallationTabDelegate method = new UpdateInstallationTabDelegate(this.CrossThread_UpdateInstallationTab);
                object[] args = new object[] { l_sVIN, l_iInstallationTypeIndex, l_iVehicleTypeIndex, l_sServiceNotes };
                base.Invoke(method, args);
            }
            else
            {
                this.FrmNodeSettingsTextBoxVINValue.Text = l_sVIN;
                // Any index of zero or below selects the first item. For example, -1 gives
                // SelectedIndex 0 instead of clearing the selection. An index at or past the item
                // count still throws ArgumentOutOfRangeException.
                if (l_iInstallationTypeIndex > 0)
                {
                    this.FrmNodeSettingsComboBoxInstallationTypeValue.SelectedIndex = l_iInstallationTypeIndex;
                }
                else
                {
                    this.FrmNodeSettingsComboBoxInstallationTypeValue.SelectedIndex = 0;
                }
                // Same clamp for vehicle type: negative indexes fall back to item 0.
                if (l_iVehicleTypeIndex > 0)
                {
                    this.FrmNodeSettingsComboboxVehicletypeValue.SelectedIndex = l_iVehicleTypeIndex;
                }
                else
                {
                    this.FrmNodeSettingsComboboxVehicletypeValue.SelectedIndex = 0;
                }
                this.FrmNodeSettingsTextBoxServiceNotesValue.Text = l_sServiceNotes;
            }
        }

        /// <summary>
        /// Fills the operation tab. Most arguments are control positions: a combo index, a
        /// NumericUpDown count and track bar positions for power, modulation depth and the start,
        /// stop and current frequencies.
        /// </summary>
        private void CrossThread_UpdateOperationTab(short l_iScanHoldoffIndex, short l_iMultiplexLines, bool l_bStartupMode, short l_iPowerLevelPortZeroIndex, short l_iPowerLevelPortOneIndex, short l_iPowerLevelPortTwoIndex, short l_iPowerLevelPortThreeIndex, short l_iModDepthIndex, short l_iStartFreqIndex, short l_iStopFreqIndex, short l_iCurrentFreqIndex)
        {
            if (this.FrmNodeSettingsOperationTabPage.InvokeRequired)
            {
                UpdateOperationTabDelegate method = new UpdateOperationTabDelegate(this.CrossThread_UpdateOperationTab);
                object[] args = new object[] { l_iScanHoldoffIndex, l_iMultiplexLines, l_bStartupMode, l_iPowerLevelPortZeroIndex, l_iPowerLevelPortOneIndex, l_iPowerLevelPortTwoIndex, l_iPowerLevelPortThreeIndex, l_iModDepthIndex, l_iStartFreqIndex, l_iStopFreqIndex, l_iCurrentFreqIndex };
                base.Invoke(method, args);
            }
            else
            {
                // Unlike the installation tab, this index is not clamped. -1 clears the selection,
                // and an index past the item count throws.
                this.FrmNodeSettingsComboBoxScanHoldoff.SelectedIndex = l_iScanHoldoffIndex;
                this.FrmNodeSettingsNumericUpDownMultiplexLines.Value = (decimal) l_iMultiplexLines;
                // true selects scanning startup mode and false selects diagnostic mode. Both
                // buttons are written so that only one of them ends up checked.
                if (l_bStartupMode == true)
                {
                    this.FrmNodeSettingsRadioButtonStartupModeScanning.Checked = true;
                    this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked = false;
                }
                else if (l_bStartupMode == false)
                {
                    this.FrmNodeSettingsRadioButtonStartupModeScanning.Checked = false;
                    this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked = true;
                }
                // Every position must lie within its track bar's Minimum to Maximum, or
                // TrackBar.Value throws and the later bars keep their old values.
                this.FrmNodeSettingsTrackBarPowerLevelPortZero.Value = l_iPowerLevelPortZeroIndex;
                this.FrmNodeSettingsTrackBarPowerLevelPortOne.Value = l_iPowerLevelPortOneIndex;
                this.FrmNodeSettingsTrackBarPowerLevelPortTwo.Value = l_iPowerLevelPortTwoIndex;
                this.FrmNodeSettingsTrackBarPowerLevelPortThree.Value = l_iPowerLevelPortThreeIndex;
                this.FrmNodeSettingsTrackbarModulationDepth.Value = l_iModDepthIndex;
                this.FrmNodeSettingsTrackBarStartFrequency.Value = l_iStartFreqIndex;
                this.FrmNodeSettingsTrackBarStopFrequency.Value = l_iStopFreqIndex;
                this.FrmNodeSettingsTrackBarCurrentFrequency.Value = l_iCurrentFreqIndex;
                // The eight handlers run after all positions are set, with a null EventArgs, so
                // their results are refreshed even for positions that did not change and therefore
                // raised no ValueChanged event.
                this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortZero(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortOne(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortTwo(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortThree(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarModulationDepth(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarStartFrequency(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarStopFrequency(this, null);
                this.ValueChanged_FrmNodeSettingsTrackBarCurrentFrequency(this, null);
            }
        }

        /// <summary>
        /// Writes the node's network key into the security tab text box on the form's thread.
        /// </summary>
        private void CrossThread_UpdateSecurityTab(string l_sNetworkKey)
        {
            if (this.FrmNodeSettingsSecurityTabPage.InvokeRequired)
            {
                UpdateSecurityTabDelegate method = new UpdateSecurityTabDelegate(this.CrossThread_UpdateSecurityTab);
                object[] args = new object[] { l_sNetworkKey };
                base.Invoke(method, args);
            }
            else
            {
                this.FrmNodeSettingsTextBoxNetworkKey.Text = l_sNetworkKey;
            }
        }

        /// <summary>
        /// On entering the network key box, the shown key is cleared so that the user types a
        /// complete new key, and m_bNetworkKeyFocus records that the box was entered.
        /// </summary>
        private void Enter_FrmNodeSettingsTextBoxNetworkKey(object l_Sender, EventArgs l_EventArgs)
        {
            this.FrmNodeSettingsTextBoxNetworkKey.Text = string.Empty;
            this.m_bNetworkKeyFocus = true;
        }

        /// <summary>
        /// Blocks closing the form, whatever the close reason, while the Cancel button is disabled.
        /// The form can only close once the code that disabled Cancel enables it again.
        /// </summary>
        private void FormClosing_FrmNodeSettings(object l_Sender, FormClosingEventArgs l_EventArgs)
        {
            if (!this.FrmNodeSettingsButtonCancel.Enabled)
            {
                l_EventArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Returns the eight MAC byte strings joined with hyphens when every one parses as hex in 0
        /// to 0xFF, and an empty string otherwise. Callers must treat an empty result as invalid
        /// input.
        /// </summary>
        private string Helper_CheckMacAddressHexStringRange(string l_sMacAddrByteOne, string l_sMacAddrByteTwo, string l_sMacAddrByteThree, string l_sMacAddrByteFour, string l_sMacAddrByteFive, string l_sMacAddrByteSix, string l_sMacAddrByteSeven, string l_sMacAddrByteEight)
        {
            string l_sResult = null;
            l_sResult = string.Empty;
            // Convert.ToInt16 with base 16 throws FormatException for non-hex text and
            // OverflowException for more than four hex digits. Four digits are read as two's
            // complement, so "FFFF" becomes -1.
            short l_iByteOne = Convert.ToInt16(l_sMacAddrByteOne, 0x10);
            short l_iByteTwo = Convert.ToInt16(l_sMacAddrByteTwo, 0x10);
            short l_iByteThree = Convert.ToInt16(l_sMacAddrByteThree, 0x10);
            short l_iByteFour = Convert.ToInt16(l_sMacAddrByteFour, 0x10);
            short l_iByteFive = Convert.ToInt16(l_sMacAddrByteFive, 0x10);
            short l_iByteSix = Convert.ToInt16(l_sMacAddrByteSix, 0x10);
            short l_iByteSeven = Convert.ToInt16(l_sMacAddrByteSeven, 0x10);
            short l_iByteEight = Convert.ToInt16(l_sMacAddrByteEight, 0x10);
            // The range test rejects values that parsed but are not bytes. For example, "100" is
            // 256 and "FFFF" is -1, and either makes the result empty.
            if ((((((((l_iByteOne >= 0) && (l_iByteOne <= 0xff)) && ((l_iByteTwo >= 0) && (l_iByteTwo <= 0xff))) && ((l_iByteThree >= 0) && (l_iByteThree <= 0xff))) && ((l_iByteFour >= 0) && (l_iByteFour <= 0xff))) && (((l_iByteFive >= 0) && (l_iByteFive <= 0xff)) && ((l_iByteSix >= 0) && (l_iByteSix <= 0xff)))) && ((l_iByteSeven >= 0) && (l_iByteSeven <= 0xff))) && ((l_iByteEight >= 0) && (l_iByteEight <= 0xff)))
            {
                object[] args = new object[] { l_sMacAddrByteOne, l_sMacAddrByteTwo, l_sMacAddrByteThree, l_sMacAddrByteFour, l_sMacAddrByteFive, l_sMacAddrByteSix, l_sMacAddrByteSeven, l_sMacAddrByteEight };
                // The strings are joined as typed, with no padding or change of case. "0A" and "a"
                // appear in the result exactly as entered, e.g. "00-0A-...".
                l_sResult = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}-{7}", args);
            }
            else
            {
                l_sResult = string.Empty;
            }
            return l_sResult;
        }

        /// <summary>
        /// Checks two hex byte strings and returns them joined into one network ID string, or an
        /// empty string when either is outside 0 to 0xFF.
        /// </summary>
        private string Helper_CheckNetworkIDHexStringRange(string l_sNetIDHighHexVal, string l_sNetIDLowHexVal)
        {
            string l_sResult = null;
            l_sResult = string.Empty;
            // Parsing follows the same rules as the MAC check: non-hex text throws
            // FormatException, too many digits throw OverflowException, and "FFFF" reads as -1.
            short l_iHighByte = Convert.ToInt16(l_sNetIDHighHexVal, 0x10);
            short l_iLowByte = Convert.ToInt16(l_sNetIDLowHexVal, 0x10);
            if (((l_iHighByte >= 0) && (l_iHighByte <= 0xff)) && ((l_iLowByte >= 0) && (l_iLowByte <= 0xff)))
            {
                // No padding is added: "1A" and "05" give "1A05", while "1A" and "5" give "1A5".
                // The result is only four characters when both inputs have two digits.
                l_sResult = string.Format("{0}{1}", l_sNetIDHighHexVal, l_sNetIDLowHexVal);
            }
            else
            {
                l_sResult = string.Empty;
            }
            return l_sResult;
        }

        /// <summary>
        /// Turns a decimal CRC string into a hex label of at least four digits, adding 0x10000 to
        /// negative values so that a signed 16-bit reading shows as its unsigned form.
        /// </summary>
        private string Helper_ConvertCRCValue(string l_sDecCRCValue)
        {
            // Base 10 parse. Non-numeric text throws FormatException and values outside Int32
            // throw OverflowException.
            int l_iCRC = Convert.ToInt32(l_sDecCRCValue, 10);
            // For example, "-1" becomes -1 + 65536 = 65535, shown as "0xFFFF", while "4660" needs
            // no change and shows as "0x1234".
            if (l_iCRC < 0)
            {
                l_iCRC += 0x10000;
            }
            // X4 pads to four uppercase digits but does not truncate, so a value above 0xFFFF
            // prints with more digits.
            return string.Format("0x{0:X4}", l_iCRC);
        }

        /// <summary>
        /// Converts a hex frequency in Hz to a two-decimal MHz string. For example, "F4240" is
        /// 1,000,000 Hz and becomes "1.00", provided it falls within the hop sequence limits.
        /// </summary>
        private string Helper_ConvertHzHexStringToMHzDecString(string l_sHzHexString)
        {
            int l_iHz = Convert.ToInt32(l_sHzHexString, 0x10);
            // The value is checked against the m_iMinHopSeqFreqDec and m_iMaxHopSeqFreqDec bounds,
            // inclusive, before conversion. A value outside them throws a plain Exception, which
            // callers must catch.
            if ((l_iHz < m_iMinHopSeqFreqDec) || (l_iHz > m_iMaxHopSeqFreqDec))
            {
                throw new Exception(string.Format("Value is outside the acceptable range!"));
            }
            // Dividing by 1,000,000.0 gives a double, and the cast to float keeps about seven
            // significant digits, which the two-decimal format below then rounds.
            float l_fMHz = (float) (l_iHz / 1000000.0);
            object[] args = new object[] { l_fMHz };
            // m_CultureEnUS is used as the format provider instead of the thread's current
            // culture, so the decimal separator does not follow the machine's settings. This
            // output is parsed back with the same provider.
            return string.Format(this.m_CultureEnUS, "{0:0.00}", args);
        }

        /// <summary>
        /// Reverse of the Hz-to-MHz conversion: the MHz text is parsed with the same m_CultureEnUS
        /// provider, multiplied by 1,000,000 and returned as uppercase hex, e.g. "1.5" becomes
        /// 1,500,000 Hz, which is "16E360".
        /// </summary>
        private string Helper_ConvertMHzDecStringToHzHexString(string l_sMHzDecString)
        {
            int l_iHzPerMHz = 0xf4240;
            // Text that is not a number under this provider throws FormatException. No range check
            // is made here, unlike the Hz-to-MHz direction.
            decimal l_dHz = Convert.ToDecimal(l_sMHzDecString, this.m_CultureEnUS);
            l_dHz *= l_iHzPerMHz;
            // Convert.ToInt32 rounds any fraction of a Hz to the nearest integer, with ties to
            // even, and throws OverflowException above Int32.MaxValue. The hex digits are not
            // padded.
            return Convert.ToString(Convert.ToInt32(l_dHz), 0x10).ToUpper();
        }

        /// <summary>
        /// Filters keystrokes for the network ID high byte box. Any key pressed with Ctrl, Alt or
        /// Shift is suppressed without further checks.
        /// </summary>
        private void KeyDown_FrmNodeSettingsTextBoxNetworkIDValueHighByte(object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control || (l_EventArgs.Alt || l_EventArgs.Shift))
            {
                l_EventArgs.SuppressKeyPress = true;
            }
            else if (!FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode))
            {
                // Keys without modifiers pass only if FrmDownloadLogData.CheckMacKey accepts the
                // key code. SuppressKeyPress stops the keystroke from producing a character.
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Same filter as the high byte box: modifier keys are rejected outright and other keys
        /// must pass FrmDownloadLogData.CheckMacKey.
        /// </summary>
        private void KeyDown_FrmNodeSettingsTextBoxNetworkIDValueLowByte(object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control || (l_EventArgs.Alt || l_EventArgs.Shift))
            {
                l_EventArgs.SuppressKeyPress = true;
            }
            else if (!FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode))
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
    }
}
