/*
 * Declares the controls of a five-tab node settings dialog (configuration, installation,
 * operation, diagnostic, security), with their validation picture boxes, the demand events and
 * flags, and the methods that reset each tab. Each Clear*TabControls method puts one tab's inputs
 * back to a blank state, and all but the configuration one also lower that tab's demand flag.
 * Helper_ClearDemandedFlags lowers the five per-tab flags together without touching any control.
 * The constructor builds the controls, creates an en-US culture and then calls
 * InitTabPageControls; if any of those steps throws, it disposes the base form before the
 * exception reaches the caller. Dispose releases the nine bitmaps, the culture and the components
 * container.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Media;
using System.Data.SqlClient;
using System.Configuration;
using RenviLio;
using System.Globalization;

#endregion

namespace RenviLio
{
	public partial class FrmNodeSettings : Form
	{
        #region Main Controls

        // Tab Control
        public TabControl FrmNodeSettingsTabs;

        //
        // Tab Pages
        // TabPage: Configuration
        private TabPage FrmNodeSettingsConfigurationTabPage;

        // TabPage: Installation
        private TabPage FrmNodeSettingsInstallationTabPage;

        // TabPage: Operation
        private TabPage FrmNodeSettingsOperationTabPage;

        // TabPage: Diagnostic
        private TabPage FrmNodeSettingsDiagnosticTabPage;

        // TabPage: Security
        private TabPage FrmNodeSettingsSecurityTabPage;

        // Buttons

        Button FrmNodeSettingsButtonAccept;
        Button FrmNodeSettingsButtonCancel;
        Button FrmNodeSettingsButtonRefreshUpdate;
        Button FrmNodeSettingsButtonStopUpdate;
        #endregion

        // methods for demand flags
        #region MethodDeclarationForDemanding      
        #region demand Clear flag Declarations
        public void ClearConfigurationTabControls()
        {
            // Numeric inputs go back to their own Minimum rather than to zero, because setting a
            // NumericUpDown Value outside Minimum..Maximum throws ArgumentOutOfRangeException.
            // Unlike the other Clear methods, this one leaves m_bDemandedConfigurationInfo as it
            // is; only Helper_ClearDemandedFlags lowers that flag.
            FrmNodeSettingsNumericUpDownChannelValue.Value = FrmNodeSettingsNumericUpDownChannelValue.Minimum;
            FrmNodeSettingsNumericUpDownRS485AddressValue.Value = FrmNodeSettingsNumericUpDownRS485AddressValue.Minimum;
            // The network ID is held as two text boxes, a high byte and a low byte, and the MAC
            // address as eight boxes, one byte each; all ten are emptied.
            FrmNodeSettingsTextBoxNetworkIDValueHighByte.Clear();
            FrmNodeSettingsTextBoxNetworkIDValueLowByte.Clear();
            FrmNodeSettingsTextBoxMacAddressByteOne.Clear();
            FrmNodeSettingsTextBoxMacAddressByteTwo.Clear();
            FrmNodeSettingsTextBoxMacAddressByteThree.Clear();
            FrmNodeSettingsTextBoxMacAddressByteFour.Clear();
            FrmNodeSettingsTextBoxMacAddressByteFive.Clear();
            FrmNodeSettingsTextBoxMacAddressByteSix.Clear();
            FrmNodeSettingsTextBoxMacAddressByteSeven.Clear();
            FrmNodeSettingsTextBoxMacAddressByteEight.Clear();
            // Both buttons of each enable/disable pair are unchecked, so the pair shows neither
            // choice until a value is loaded into it.
            FrmNodeSettingsRadioButtonReverseInputEnable.Checked = false;
            FrmNodeSettingsRadioButtonReverseInputDisable.Checked = false;
            FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked = false;
            FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked = false;
            FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked = false;
            FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked = false;
            // string.Format("{0}", "-") yields just "-", the placeholder these read-only labels
            // show when no value is present.
            FrmNodeSettingsLabelFirmwareVersionValue.Text = string.Format("{0}", "-");
            FrmNodeSettingsLabelCRCValue.Text = string.Format("{0}", "-");
            FrmNodeSettingsLabelScriptNameValue.Text = string.Format("{0}", "-");
        }
        public void ClearInstallationTabControls()
        {
            // The installation demand flag is lowered together with the controls, so the tab no
            // longer counts as demanded once it is blank.
            m_bDemandedInstallationInfo = false;
            FrmNodeSettingsTextBoxVINValue.Clear();
            // SelectedIndex 0 picks the first entry of each combo box; setting it throws
            // ArgumentOutOfRangeException if the list has no items.
            FrmNodeSettingsComboBoxInstallationTypeValue.SelectedIndex = 0;
            FrmNodeSettingsComboboxVehicletypeValue.SelectedIndex = 0;
            FrmNodeSettingsTextBoxServiceNotesValue.Clear();
        }
        public void ClearOperationTabControls()
        {
            m_bDemandedOperationInfo = false;
            // The scan holdoff resets to index 1, the second entry and not the first, so this
            // combo box must hold at least two items.
            FrmNodeSettingsComboBoxScanHoldoff.SelectedIndex = 1;
            FrmNodeSettingsNumericUpDownMultiplexLines.Value = FrmNodeSettingsNumericUpDownMultiplexLines.Minimum;
            // Neither startup mode is left selected, the same blank state used for the radio pairs
            // on the configuration tab.
            FrmNodeSettingsRadioButtonStartupModeScanning.Checked = false;
            FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked = false;
            // Every trackbar goes to its own Minimum, which is always inside its range, since a
            // TrackBar throws on a Value outside Minimum..Maximum.
            FrmNodeSettingsTrackBarPowerLevelPortZero.Value = FrmNodeSettingsTrackBarPowerLevelPortZero.Minimum;
            FrmNodeSettingsTrackBarPowerLevelPortOne.Value = FrmNodeSettingsTrackBarPowerLevelPortOne.Minimum;
            FrmNodeSettingsTrackBarPowerLevelPortTwo.Value = FrmNodeSettingsTrackBarPowerLevelPortTwo.Minimum;
            FrmNodeSettingsTrackBarPowerLevelPortThree.Value = FrmNodeSettingsTrackBarPowerLevelPortThree.Minimum;
            FrmNodeSettingsTrackbarModulationDepth.Value = FrmNodeSettingsTrackbarModulationDepth.Minimum;
            FrmNodeSettingsTrackBarStartFrequency.Value = FrmNodeSettingsTrackBarStartFrequency.Minimum;
            FrmNodeSettingsTrackBarStopFrequency.Value = FrmNodeSettingsTrackBarStopFrequency.Minimum;
            FrmNodeSettingsTrackBarCurrentFrequency.Value = FrmNodeSettingsTrackBarCurrentFrequency.Minimum;
        }
        public void ClearDiagnosticTabControls()
        {
            // The diagnostic demand flag is lowered here, but the separate diagnostic UID flag is
            // not.
            m_bDemandedDiagnosticInfo = false;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Value = FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Minimum;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Value = FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Minimum;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Value = FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Minimum;
            FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Value = FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Minimum;
            // The threshold is reset to 0 (an int cast to decimal), not to the control's Minimum,
            // so this only succeeds while 0 lies between the threshold control's Minimum and
            // Maximum.
            int iStuff = 0;
            FrmNodeSettingsNumericUpDownDiagnosticThreshold.Value = (decimal)iStuff;

            FrmNodeSettingsTextBoxDiagnosticUID.Text = (string.Empty);
        }

        public void ClearSecurityTabControls()
        {
            // Besides the demand flag, the network key focus flag is also lowered, together with
            // the key text itself.
            m_bDemandedSecurityInfo = false;
            m_bNetworkKeyFocus = false;
            FrmNodeSettingsTextBoxNetworkKey.Text = (string.Empty);
        }
        // use this method to clear the demand flags, used when refreshing configuration information.
        public void Helper_ClearDemandedFlags()
        {
            // Only these five per-tab flags are lowered; m_bDemandedDiagnosticUIDInfo keeps its
            // value, and no control is changed.
            m_bDemandedConfigurationInfo = false;
            m_bDemandedInstallationInfo = false;
            m_bDemandedOperationInfo = false;
            m_bDemandedDiagnosticInfo = false;
            m_bDemandedSecurityInfo = false;
        }
        #endregion
      #endregion

        #region Declaration of Variables

        #region configuration tab page

        Label FrmNodeSettingsLabelChannel;
        Label FrmNodeSettingsLabelRS485Address;
        Label FrmNodeSettingsLabelNetworkID;
        Label FrmNodeSettingsLabelMacAddress;
        Label FrmNodeSettingsLabelReverseInput;
        Label FrmNodeSettingsLabelCommErrorBeep;
        Label FrmNodeSettingsLabelMarkerTagAlert;
        Label FrmNodeSettingsLabelFirmwareVersion;
        Label FrmNodeSettingsLabelFirmwareVersionValue;
        Label FrmNodeSettingsLabelCRC;
        Label FrmNodeSettingsLabelCRCValue;
        Label FrmNodeSettingsLabelScriptName;
        Label FrmNodeSettingsLabelScriptNameValue;

        /// <summary>
        /// Channel and RS485 address are numeric inputs; ClearConfigurationTabControls resets both
        /// to their Minimum.
        /// </summary>
        NumericUpDown FrmNodeSettingsNumericUpDownChannelValue;
        NumericUpDown FrmNodeSettingsNumericUpDownRS485AddressValue;

        TextBox FrmNodeSettingsTextBoxNetworkIDValueHighByte;
        TextBox FrmNodeSettingsTextBoxNetworkIDValueLowByte;
        TextBox FrmNodeSettingsTextBoxMacAddressByteOne;
        TextBox FrmNodeSettingsTextBoxMacAddressByteTwo;
        TextBox FrmNodeSettingsTextBoxMacAddressByteThree;
        TextBox FrmNodeSettingsTextBoxMacAddressByteFour;
        TextBox FrmNodeSettingsTextBoxMacAddressByteFive;
        TextBox FrmNodeSettingsTextBoxMacAddressByteSix;
        TextBox FrmNodeSettingsTextBoxMacAddressByteSeven;
        TextBox FrmNodeSettingsTextBoxMacAddressByteEight;

        /// <summary>
        /// Three enable/disable radio pairs; clearing unchecks both halves of each pair.
        /// </summary>
        RadioButton FrmNodeSettingsRadioButtonReverseInputEnable;
        RadioButton FrmNodeSettingsRadioButtonReverseInputDisable;
        RadioButton FrmNodeSettingsRadioButtonCommErrorBeepEnable;
        RadioButton FrmNodeSettingsRadioButtonCommErrorBeepDisable;
        RadioButton FrmNodeSettingsRadioButtonMarkerTagAlertEnable;
        RadioButton FrmNodeSettingsRadioButtonMarkerTagAlertDisable;
        #endregion

        #region installation tab page

        Label FrmNodeSettingsLabelVIN;
        Label FrmNodeSettingsLabelInstallationType;
        Label FrmNodeSettingsLabelVehicleType;
        Label FrmNodeSettingsLabelServiceNotes;

        /// <summary>
        /// VIN and service notes are free text; installation type and vehicle type are combo boxes
        /// that ClearInstallationTabControls resets to their first item.
        /// </summary>
        TextBox FrmNodeSettingsTextBoxVINValue;
        TextBox FrmNodeSettingsTextBoxServiceNotesValue;

        ComboBox FrmNodeSettingsComboBoxInstallationTypeValue;
        ComboBox FrmNodeSettingsComboboxVehicletypeValue;
        #endregion

        #region Operation tab page

        // controls
        Label FrmNodeSettingsLabelPowerLevelPortZero;
        Label FrmNodeSettingsLabelPowerLevelPortOne;
        Label FrmNodeSettingsLabelPowerLevelPortTwo;
        Label FrmNodeSettingsLabelPowerLevelPortThree;
        Label FrmNodeSettingsLabelPowerLevelPortZeroValue;
        Label FrmNodeSettingsLabelPowerLevelPortOneValue;
        Label FrmNodeSettingsLabelPowerLevelPortTwoValue;
        Label FrmNodeSettingsLabelPowerLevelPortThreeValue;
        Label FrmNodeSettingsLabelModulationDepth;
        Label FrmNodeSettingsLabelModulationDepthValue;
        Label FrmNodeSettingsLabelStartFrequency;
        Label FrmNodeSettingsLabelStartFrequencyValue;
        Label FrmNodeSettingsLabelStopFrequency;
        Label FrmNodeSettingsLabelStopFrequencyValue;
        Label FrmNodeSettingsLabelCurrentFrequency;
        Label FrmNodeSettingsLabelCurrentFrequencyValue;
        Label FrmNodeSettingsLabelScanHoldoff;
        Label FrmNodeSettingsLabelMultiplexLines;
        Label FrmNodeSettingsLabelStartupMode;



        /// <summary>
        /// Four per-port power level trackbars plus modulation depth and start, stop and current
        /// frequency; each has a matching value label declared above.
        /// </summary>
        TrackBar FrmNodeSettingsTrackBarPowerLevelPortZero;
        TrackBar FrmNodeSettingsTrackBarPowerLevelPortOne;
        TrackBar FrmNodeSettingsTrackBarPowerLevelPortTwo;
        TrackBar FrmNodeSettingsTrackBarPowerLevelPortThree;
        TrackBar FrmNodeSettingsTrackbarModulationDepth;
        TrackBar FrmNodeSettingsTrackBarStartFrequency;
        TrackBar FrmNodeSettingsTrackBarStopFrequency;
        TrackBar FrmNodeSettingsTrackBarCurrentFrequency;
        
        /// <summary>
        /// ClearOperationTabControls resets the multiplex lines input to its Minimum.
        /// </summary>
        NumericUpDown FrmNodeSettingsNumericUpDownMultiplexLines;

        ComboBox FrmNodeSettingsComboBoxScanHoldoff;


        RadioButton FrmNodeSettingsRadioButtonStartupModeScanning;
        RadioButton FrmNodeSettingsRadioButtonStartupModeDiagnostic;
        #endregion

        #region diagnostic tab page

        Label FrmNodeSettingsLabelDiagnosticThreshold;
        Label FrmNodeSettingsLabelDiagnosticUID;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortZero;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortOne;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortThree;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue;
        Label FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue;

        /// <summary>
        /// Threshold input, UID text box with its refresh button, and four per-port diagnostic
        /// power trackbars.
        /// </summary>
        NumericUpDown FrmNodeSettingsNumericUpDownDiagnosticThreshold;

        // textbox
        TextBox FrmNodeSettingsTextBoxDiagnosticUID;
        
        // Trackbar
        TrackBar FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero;
        TrackBar FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne;
        TrackBar FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo;
        TrackBar FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree;
        // button
        Button FrmNodeSettingsButtonDiagnosticUIDRefresh;
        /// <summary>
        /// Although declared with the diagnostic controls, this flag is cleared by
        /// ClearSecurityTabControls together with the network key box.
        /// </summary>
        bool m_bNetworkKeyFocus;
        #endregion

        #region security tab page
        Label FrmNodeSettingsLabelNetworkKey;
        TextBox FrmNodeSettingsTextBoxNetworkKey;
        #endregion

        // Validation of constraints and controls.
        public ValidationPicBox FrmNodeSettingsPicBoxChannelValid;
        /// <summary>
        /// One ValidationPicBox per validated input; all are public except the one for the network
        /// key.
        /// </summary>
        public ValidationPicBox FrmNodeSettingsPicBoxRS485AddressValid;
        public ValidationPicBox FrmNodeSettingsPicBoxNetworkIDValid;
        public ValidationPicBox FrmNodeSettingsPicBoxMacAddressValid;
        public ValidationPicBox FrmNodeSettingsPixBoxReverseInputValid;
        public ValidationPicBox FrmNodeSettingsPicBoxCommErrorBeepInputValid;
        public ValidationPicBox FrmNodeSettingsPicBoxMarkerTagAlertInputValid;
        public ValidationPicBox FrmNodeSettingsPicBoxVINValid;
        public ValidationPicBox FrmNodeSettingsPicBoxInstallationTypeValid;
        public ValidationPicBox FrmNodeSettingsPicBoxVehicleTypeValid;
        public ValidationPicBox FrmNodeSettingsPicBoxServiceNotesValid;
        public ValidationPicBox FrmNodeSettingsPicBoxScanHoldoffValid;
        public ValidationPicBox FrmNodeSettingsPicBoxMultiplexLinesValid;
        public ValidationPicBox FrmNodeSettingsPicBoxStartupModeValid;
        public ValidationPicBox FrmNodeSettingsPicBoxPowerLevelPortZeroValid;
        public ValidationPicBox FrmNodeSettingsPicBoxPowerLevelPortOneValid;
        public ValidationPicBox FrmNodeSettingsPicBoxPowerLevelPortTwoValid;
        public ValidationPicBox FrmNodeSettingsPicBoxPowerLevelPortThreeValid;
        public ValidationPicBox FrmNodeSettingsPicBoxModulationDepthValid;
        public ValidationPicBox FrmNodeSettingsPicBoxStartFrequencyValid;
        public ValidationPicBox FrmNodeSettingsPicBoxStopFrequencyValid;
        public ValidationPicBox FrmNodeSettingsPicBoxCurrentFrequencyValid;
        public ValidationPicBox FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid;
        public ValidationPicBox FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid;
        public ValidationPicBox FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid;
        public ValidationPicBox FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid;
        public ValidationPicBox FrmNodeSettingsPicBoxDiagnosticThresholdValid;
        public ValidationPicBox FrmNodeSettingsPicBoxDiagnosticUIDValid;
        private ValidationPicBox FrmNodeSettingsPicBoxNetworkKeyValid;
        #endregion


        #region Main - Declarations
        /// <summary>
        /// Six demand events of type DemandNodeSettingsTabInfoEventHandler, one per tab plus one
        /// for the diagnostic UID; each has a matching m_bDemanded flag below, six of each.
        /// </summary>
        public event DemandNodeSettingsTabInfoEventHandler DemandConfigurationTabInfo;
        public event DemandNodeSettingsTabInfoEventHandler DemandInstallationTabInfo;
        public event DemandNodeSettingsTabInfoEventHandler DemandOperationTabInfo;
        public event DemandNodeSettingsTabInfoEventHandler DemandDiagnosticTabInfo;
        public event DemandNodeSettingsTabInfoEventHandler DemandDiagnosticUIDInfo;
        public event DemandNodeSettingsTabInfoEventHandler DemandSecurityTabInfo;

        /// <summary>
        /// Because the field is typed ValueType, a struct assigned through WindowLocation is boxed,
        /// and a caller must cast it back to its own type when reading it.
        /// </summary>
        private ValueType m_ParentLocation;
        public ValueType WindowLocation
        {
            get { return m_ParentLocation; }
            set { m_ParentLocation = value; }
        }
        int m_iMinHopSeqFreqDec;
        int m_iMaxHopSeqFreqDec;
        int m_iMinChanBndwSpacing;
        #endregion

        /// <summary>
        /// Public field, so code outside the form can read or replace the node directly.
        /// </summary>
        public ElriRenNode m_Node;


        /// <summary>
        /// One demand flag per demand event; the per-tab ones are lowered by the Clear methods and
        /// by Helper_ClearDemandedFlags.
        /// </summary>
        private bool m_bDemandedConfigurationInfo;
        private bool m_bDemandedInstallationInfo;
        private bool m_bDemandedDiagnosticInfo;
        private bool m_bDemandedDiagnosticUIDInfo;
        private bool m_bDemandedOperationInfo;
        private bool m_bDemandedSecurityInfo;
        private bool m_bLockRange;

        /// <summary>
        /// Dispose releases the bitmaps and the culture only when this container is non-null.
        /// </summary>
        private Container components;

        #region Declaration of Images
        /// <summary>
        /// The nine bitmaps are each disposed in Dispose, inside the components null check.
        /// </summary>
        private Bitmap m_ImageRefreshDiagnosticGray;
        private Bitmap m_ImageRefreshDiagnosticGreen;
        private Bitmap m_ImageRefreshGray;
        private Bitmap m_ImageRefreshGreen;
        private Bitmap m_ImageStopUpdateGray;
        private Bitmap m_ImageStopUpdateGreen;
        private Bitmap m_ImageValidateFalse;
        private Bitmap m_ImageValidateTrue;
        private Bitmap m_ImageValidateUnused;
        #endregion

        /// <summary>
        /// Created in the constructor right after InitializeComponent.
        /// </summary>
        private CultureInfo m_CultureEnUS;

        public FrmNodeSettings()
		{
			// This stays false unless every step of the try block completes; the finally block
			// uses it to detect a failed construction.
			bool bInitOK = false;
			try
			{
				// The controls are built first, then the culture, then InitTabPageControls, in
				// that order.
				InitializeComponent();
				m_CultureEnUS = new CultureInfo("en-US");

				InitTabPageControls();
				bInitOK = true;
			}
			finally
			{
				// On failure, base.Dispose(true) is called directly, so the override below, with
				// its bitmap cleanup, is not run; the finally block has no catch, so the exception
				// still propagates to the caller.
				if (!bInitOK)
				{
					base.Dispose(true);
				}
			}
		}

        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose() and false from a finalizer, and
            // managed objects are released only in the first case.
            if( disposing )
            {
                // Everything released here, the nine bitmaps, the culture and the container, sits
                // inside this check, so when components is null none of them is disposed.
                if (components != null) 
                {
                    // Each bitmap is null-checked on its own, since any of them may never have
                    // been created.
                    if( m_ImageRefreshGreen != null )
                    {
                        m_ImageRefreshGreen.Dispose();
                    }
                    if (m_ImageRefreshGray != null)
                    {
                        m_ImageRefreshGray.Dispose();
                    }
                    if( m_ImageStopUpdateGreen != null )
                    {
                        m_ImageStopUpdateGreen.Dispose();
                    }
                    if (m_ImageStopUpdateGray != null)
                    {
                        m_ImageStopUpdateGray.Dispose();
                    }
                    if (m_ImageValidateTrue != null)
                    {
                        m_ImageValidateTrue.Dispose();
                    }
                    if( m_ImageValidateFalse != null )
                    {
                        m_ImageValidateFalse.Dispose();
                    }
                    if( m_ImageValidateUnused != null )
                    {
                        m_ImageValidateUnused.Dispose();
                    }
                    if( m_ImageRefreshDiagnosticGreen != null )
                    {
                        m_ImageRefreshDiagnosticGreen.Dispose();
                    }
                    if( m_ImageRefreshDiagnosticGray != null )
                    {
                        m_ImageRefreshDiagnosticGray.Dispose();
                    }
                    // The as cast gives null for a type that does not implement IDisposable, in
                    // which case the Dispose call is skipped.
                    IDisposable disposableCulture = m_CultureEnUS as IDisposable;
                    if (disposableCulture != null)
                    {
                        disposableCulture.Dispose();
                    }
                    // The container, which holds components created by the designer, is disposed
                    // after the bitmaps.
                    components.Dispose();
                }
            }
            // The base form is always disposed, whether disposing is true or false and whether or
            // not components is null.
            base.Dispose(disposing);
        }
    }
}
