/*
 * Prepares the node settings form's tab pages. InitTabPageControls loads the status bitmaps from
 * embedded resources and sets fixed input limits, list entries, colours and indicator icons.
 * SetNodeTypeControlTabs then rebuilds which tab pages appear, and adjusts channel, power and
 * spacing limits to the capabilities m_Node reports. For antennas it also picks a per-port layout
 * for the operation and diagnostic tabs and calls SetNodeRegionControls, which replaces the
 * frequency bounds and m_bLockRange for the node's region. InitTabPageControls has to run before
 * the other two, because it would otherwise put back the US frequency limits and the 200 power
 * maximum over the node-specific values.
 */
#region Using directives

using System;
using System.Drawing;
using System.Net.Sockets;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using RenviLio;

#endregion 

namespace RenviLio 
{
	/// <summary>
	/// Node settings form.
	/// </summary>
	public partial class FrmNodeSettings : System.Windows.Forms.Form
	{
        #region InitControls
        /// <summary>
        /// Sets up controls on every tab. It loads nine bitmaps into the m_Image fields, then
        /// applies length limits, combo box entries, slider ranges and colours. The values it
        /// leaves, such as the US frequency window, a power maximum of 200 and a spacing of 300,
        /// are only defaults. SetNodeTypeControlTabs and SetNodeRegionControls overwrite them for
        /// the actual node, so this must be called before those.
        /// </summary>
        private void InitTabPageControls()
        {
            // all controls on tabs 
            int iMaxAntCombinations = 8;
            Color frmbackcolor = new Color();
            System.IO.Stream s = null;

            System.Reflection.Assembly asb = null;
            // Resources are looked up by exact manifest name in the executing assembly, so each
            // bare file name such as "refreshgray.bmp" must match the name the resource was
            // embedded under. The single stream variable s is reused for each of the nine loads.
            asb = System.Reflection.Assembly.GetExecutingAssembly();
            s = asb.GetManifestResourceStream("refreshgray.bmp");
            m_ImageRefreshGray = new Bitmap(s);
            s = asb.GetManifestResourceStream("refreshgreen.bmp");
            m_ImageRefreshGreen = new Bitmap(s);
            s = asb.GetManifestResourceStream("stopupdategray.bmp");
            m_ImageStopUpdateGray = new Bitmap(s);
            s = asb.GetManifestResourceStream("stopupdategreen.bmp");
            m_ImageStopUpdateGreen = new Bitmap(s);
            s = asb.GetManifestResourceStream("validatefalse.bmp");
            m_ImageValidateFalse = new Bitmap(s);
            s = asb.GetManifestResourceStream("validatetrue.bmp");
            m_ImageValidateTrue = new Bitmap(s);
            s = asb.GetManifestResourceStream("validateunused.bmp");
            m_ImageValidateUnused = new Bitmap(s);
            s = asb.GetManifestResourceStream("refresh6Bgreen.bmp");
            m_ImageRefreshDiagnosticGreen = new Bitmap(s);
            s = asb.GetManifestResourceStream("refresh6Bgray.bmp");
            m_ImageRefreshDiagnosticGray = new Bitmap(s);

            // take the configuration tab color, fully opaque
            frmbackcolor = FrmNodeSettingsConfigurationTabPage.BackColor;
            // Alpha is forced to 255 while the red, green and blue channels are kept, so a tab
            // page colour with partial or zero alpha still yields an opaque colour. Windows Forms
            // controls that don't support transparent backgrounds, such as track bars, reject a
            // BackColor with alpha below 255.
            frmbackcolor = Color.FromArgb(255,frmbackcolor.R,frmbackcolor.G,frmbackcolor.B);
            
            // DEVICE ID
            FrmNodeSettingsTextBoxNetworkIDValueHighByte.MaxLength = 2;
            // Each network ID box accepts at most two characters, one box for the high byte and
            // one for the low byte.
            FrmNodeSettingsTextBoxNetworkIDValueLowByte.MaxLength = 2;

            // MAC ADDRESS
            FrmNodeSettingsTextBoxMacAddressByteOne.MaxLength = 2;
            // The MAC address is entered as eight boxes of two characters each, one per byte from
            // ByteOne to ByteEight.
            FrmNodeSettingsTextBoxMacAddressByteTwo.MaxLength = 2;
            FrmNodeSettingsTextBoxMacAddressByteThree.MaxLength = 2;
            FrmNodeSettingsTextBoxMacAddressByteFour.MaxLength = 2;
            FrmNodeSettingsTextBoxMacAddressByteFive.MaxLength = 2;
            FrmNodeSettingsTextBoxMacAddressByteSix.MaxLength = 2;
            FrmNodeSettingsTextBoxMacAddressByteSeven.MaxLength = 2;
            FrmNodeSettingsTextBoxMacAddressByteEight.MaxLength = 2;
            
            // INPUTS
            FrmNodeSettingsRadioButtonReverseInputEnable.AutoCheck = false;
            // With AutoCheck off, clicking a radio button neither checks it nor unchecks its
            // partner. Each Enable/Disable pair changes only when code sets Checked, so the form,
            // not the click, decides the state.
            FrmNodeSettingsRadioButtonReverseInputDisable.AutoCheck = false;
            FrmNodeSettingsRadioButtonCommErrorBeepEnable.AutoCheck = false;
            FrmNodeSettingsRadioButtonCommErrorBeepDisable.AutoCheck = false;
            FrmNodeSettingsRadioButtonMarkerTagAlertEnable.AutoCheck = false;
            FrmNodeSettingsRadioButtonMarkerTagAlertDisable.AutoCheck = false;

            // DEVICE SETTINGS
            FrmNodeSettingsPicBoxChannelValid.ValidIcon = m_ImageValidateTrue;
            // Every validity indicator on this tab gets the m_ImageValidateTrue bitmap as its
            // ValidIcon. None of the other loaded images are assigned here.
            FrmNodeSettingsPicBoxRS485AddressValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxNetworkIDValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxMacAddressValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPixBoxReverseInputValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxCommErrorBeepInputValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxMarkerTagAlertInputValid.ValidIcon = m_ImageValidateTrue;

            // INSTALLATION TAB PAGE
            FrmNodeSettingsTextBoxVINValue.MaxLength = 17;

            // antenna type
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("None"));  
            // Entries are appended in a fixed order, so "None" sits at index 0 and the thirteen
            // entries keep indexes 0 to 12. Inserting or reordering one shifts the SelectedIndex
            // of every later entry. string.Format with no arguments and no braces returns its text
            // unchanged.
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Front Right"));  
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Front Center")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Front Left")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Left Front")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Left Center")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Left Back")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Right Front")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Right Center"));  
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Right Back")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Back Right"));  
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Back Center")); 
            FrmNodeSettingsComboBoxInstallationTypeValue.Items.Add(string.Format("Back Left")); 
            
            // vehicle type
            FrmNodeSettingsComboboxVehicletypeValue.Items.Add(string.Format("None"));  
            // Same pattern for vehicle types: five entries, with "None" at index 0 and Truck,
            // Loader, Dozer and Roller at indexes 1 to 4.
            FrmNodeSettingsComboboxVehicletypeValue.Items.Add(string.Format("Truck"));  
            FrmNodeSettingsComboboxVehicletypeValue.Items.Add(string.Format("Loader")); 
            FrmNodeSettingsComboboxVehicletypeValue.Items.Add(string.Format("Dozer")); 
            FrmNodeSettingsComboboxVehicletypeValue.Items.Add(string.Format("Roller")); 

            // service notes
            FrmNodeSettingsTextBoxServiceNotesValue.MaxLength = 80;

            // indicators
            FrmNodeSettingsPicBoxVINValid.ValidIcon = m_ImageValidateTrue;
            // Installation tab indicators also start with the true icon, one each for VIN,
            // installation type, vehicle type and service notes.
            FrmNodeSettingsPicBoxInstallationTypeValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxVehicleTypeValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxServiceNotesValid.ValidIcon = m_ImageValidateTrue;

            // OPERATION TAB PAGE
            // Power Level 
            FrmNodeSettingsTrackBarPowerLevelPortZero.BackColor = frmbackcolor;
            // The four port power sliders and the modulation depth slider share the opaque tab
            // colour, so they blend with the tab page background.
            FrmNodeSettingsTrackBarPowerLevelPortOne.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarPowerLevelPortThree.BackColor = frmbackcolor;
            FrmNodeSettingsTrackbarModulationDepth.BackColor = frmbackcolor;

            // Frequency
            FrmNodeSettingsTrackBarStartFrequency.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarStopFrequency.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarCurrentFrequency.BackColor = frmbackcolor;

            // Diagnostic power level
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.BackColor = frmbackcolor;

            // Multiplex lines
            FrmNodeSettingsNumericUpDownMultiplexLines.Maximum = iMaxAntCombinations;

            // Startup mode
            FrmNodeSettingsRadioButtonStartupModeScanning.AutoCheck = false;
            // Startup mode buttons also have AutoCheck off, so Scanning and Diagnostic change only
            // when code sets Checked.
            FrmNodeSettingsRadioButtonStartupModeDiagnostic.AutoCheck = false;

            // default valid channel range
            m_iMinHopSeqFreqDec = 902300000;
            // These defaults are the same values as the USA case of SetNodeRegionControls. The
            // spacing of 300 is the wider value that SetNodeTypeControlTabs keeps for antennas
            // with wide hop spacing, or lowers to 100 for other antennas.
            m_iMaxHopSeqFreqDec = 927700000;
            m_iMinChanBndwSpacing = 300;

            // Power level range
            FrmNodeSettingsTrackBarPowerLevelPortZero.Minimum = 0;
            // Power sliders start at 0 to 200. SetNodeTypeControlTabs lowers the maximum to 161
            // for antennas without full power range. Modulation depth has ten positions, 0 through
            // 9.
            FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum = 200;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Minimum = 0;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Maximum = 200;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Minimum = 0;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Maximum = 200;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Minimum = 0;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Maximum = 200;
            FrmNodeSettingsTrackbarModulationDepth.Minimum = 0;
            FrmNodeSettingsTrackbarModulationDepth.Maximum = 9;

            // Frequency range
            FrmNodeSettingsTrackBarStopFrequency.Minimum = 732;
            // The three frequency sliders share one window of 732 to 1240, which is 508 positions.
            // The region limits keep a fixed ratio to the frequency fields: (927700000 -
            // 902300000) / 508 = 50000 per slider position. Every region case uses the same 50000
            // step.
            FrmNodeSettingsTrackBarStopFrequency.Maximum = 1240;
            FrmNodeSettingsTrackBarStartFrequency.Minimum = 732;
            FrmNodeSettingsTrackBarStartFrequency.Maximum = 1240;
            FrmNodeSettingsTrackBarCurrentFrequency.Minimum = 732;
            FrmNodeSettingsTrackBarCurrentFrequency.Maximum = 1240;

            // indicators
            FrmNodeSettingsPicBoxScanHoldoffValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxMultiplexLinesValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxStartupModeValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxPowerLevelPortZeroValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxPowerLevelPortOneValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxPowerLevelPortTwoValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxPowerLevelPortThreeValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxModulationDepthValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxStartFrequencyValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxStopFrequencyValid.ValidIcon = m_ImageValidateTrue;
            // All operation tab indicators start with the true icon, one per setting and per
            // slider.
            FrmNodeSettingsPicBoxCurrentFrequencyValid.ValidIcon = m_ImageValidateTrue;

            // DIAGNOSTIC TAB PAGE
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.BackColor = frmbackcolor;
            // Diagnostic power sliders use the same opaque colour and the same 0 to 200 range as
            // the operation tab's power sliders. SetNodeTypeControlTabs later applies the same 161
            // limit to them.
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.BackColor = frmbackcolor;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Minimum = 0;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum = 200;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Minimum = 0;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Maximum = 200;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Minimum = 0;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Maximum = 200;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Minimum = 0;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Maximum = 200;

            // indicators
            FrmNodeSettingsPicBoxDiagnosticThresholdValid.ValidIcon = m_ImageValidateTrue;
            // Diagnostic indicators start with the true icon, like those on the other tabs.
            FrmNodeSettingsPicBoxDiagnosticUIDValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.ValidIcon = m_ImageValidateTrue;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.ValidIcon = m_ImageValidateTrue;

            // SecuritySettings TAB PAGE
            FrmNodeSettingsTextBoxNetworkKey.MaxLength = 32;
            // The network key box takes at most 32 characters, and its indicator starts with the
            // true icon.
            FrmNodeSettingsPicBoxNetworkKeyValid.ValidIcon = m_ImageValidateTrue;
        }
        #endregion

        #region UPDATE THE UI DEPENDING UPON PRODUCT TYPE

        /// <summary>
        /// Sets the allowed hop frequency fields and the limits of the start, stop and current
        /// frequency sliders from m_Node.RegionType, cast to byte. Values 1 to 4 select Australia,
        /// New Zealand, Europe and UK and set m_bLockRange to true. Any other value, including 0,
        /// falls to the US limits with m_bLockRange false. SetNodeTypeControlTabs calls it only in
        /// its antenna branch.
        /// </summary>
        private void SetNodeRegionControls()
        {
            switch ((byte)m_Node.RegionType)
            {
                // Australia
                case 1:
                    {
                        // initialize valid channel range
                        m_iMinHopSeqFreqDec = 920150000;
                        // Australia: 920150000 to 925850000 spans 5700000, which is 114 steps of
                        // 50000. The start value is 357 steps above 902300000, so the slider runs
                        // from 732 + 357 = 1089 to 1089 + 114 = 1203.
                        m_iMaxHopSeqFreqDec = 925850000;

                        FrmNodeSettingsTrackBarStartFrequency.Minimum = 1089;
                        FrmNodeSettingsTrackBarStartFrequency.Maximum = 1203;
                        FrmNodeSettingsTrackBarStopFrequency.Minimum = 1089;
                        FrmNodeSettingsTrackBarStopFrequency.Maximum = 1203;
                        FrmNodeSettingsTrackBarCurrentFrequency.Minimum = 1089;
                        FrmNodeSettingsTrackBarCurrentFrequency.Maximum = 1203;
                        // m_bLockRange is set true in every region case except the default one.
                        m_bLockRange = true;
                    }
                    break;

                    // New Zealand
                    case 2:
                    {
                        // initialize valid channel range
                        m_iMinHopSeqFreqDec = 921650000;
                        // New Zealand: 921650000 is 387 steps of 50000 above the US minimum, so
                        // the slider starts at 732 + 387 = 1119. The 124 steps up to 927850000 end
                        // it at 1243, three above the US maximum of 1240.
                        m_iMaxHopSeqFreqDec = 927850000;

                        FrmNodeSettingsTrackBarStartFrequency.Minimum = 1119;
                        FrmNodeSettingsTrackBarStartFrequency.Maximum = 1243;
                        FrmNodeSettingsTrackBarStopFrequency.Minimum = 1119;
                        FrmNodeSettingsTrackBarStopFrequency.Maximum = 1243;
                        FrmNodeSettingsTrackBarCurrentFrequency.Minimum = 1119;
                        FrmNodeSettingsTrackBarCurrentFrequency.Maximum = 1243;
                        m_bLockRange = true;
                    }
                    break;

                    // Europe
                    case 3:
                    {
                        // initialize valid channel range
                        m_iMinHopSeqFreqDec = 865700000;
                        // Europe uses a numbering of its own that starts at 0. The 1800000 between
                        // the two values is 36 steps of 50000, giving slider positions 0 to 36.
                        m_iMaxHopSeqFreqDec = 867500000;

                        FrmNodeSettingsTrackBarStartFrequency.Minimum = 0;
                        FrmNodeSettingsTrackBarStartFrequency.Maximum = 36;
                        FrmNodeSettingsTrackBarStopFrequency.Minimum = 0;
                        FrmNodeSettingsTrackBarStopFrequency.Maximum = 36;
                        FrmNodeSettingsTrackBarCurrentFrequency.Minimum = 0;
                        FrmNodeSettingsTrackBarCurrentFrequency.Maximum = 36;
                        m_bLockRange = true;
                    }
                    break;

                    // UK
                    case 4:
                    {
                        // initialize valid channel range
                        m_iMinHopSeqFreqDec = 866300000;
                        // UK: 866300000 is 600000, or 12 steps of 50000, above the Europe minimum.
                        // The UK slider therefore runs 12 to 36 within the Europe numbering and
                        // shares its top value.
                        m_iMaxHopSeqFreqDec = 867500000;

                        FrmNodeSettingsTrackBarStartFrequency.Minimum = 12;
                        FrmNodeSettingsTrackBarStartFrequency.Maximum = 36;
                        FrmNodeSettingsTrackBarStopFrequency.Minimum = 12;
                        FrmNodeSettingsTrackBarStopFrequency.Maximum = 36;
                        FrmNodeSettingsTrackBarCurrentFrequency.Minimum = 12;
                        FrmNodeSettingsTrackBarCurrentFrequency.Maximum = 36;
                        m_bLockRange = true;
                    }
                    break;

                // The default case repeats the values InitTabPageControls set. A form earlier set
                // for another region goes back to the US window whenever RegionType is not 1 to 4.
                default: // USA
                    {
                        // initialize valid channel range
                        m_iMinHopSeqFreqDec = 902300000;
                        m_iMaxHopSeqFreqDec = 927700000;

                        FrmNodeSettingsTrackBarStartFrequency.Minimum = 732;
                        FrmNodeSettingsTrackBarStartFrequency.Maximum = 1240;
                        FrmNodeSettingsTrackBarStopFrequency.Minimum = 732;
                        FrmNodeSettingsTrackBarStopFrequency.Maximum = 1240;
                        FrmNodeSettingsTrackBarCurrentFrequency.Minimum = 732;
                        FrmNodeSettingsTrackBarCurrentFrequency.Maximum = 1240;
                        
                        // This is the only case that leaves the range unlocked.
                        m_bLockRange = false;
                    }
                break;

            }
        }

        #region SET TAB CONTROLS FOR NODE TYPE

        // first determine the node type
	    // then add the tabs for this node type

        private void SetNodeTypeControlTabs()
        {

            // remove all tabs while rebuilding
            FrmNodeSettingsTabs.SelectedIndexChanged -= new EventHandler(SelectedIndexChanged_FrmNodeSettingsTabs);
            // Rebuilds the tab set and the node-dependent limits from m_Node. The
            // SelectedIndexChanged handler is detached before the pages are cleared and re-added,
            // so selection changes during the rebuild don't run it, and it is attached again at
            // the end. Removing a handler that isn't attached does nothing, so the pair leaves one
            // subscription after each call if there was at most one before. Clear only takes the
            // pages off the control; the page fields still hold them for re-adding.
            FrmNodeSettingsTabs.TabPages.Clear();

            // fix channel numeric range
            if (m_Node.SupportsFullChannelRange)
            {
                // set range from 0-15 for antennas and handhelds
                Int32[] bits = new Int32[4] { 15, 0, 0, 0 };
                // The four-int decimal constructor reads the low, middle and high 32 bits and then
                // a flags word. {15, 0, 0, 0} is simply 15 with scale 0 and a positive sign, so
                // the channel maximum becomes 15.
                FrmNodeSettingsNumericUpDownChannelValue.Maximum = new decimal(bits);
            }
            else
            {
                // set range from 0-14 for older products
				Int32[] bits = new Int32[4] {14, 0, 0, 0 };
                // The same constructor here gives a channel maximum of 14.
                FrmNodeSettingsNumericUpDownChannelValue.Maximum = new decimal(bits);
            }

            // re-enable all input controls
            FrmNodeSettingsRadioButtonReverseInputEnable.Enabled = true;
            // These controls are re-enabled on every rebuild so that state from an earlier node
            // doesn't carry over. Nothing in this method disables them again.
            FrmNodeSettingsRadioButtonReverseInputDisable.Enabled = true;
            FrmNodeSettingsRadioButtonCommErrorBeepEnable.Enabled = true;
            FrmNodeSettingsRadioButtonCommErrorBeepDisable.Enabled = true;
            FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Enabled = true;
            FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Enabled = true;

            // re-enable all startup & multiplex controls
            FrmNodeSettingsRadioButtonStartupModeScanning.Enabled = true;
            FrmNodeSettingsRadioButtonStartupModeDiagnostic.Enabled = true;
            FrmNodeSettingsNumericUpDownMultiplexLines.Enabled = true;

            // indicator name label
            FrmNodeSettingsLabelMarkerTagAlert.Text = string.Format("Marker Tag Alert:");
            // Label text and position are reset before the branches because the AI indicator case
            // renames and moves both labels. Without the reset, a later rebuild for another node
            // would keep "Operator Lockout:" and "Display Config:".
            FrmNodeSettingsLabelMarkerTagAlert.Location = new Point(10,153);
            FrmNodeSettingsLabelRS485Address.Text = string.Format("RS485 ID:");
            FrmNodeSettingsLabelRS485Address.Location = new Point(212,18);

            // Antenna
            if (m_Node.NodeType == ElriRenNode.SLNodeType.ANTENNA)
            {
                // add visible tabs in a special order - This one First
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsConfigurationTabPage);
                // Pages appear in the order they are added, so Configuration is first and
                // Installation second in every branch. Antennas then add Operation and Diagnostic,
                // and Security comes last only when SupportsAESEncryption is true.
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsInstallationTabPage);
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsOperationTabPage);
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsDiagnosticTabPage);

                // add the Security Tab on supported products
                if (m_Node.SupportsAESEncryption)
                {
                    FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsSecurityTabPage);
                }

                // ENABLE THE FEATURES IN THE UI 
                // HANDLE OPERATION TAB
                // antenna is a quad node
                if (m_Node.SupportsAIQuadNodeAntennas)
                {
                    // add 4 containers 
                    SetOperationTabControlsAIQuadPortAntenna();
                    // The capability checks run quad, AI dual, AI single, older dual, and the
                    // first true one wins. A node reporting several of them gets the quad layout,
                    // and one reporting none gets the single port layout. Each pair sets the
                    // operation and diagnostic layouts for the same port count.
                    SetDiagnosticTabControlsAIQuadPortAntenna();
                }
                // antenna is dual node
                else if (m_Node.SupportsAIDualNodeAntennas)
                {
                    SetOperationTabControlsAIDualPortAntenna();
                    SetDiagnosticTabControlsAIDualPortAntenna();
                }
                // ai single node 
                else if (m_Node.SupportsAISingleNodeAntennas)
                {
                    SetOperationTabControlsAISinglePortAntenna();
                    SetDiagnosticTabControlsAISinglePortAntenna();
                }
                // older dual node ref antenna
                else if (m_Node.SupportsDualNodeAntennas)
                {
                    SetOperationTabControlsDualPortAntenna();
                    SetDiagnosticTabControlsDualPortAntenna();
                }
                // single node antenna
                else
                {
                    SetOperationTabControlsSinglePortAntenna();
                    SetDiagnosticTabControlsSinglePortAntenna();
                }

                // set the hop channel spacing
                if (m_Node.SupportsWideHopChannelSpacing)
                {
                    // Antennas with wide hop channel spacing keep 300, the InitTabPageControls
                    // default, and other antennas get 100. Non-antenna nodes never reach this, so
                    // m_iMinChanBndwSpacing keeps its earlier value for them.
                    m_iMinChanBndwSpacing = 300;
                }
                else
                {
                    m_iMinChanBndwSpacing = 100;
                }

                // set the power slide max level
                if (m_Node.SupportsFullPowerRange)
                {
                    // With full power range, all eight operation and diagnostic power sliders top
                    // out at 200; otherwise they top out at 161. A TrackBar whose value is above a
                    // lowered maximum clamps the value down to it.
                    FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum = 200;
                    FrmNodeSettingsTrackBarPowerLevelPortOne.Maximum = 200;
                    FrmNodeSettingsTrackBarPowerLevelPortTwo.Maximum = 200;
                    FrmNodeSettingsTrackBarPowerLevelPortThree.Maximum = 200;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum = 200;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Maximum = 200;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Maximum = 200;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Maximum = 200;
                }
                else
                {
                    FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum = 161;
                    FrmNodeSettingsTrackBarPowerLevelPortOne.Maximum = 161;
                    FrmNodeSettingsTrackBarPowerLevelPortTwo.Maximum = 161;
                    FrmNodeSettingsTrackBarPowerLevelPortThree.Maximum = 161;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum = 161;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Maximum = 161;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Maximum = 161;
                    FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Maximum = 161;
                }

                // set the product region
                SetNodeRegionControls();
            }
            // Indicators
            else if (m_Node.NodeType == ElriRenNode.SLNodeType.INDICATOR)
            {
                // add visible tabs in a special order - This one First
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsConfigurationTabPage);
                // Indicators get only Configuration and Installation, plus Security when AES is
                // supported. Operation and Diagnostic stay off the tab control, and no region or
                // power limits are changed.
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsInstallationTabPage);

                // add the Security Tab on supported products
                if (m_Node.SupportsAESEncryption)
                {
                    FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsSecurityTabPage);
                }


                // handle on a product basis
                if (m_Node.SupportsAIIndicator)
                {
                    // indictor name label
                    FrmNodeSettingsLabelMarkerTagAlert.Text = string.Format("Operator Lockout:");
                    // For AI indicators the marker tag alert and RS485 labels take new text and
                    // shift left: x moves from 10 to 6 and from 212 to 192.
                    FrmNodeSettingsLabelMarkerTagAlert.Location = new Point(6,153);
                    FrmNodeSettingsLabelRS485Address.Text = string.Format("Display Config:");
                    FrmNodeSettingsLabelRS485Address.Location = new Point(192,18);
                }
            }
            else
            {
                // REMOTES and other nodes

                // add visible tabs in a special order - This one First
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsConfigurationTabPage);
                // All other node types get the same pages as an indicator, plus Security when AES
                // is supported, with no label changes.
                FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsInstallationTabPage);

                // add the Security Tab on supported products
                if (m_Node.SupportsAESEncryption)
                {
                    FrmNodeSettingsTabs.Controls.Add(FrmNodeSettingsSecurityTabPage);
                }
            }

            // set back to default
            FrmNodeSettingsTabs.SelectedIndexChanged += new EventHandler(SelectedIndexChanged_FrmNodeSettingsTabs);	
        }

        // show the diagnostic controls for all four ports
        private void SetDiagnosticTabControlsAIQuadPortAntenna()
        {
            // we have four antennas
            // rename controls, show and set them
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Text = string.Format("Power Level 1:");
            // Shows all four diagnostic power rows for a quad port antenna, labelled Power Level 1
            // to 4 for ports Zero to Three. The rows are stacked 27 units apart at y 72, 99, 126
            // and 153. For ports One to Three it enables and shows the label, slider, value label
            // and indicator; for port Zero only the label is set. It reverses the hiding done by
            // the dual port method when the form is rebuilt for another node.
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Location = new Point(21,72);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Text = string.Format("Power Level 2:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Location = new Point(21,99);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Visible = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Visible = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Enabled = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Text = string.Format("Power Level 3:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Location = new Point(21,126);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Visible = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Enabled = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Visible = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Enabled = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Text = string.Format("Power Level 4:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Location = new Point(21,153);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Visible = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Enabled = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Visible = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Enabled = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Visible = true;
        }

        /// <summary>
        /// Shows the first two diagnostic power rows at the same positions as the quad layout. It
        /// disables and hides all four controls of ports Two and Three, so a form set up earlier
        /// for a quad node loses the extra rows. The hidden sliders keep their value and range.
        /// </summary>
        private void SetDiagnosticTabControlsAIDualPortAntenna()
        {
            // we have two antennas
            // rename controls, show and set them
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Text = string.Format("Power Level 1:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Location = new Point(21,72);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Text = string.Format("Power Level 2:");
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Location = new Point(21,99);
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Visible = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Enabled = true;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Visible = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Enabled = true;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Visible = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Enabled = true;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Visible = true;
            // hide the rest
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Enabled = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Visible = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Enabled = false;
            FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Visible = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Enabled = false;
            FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Visible = false;
        }
        #endregion

        #endregion
	}
}
