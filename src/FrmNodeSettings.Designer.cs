using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenviLio
{
	public partial class FrmNodeSettings : Form
	{
		/// <summary>
		/// Places the form where the main window stands, as the other dialogs do in OnLoad, builds
		/// the tabs for the node's type and reads the first tab.
		/// </summary>
		private void Load_FrmNodeSettings(object l_Sender, EventArgs l_EventArgs)
		{
			Point l_Location = (Point)m_ParentLocation;
			SetDesktopLocation(l_Location.X, l_Location.Y);
			SetNodeTypeControlTabs();
			SelectedIndexChanged_FrmNodeSettingsTabs(FrmNodeSettingsTabs, l_EventArgs);
		}

		/// <summary>
		/// Builds the five-tab layout; controls take their live values from other handlers.
		/// </summary>
		private void InitializeComponent() {
			this.FrmNodeSettingsTabs = new System.Windows.Forms.TabControl();
			this.FrmNodeSettingsConfigurationTabPage = new System.Windows.Forms.TabPage();
			this.FrmNodeSettingsLabelScriptNameValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelScriptName = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelCRCValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelCRC = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelFirmwareVersionValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelFirmwareVersion = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid = new ValidationPicBox();
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsLabelMarkerTagAlert = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid = new ValidationPicBox();
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsLabelCommErrorBeep = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPixBoxReverseInputValid = new ValidationPicBox();
			this.FrmNodeSettingsRadioButtonReverseInputDisable = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsRadioButtonReverseInputEnable = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsLabelReverseInput = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxMacAddressValid = new ValidationPicBox();
			this.FrmNodeSettingsTextBoxMacAddressByteEight = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteSeven = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteSix = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteFive = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteFour = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteThree = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteTwo = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxMacAddressByteOne = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsLabelMacAddress = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxNetworkIDValid = new ValidationPicBox();
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsLabelNetworkID = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxRS485AddressValid = new ValidationPicBox();
			this.FrmNodeSettingsNumericUpDownRS485AddressValue = new System.Windows.Forms.NumericUpDown();
			this.FrmNodeSettingsLabelRS485Address = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxChannelValid = new ValidationPicBox();
			this.FrmNodeSettingsNumericUpDownChannelValue = new System.Windows.Forms.NumericUpDown();
			this.FrmNodeSettingsLabelChannel = new System.Windows.Forms.Label();
			this.FrmNodeSettingsInstallationTabPage = new System.Windows.Forms.TabPage();
			this.FrmNodeSettingsPicBoxServiceNotesValid = new ValidationPicBox();
			this.FrmNodeSettingsTextBoxServiceNotesValue = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsLabelServiceNotes = new System.Windows.Forms.Label();
			this.FrmNodeSettingsComboboxVehicletypeValue = new System.Windows.Forms.ComboBox();
			this.FrmNodeSettingsLabelVehicleType = new System.Windows.Forms.Label();
			this.FrmNodeSettingsComboBoxInstallationTypeValue = new System.Windows.Forms.ComboBox();
			this.FrmNodeSettingsLabelInstallationType = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTextBoxVINValue = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsLabelVIN = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxVehicleTypeValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxInstallationTypeValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxVINValid = new ValidationPicBox();
			this.FrmNodeSettingsOperationTabPage = new System.Windows.Forms.TabPage();
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid = new ValidationPicBox();
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarPowerLevelPortThree = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelPowerLevelPortThree = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelPowerLevelPortTwo = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelCurrentFrequencyValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarCurrentFrequency = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelCurrentFrequency = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelStopFrequencyValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarStopFrequency = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelStopFrequency = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelStartFrequencyValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarStartFrequency = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelStartFrequency = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelModulationDepthValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackbarModulationDepth = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelModulationDepth = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelPowerLevelPortOneValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarPowerLevelPortOne = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelPowerLevelPortOne = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarPowerLevelPortZero = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelPowerLevelPortZero = new System.Windows.Forms.Label();
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsRadioButtonStartupModeScanning = new System.Windows.Forms.RadioButton();
			this.FrmNodeSettingsLabelStartupMode = new System.Windows.Forms.Label();
			this.FrmNodeSettingsNumericUpDownMultiplexLines = new System.Windows.Forms.NumericUpDown();
			this.FrmNodeSettingsLabelMultiplexLines = new System.Windows.Forms.Label();
			this.FrmNodeSettingsComboBoxScanHoldoff = new System.Windows.Forms.ComboBox();
			this.FrmNodeSettingsLabelScanHoldoff = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxStopFrequencyValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxStartFrequencyValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxModulationDepthValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxStartupModeValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxMultiplexLinesValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxScanHoldoffValid = new ValidationPicBox();
			this.FrmNodeSettingsDiagnosticTabPage = new System.Windows.Forms.TabPage();
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid = new ValidationPicBox();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid = new ValidationPicBox();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid = new ValidationPicBox();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne = new System.Windows.Forms.Label();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue = new System.Windows.Forms.Label();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero = new System.Windows.Forms.TrackBar();
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero = new System.Windows.Forms.Label();
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh = new System.Windows.Forms.Button();
			this.FrmNodeSettingsTextBoxDiagnosticUID = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsLabelDiagnosticUID = new System.Windows.Forms.Label();
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold = new System.Windows.Forms.NumericUpDown();
			this.FrmNodeSettingsLabelDiagnosticThreshold = new System.Windows.Forms.Label();
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid = new ValidationPicBox();
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid = new ValidationPicBox();
			this.FrmNodeSettingsSecurityTabPage = new System.Windows.Forms.TabPage();
			this.FrmNodeSettingsPicBoxNetworkKeyValid = new ValidationPicBox();
			this.FrmNodeSettingsTextBoxNetworkKey = new System.Windows.Forms.TextBox();
			this.FrmNodeSettingsLabelNetworkKey = new System.Windows.Forms.Label();
			this.FrmNodeSettingsButtonAccept = new System.Windows.Forms.Button();
			this.FrmNodeSettingsButtonCancel = new System.Windows.Forms.Button();
			this.FrmNodeSettingsButtonRefreshUpdate = new System.Windows.Forms.Button();
			this.FrmNodeSettingsButtonStopUpdate = new System.Windows.Forms.Button();
			this.FrmNodeSettingsTabs.SuspendLayout();
			this.FrmNodeSettingsConfigurationTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxCommErrorBeepInputValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPixBoxReverseInputValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxMacAddressValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxNetworkIDValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxRS485AddressValid).BeginInit();
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxChannelValid).BeginInit();
			this.FrmNodeSettingsNumericUpDownChannelValue.BeginInit();
			this.FrmNodeSettingsInstallationTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxServiceNotesValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxVehicleTypeValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxInstallationTypeValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxVINValid).BeginInit();
			this.FrmNodeSettingsOperationTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid).BeginInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.BeginInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.BeginInit();
			this.FrmNodeSettingsTrackBarCurrentFrequency.BeginInit();
			this.FrmNodeSettingsTrackBarStopFrequency.BeginInit();
			this.FrmNodeSettingsTrackBarStartFrequency.BeginInit();
			this.FrmNodeSettingsTrackbarModulationDepth.BeginInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.BeginInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.BeginInit();
			this.FrmNodeSettingsNumericUpDownMultiplexLines.BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxCurrentFrequencyValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxStopFrequencyValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxStartFrequencyValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxModulationDepthValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortOneValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxStartupModeValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxMultiplexLinesValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxScanHoldoffValid).BeginInit();
			this.FrmNodeSettingsDiagnosticTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid).BeginInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid).BeginInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid).BeginInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.BeginInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.BeginInit();
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticUIDValid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticThresholdValid).BeginInit();
			this.FrmNodeSettingsSecurityTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxNetworkKeyValid).BeginInit();
			this.SuspendLayout();
			//
			// FrmNodeSettingsTabs
			//
			this.FrmNodeSettingsTabs.Controls.Add(this.FrmNodeSettingsConfigurationTabPage);
			this.FrmNodeSettingsTabs.Controls.Add(this.FrmNodeSettingsInstallationTabPage);
			this.FrmNodeSettingsTabs.Controls.Add(this.FrmNodeSettingsOperationTabPage);
			this.FrmNodeSettingsTabs.Controls.Add(this.FrmNodeSettingsDiagnosticTabPage);
			this.FrmNodeSettingsTabs.Controls.Add(this.FrmNodeSettingsSecurityTabPage);
			this.FrmNodeSettingsTabs.Location = new System.Drawing.Point(12, 12);
			this.FrmNodeSettingsTabs.Name = "FrmNodeSettingsTabs";
			this.FrmNodeSettingsTabs.SelectedIndex = 0;
			this.FrmNodeSettingsTabs.Size = new System.Drawing.Size(368, 287);
			this.FrmNodeSettingsTabs.TabIndex = 0;
			this.FrmNodeSettingsTabs.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_FrmNodeSettingsTabs);
			//
			// FrmNodeSettingsConfigurationTabPage
			//
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelScriptNameValue);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelScriptName);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelCRCValue);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelCRC);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelFirmwareVersionValue);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelFirmwareVersion);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelMarkerTagAlert);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxCommErrorBeepInputValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonCommErrorBeepDisable);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonCommErrorBeepEnable);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelCommErrorBeep);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPixBoxReverseInputValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonReverseInputDisable);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonReverseInputEnable);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelReverseInput);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxMacAddressValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteEight);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteSeven);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteSix);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteFive);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteFour);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteThree);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteTwo);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxMacAddressByteOne);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelMacAddress);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxNetworkIDValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxNetworkIDValueLowByte);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxNetworkIDValueHighByte);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelNetworkID);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxRS485AddressValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsNumericUpDownRS485AddressValue);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelRS485Address);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxChannelValid);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsNumericUpDownChannelValue);
			this.FrmNodeSettingsConfigurationTabPage.Controls.Add(this.FrmNodeSettingsLabelChannel);
			this.FrmNodeSettingsConfigurationTabPage.Location = new System.Drawing.Point(4, 22);
			this.FrmNodeSettingsConfigurationTabPage.Name = "FrmNodeSettingsConfigurationTabPage";
			this.FrmNodeSettingsConfigurationTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.FrmNodeSettingsConfigurationTabPage.Size = new System.Drawing.Size(360, 261);
			this.FrmNodeSettingsConfigurationTabPage.TabIndex = 1;
			this.FrmNodeSettingsConfigurationTabPage.Text = "Configuration";
			this.FrmNodeSettingsConfigurationTabPage.UseVisualStyleBackColor = true;
			//
			// FrmNodeSettingsLabelScriptNameValue
			//
			this.FrmNodeSettingsLabelScriptNameValue.AutoSize = true;
			this.FrmNodeSettingsLabelScriptNameValue.Location = new System.Drawing.Point(102, 234);
			this.FrmNodeSettingsLabelScriptNameValue.Name = "FrmNodeSettingsLabelScriptNameValue";
			this.FrmNodeSettingsLabelScriptNameValue.Size = new System.Drawing.Size(0, 13);
			this.FrmNodeSettingsLabelScriptNameValue.TabIndex = 38;
			//
			// FrmNodeSettingsLabelScriptName
			//
			this.FrmNodeSettingsLabelScriptName.AutoSize = true;
			this.FrmNodeSettingsLabelScriptName.Location = new System.Drawing.Point(62, 234);
			this.FrmNodeSettingsLabelScriptName.Name = "FrmNodeSettingsLabelScriptName";
			this.FrmNodeSettingsLabelScriptName.Size = new System.Drawing.Size(37, 13);
			this.FrmNodeSettingsLabelScriptName.TabIndex = 39;
			this.FrmNodeSettingsLabelScriptName.Text = "Script:";
			//
			// FrmNodeSettingsLabelCRCValue
			//
			this.FrmNodeSettingsLabelCRCValue.AutoSize = true;
			this.FrmNodeSettingsLabelCRCValue.Location = new System.Drawing.Point(102, 207);
			this.FrmNodeSettingsLabelCRCValue.Name = "FrmNodeSettingsLabelCRCValue";
			this.FrmNodeSettingsLabelCRCValue.Size = new System.Drawing.Size(0, 13);
			this.FrmNodeSettingsLabelCRCValue.TabIndex = 37;
			//
			// FrmNodeSettingsLabelCRC
			//
			this.FrmNodeSettingsLabelCRC.AutoSize = true;
			this.FrmNodeSettingsLabelCRC.Location = new System.Drawing.Point(67, 207);
			this.FrmNodeSettingsLabelCRC.Name = "FrmNodeSettingsLabelCRC";
			this.FrmNodeSettingsLabelCRC.Size = new System.Drawing.Size(32, 13);
			this.FrmNodeSettingsLabelCRC.TabIndex = 36;
			this.FrmNodeSettingsLabelCRC.Text = "CRC:";
			//
			// FrmNodeSettingsLabelFirmwareVersionValue
			//
			this.FrmNodeSettingsLabelFirmwareVersionValue.AutoSize = true;
			this.FrmNodeSettingsLabelFirmwareVersionValue.Location = new System.Drawing.Point(102, 180);
			this.FrmNodeSettingsLabelFirmwareVersionValue.Name = "FrmNodeSettingsLabelFirmwareVersionValue";
			this.FrmNodeSettingsLabelFirmwareVersionValue.Size = new System.Drawing.Size(0, 13);
			this.FrmNodeSettingsLabelFirmwareVersionValue.TabIndex = 35;
			//
			// FrmNodeSettingsLabelFirmwareVersion
			//
			this.FrmNodeSettingsLabelFirmwareVersion.AutoSize = true;
			this.FrmNodeSettingsLabelFirmwareVersion.Location = new System.Drawing.Point(9, 180);
			this.FrmNodeSettingsLabelFirmwareVersion.Name = "FrmNodeSettingsLabelFirmwareVersion";
			this.FrmNodeSettingsLabelFirmwareVersion.Size = new System.Drawing.Size(90, 13);
			this.FrmNodeSettingsLabelFirmwareVersion.TabIndex = 34;
			this.FrmNodeSettingsLabelFirmwareVersion.Text = "Firmware Version:";
			//
			// FrmNodeSettingsPicBoxMarkerTagAlertInputValid
			//
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid.Location = new System.Drawing.Point(334, 149);
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid.Name = "FrmNodeSettingsPicBoxMarkerTagAlertInputValid";
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid.TabIndex = 33;
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid.TabStop = false;
			this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid.ValidationStatus = false;
			//
			// FrmNodeSettingsRadioButtonMarkerTagAlertDisable
			//
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.AutoSize = true;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Location = new System.Drawing.Point(170, 151);
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Name = "FrmNodeSettingsRadioButtonMarkerTagAlertDisable";
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Size = new System.Drawing.Size(66, 17);
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.TabIndex = 32;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.TabStop = true;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Text = "Disabled";
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonMarkerTagAlertDisable);
			//
			// FrmNodeSettingsRadioButtonMarkerTagAlertEnable
			//
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.AutoSize = true;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Location = new System.Drawing.Point(102, 151);
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Name = "FrmNodeSettingsRadioButtonMarkerTagAlertEnable";
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Size = new System.Drawing.Size(64, 17);
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.TabIndex = 31;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.TabStop = true;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Text = "Enabled";
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonMarkerTagAlertEnable);
			//
			// FrmNodeSettingsLabelMarkerTagAlert
			//
			this.FrmNodeSettingsLabelMarkerTagAlert.AutoSize = true;
			this.FrmNodeSettingsLabelMarkerTagAlert.Location = new System.Drawing.Point(10, 153);
			this.FrmNodeSettingsLabelMarkerTagAlert.Name = "FrmNodeSettingsLabelMarkerTagAlert";
			this.FrmNodeSettingsLabelMarkerTagAlert.Size = new System.Drawing.Size(89, 13);
			this.FrmNodeSettingsLabelMarkerTagAlert.TabIndex = 30;
			this.FrmNodeSettingsLabelMarkerTagAlert.Text = "Marker Tag Alert:";
			//
			// FrmNodeSettingsPicBoxCommErrorBeepInputValid
			//
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid.Location = new System.Drawing.Point(334, 122);
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid.Name = "FrmNodeSettingsPicBoxCommErrorBeepInputValid";
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid.TabIndex = 29;
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid.TabStop = false;
			this.FrmNodeSettingsPicBoxCommErrorBeepInputValid.ValidationStatus = false;
			//
			// FrmNodeSettingsRadioButtonCommErrorBeepDisable
			//
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.AutoSize = true;
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Location = new System.Drawing.Point(170, 124);
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Name = "FrmNodeSettingsRadioButtonCommErrorBeepDisable";
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Size = new System.Drawing.Size(66, 17);
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.TabIndex = 28;
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.TabStop = true;
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Text = "Disabled";
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonCommErrorBeepDisable.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonCommErrorBeepDisable);
			//
			// FrmNodeSettingsRadioButtonCommErrorBeepEnable
			//
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.AutoSize = true;
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Location = new System.Drawing.Point(102, 124);
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Name = "FrmNodeSettingsRadioButtonCommErrorBeepEnable";
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Size = new System.Drawing.Size(64, 17);
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.TabIndex = 27;
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.TabStop = true;
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Text = "Enabled";
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonCommErrorBeepEnable.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonCommErrorBeepEnable);
			//
			// FrmNodeSettingsLabelCommErrorBeep
			//
			this.FrmNodeSettingsLabelCommErrorBeep.AutoSize = true;
			this.FrmNodeSettingsLabelCommErrorBeep.Location = new System.Drawing.Point(7, 126);
			this.FrmNodeSettingsLabelCommErrorBeep.Name = "FrmNodeSettingsLabelCommErrorBeep";
			this.FrmNodeSettingsLabelCommErrorBeep.Size = new System.Drawing.Size(92, 13);
			this.FrmNodeSettingsLabelCommErrorBeep.TabIndex = 26;
			this.FrmNodeSettingsLabelCommErrorBeep.Text = "Comm Error Beep:";
			//
			// FrmNodeSettingsPixBoxReverseInputValid
			//
			this.FrmNodeSettingsPixBoxReverseInputValid.Location = new System.Drawing.Point(334, 95);
			this.FrmNodeSettingsPixBoxReverseInputValid.Name = "FrmNodeSettingsPixBoxReverseInputValid";
			this.FrmNodeSettingsPixBoxReverseInputValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPixBoxReverseInputValid.TabIndex = 25;
			this.FrmNodeSettingsPixBoxReverseInputValid.TabStop = false;
			this.FrmNodeSettingsPixBoxReverseInputValid.ValidationStatus = false;
			//
			// FrmNodeSettingsRadioButtonReverseInputDisable
			//
			this.FrmNodeSettingsRadioButtonReverseInputDisable.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonReverseInputDisable.AutoSize = true;
			this.FrmNodeSettingsRadioButtonReverseInputDisable.Location = new System.Drawing.Point(170, 97);
			this.FrmNodeSettingsRadioButtonReverseInputDisable.Name = "FrmNodeSettingsRadioButtonReverseInputDisable";
			this.FrmNodeSettingsRadioButtonReverseInputDisable.Size = new System.Drawing.Size(66, 17);
			this.FrmNodeSettingsRadioButtonReverseInputDisable.TabIndex = 24;
			this.FrmNodeSettingsRadioButtonReverseInputDisable.TabStop = true;
			this.FrmNodeSettingsRadioButtonReverseInputDisable.Text = "Disabled";
			this.FrmNodeSettingsRadioButtonReverseInputDisable.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonReverseInputDisable.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonReverseInputDisable);
			//
			// FrmNodeSettingsRadioButtonReverseInputEnable
			//
			this.FrmNodeSettingsRadioButtonReverseInputEnable.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonReverseInputEnable.AutoSize = true;
			this.FrmNodeSettingsRadioButtonReverseInputEnable.Location = new System.Drawing.Point(102, 97);
			this.FrmNodeSettingsRadioButtonReverseInputEnable.Name = "FrmNodeSettingsRadioButtonReverseInputEnable";
			this.FrmNodeSettingsRadioButtonReverseInputEnable.Size = new System.Drawing.Size(64, 17);
			this.FrmNodeSettingsRadioButtonReverseInputEnable.TabIndex = 23;
			this.FrmNodeSettingsRadioButtonReverseInputEnable.TabStop = true;
			this.FrmNodeSettingsRadioButtonReverseInputEnable.Text = "Enabled";
			this.FrmNodeSettingsRadioButtonReverseInputEnable.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonReverseInputEnable.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonReverseInputEnable);
			//
			// FrmNodeSettingsLabelReverseInput
			//
			this.FrmNodeSettingsLabelReverseInput.AutoSize = true;
			this.FrmNodeSettingsLabelReverseInput.Location = new System.Drawing.Point(22, 99);
			this.FrmNodeSettingsLabelReverseInput.Name = "FrmNodeSettingsLabelReverseInput";
			this.FrmNodeSettingsLabelReverseInput.Size = new System.Drawing.Size(77, 13);
			this.FrmNodeSettingsLabelReverseInput.TabIndex = 22;
			this.FrmNodeSettingsLabelReverseInput.Text = "Reverse Input:";
			//
			// FrmNodeSettingsPicBoxMacAddressValid
			//
			this.FrmNodeSettingsPicBoxMacAddressValid.Location = new System.Drawing.Point(334, 68);
			this.FrmNodeSettingsPicBoxMacAddressValid.Name = "FrmNodeSettingsPicBoxMacAddressValid";
			this.FrmNodeSettingsPicBoxMacAddressValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxMacAddressValid.TabIndex = 21;
			this.FrmNodeSettingsPicBoxMacAddressValid.TabStop = false;
			this.FrmNodeSettingsPicBoxMacAddressValid.ValidationStatus = false;
			//
			// FrmNodeSettingsTextBoxMacAddressByteEight
			//
			this.FrmNodeSettingsTextBoxMacAddressByteEight.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteEight.Location = new System.Drawing.Point(298, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteEight.Name = "FrmNodeSettingsTextBoxMacAddressByteEight";
			this.FrmNodeSettingsTextBoxMacAddressByteEight.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteEight.TabIndex = 20;
			this.FrmNodeSettingsTextBoxMacAddressByteEight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteEight);
			//
			// FrmNodeSettingsTextBoxMacAddressByteSeven
			//
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.Location = new System.Drawing.Point(270, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.Name = "FrmNodeSettingsTextBoxMacAddressByteSeven";
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.TabIndex = 19;
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteSeven);
			this.FrmNodeSettingsTextBoxMacAddressByteSeven.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteSeven);
			//
			// FrmNodeSettingsTextBoxMacAddressByteSix
			//
			this.FrmNodeSettingsTextBoxMacAddressByteSix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteSix.Location = new System.Drawing.Point(242, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteSix.Name = "FrmNodeSettingsTextBoxMacAddressByteSix";
			this.FrmNodeSettingsTextBoxMacAddressByteSix.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteSix.TabIndex = 18;
			this.FrmNodeSettingsTextBoxMacAddressByteSix.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteSix);
			this.FrmNodeSettingsTextBoxMacAddressByteSix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteSix);
			//
			// FrmNodeSettingsTextBoxMacAddressByteFive
			//
			this.FrmNodeSettingsTextBoxMacAddressByteFive.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteFive.Location = new System.Drawing.Point(214, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteFive.Name = "FrmNodeSettingsTextBoxMacAddressByteFive";
			this.FrmNodeSettingsTextBoxMacAddressByteFive.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteFive.TabIndex = 17;
			this.FrmNodeSettingsTextBoxMacAddressByteFive.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteFive);
			this.FrmNodeSettingsTextBoxMacAddressByteFive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteFive);
			//
			// FrmNodeSettingsTextBoxMacAddressByteFour
			//
			this.FrmNodeSettingsTextBoxMacAddressByteFour.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteFour.Location = new System.Drawing.Point(186, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteFour.Name = "FrmNodeSettingsTextBoxMacAddressByteFour";
			this.FrmNodeSettingsTextBoxMacAddressByteFour.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteFour.TabIndex = 16;
			this.FrmNodeSettingsTextBoxMacAddressByteFour.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteFour);
			this.FrmNodeSettingsTextBoxMacAddressByteFour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteFour);
			//
			// FrmNodeSettingsTextBoxMacAddressByteThree
			//
			this.FrmNodeSettingsTextBoxMacAddressByteThree.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteThree.Location = new System.Drawing.Point(158, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteThree.Name = "FrmNodeSettingsTextBoxMacAddressByteThree";
			this.FrmNodeSettingsTextBoxMacAddressByteThree.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteThree.TabIndex = 15;
			this.FrmNodeSettingsTextBoxMacAddressByteThree.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteThree);
			this.FrmNodeSettingsTextBoxMacAddressByteThree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteThree);
			//
			// FrmNodeSettingsTextBoxMacAddressByteTwo
			//
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.Location = new System.Drawing.Point(130, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.Name = "FrmNodeSettingsTextBoxMacAddressByteTwo";
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.TabIndex = 14;
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteTwo);
			this.FrmNodeSettingsTextBoxMacAddressByteTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteTwo);
			//
			// FrmNodeSettingsTextBoxMacAddressByteOne
			//
			this.FrmNodeSettingsTextBoxMacAddressByteOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxMacAddressByteOne.Location = new System.Drawing.Point(102, 68);
			this.FrmNodeSettingsTextBoxMacAddressByteOne.Name = "FrmNodeSettingsTextBoxMacAddressByteOne";
			this.FrmNodeSettingsTextBoxMacAddressByteOne.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxMacAddressByteOne.TabIndex = 13;
			this.FrmNodeSettingsTextBoxMacAddressByteOne.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxMacAddressByteOne);
			this.FrmNodeSettingsTextBoxMacAddressByteOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxMacAddressByteOne);
			//
			// FrmNodeSettingsLabelMacAddress
			//
			this.FrmNodeSettingsLabelMacAddress.AutoSize = true;
			this.FrmNodeSettingsLabelMacAddress.Location = new System.Drawing.Point(27, 72);
			this.FrmNodeSettingsLabelMacAddress.Name = "FrmNodeSettingsLabelMacAddress";
			this.FrmNodeSettingsLabelMacAddress.Size = new System.Drawing.Size(72, 13);
			this.FrmNodeSettingsLabelMacAddress.TabIndex = 12;
			this.FrmNodeSettingsLabelMacAddress.Text = "Mac Address:";
			//
			// FrmNodeSettingsPicBoxNetworkIDValid
			//
			this.FrmNodeSettingsPicBoxNetworkIDValid.Location = new System.Drawing.Point(334, 41);
			this.FrmNodeSettingsPicBoxNetworkIDValid.Name = "FrmNodeSettingsPicBoxNetworkIDValid";
			this.FrmNodeSettingsPicBoxNetworkIDValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxNetworkIDValid.TabIndex = 11;
			this.FrmNodeSettingsPicBoxNetworkIDValid.TabStop = false;
			this.FrmNodeSettingsPicBoxNetworkIDValid.ValidationStatus = false;
			//
			// FrmNodeSettingsTextBoxNetworkIDValueLowByte
			//
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.Location = new System.Drawing.Point(130, 41);
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.Name = "FrmNodeSettingsTextBoxNetworkIDValueLowByte";
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.TabIndex = 10;
			this.FrmNodeSettingsTextBoxNetworkIDValueLowByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxNetworkIDValueLowByte);
			//
			// FrmNodeSettingsTextBoxNetworkIDValueHighByte
			//
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.Location = new System.Drawing.Point(102, 41);
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.Name = "FrmNodeSettingsTextBoxNetworkIDValueHighByte";
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.Size = new System.Drawing.Size(23, 20);
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.TabIndex = 9;
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.TextChanged += new System.EventHandler(this.TextChanged_FrmNodeSettingsTextBoxNetworkIDValueHighByte);
			this.FrmNodeSettingsTextBoxNetworkIDValueHighByte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmNodeSettingsTextBoxNetworkIDValueHighByte);
			//
			// FrmNodeSettingsLabelNetworkID
			//
			this.FrmNodeSettingsLabelNetworkID.AutoSize = true;
			this.FrmNodeSettingsLabelNetworkID.Location = new System.Drawing.Point(35, 45);
			this.FrmNodeSettingsLabelNetworkID.Name = "FrmNodeSettingsLabelNetworkID";
			this.FrmNodeSettingsLabelNetworkID.Size = new System.Drawing.Size(64, 13);
			this.FrmNodeSettingsLabelNetworkID.TabIndex = 8;
			this.FrmNodeSettingsLabelNetworkID.Text = "Network ID:";
			//
			// FrmNodeSettingsPicBoxRS485AddressValid
			//
			this.FrmNodeSettingsPicBoxRS485AddressValid.BackColor = System.Drawing.Color.Transparent;
			this.FrmNodeSettingsPicBoxRS485AddressValid.Location = new System.Drawing.Point(334, 14);
			this.FrmNodeSettingsPicBoxRS485AddressValid.Name = "FrmNodeSettingsPicBoxRS485AddressValid";
			this.FrmNodeSettingsPicBoxRS485AddressValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxRS485AddressValid.TabIndex = 7;
			this.FrmNodeSettingsPicBoxRS485AddressValid.TabStop = false;
			this.FrmNodeSettingsPicBoxRS485AddressValid.ValidationStatus = false;
			//
			// FrmNodeSettingsNumericUpDownRS485AddressValue
			//
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.Location = new System.Drawing.Point(271, 14);
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.Maximum = new decimal(new int[] {
																		63,
																		0,
																		0,
																		0});
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.Name = "FrmNodeSettingsNumericUpDownRS485AddressValue";
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.Size = new System.Drawing.Size(50, 20);
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.TabIndex = 6;
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.Value = new decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			//
			// FrmNodeSettingsLabelRS485Address
			//
			this.FrmNodeSettingsLabelRS485Address.AutoSize = true;
			this.FrmNodeSettingsLabelRS485Address.Location = new System.Drawing.Point(212, 18);
			this.FrmNodeSettingsLabelRS485Address.Name = "FrmNodeSettingsLabelRS485Address";
			this.FrmNodeSettingsLabelRS485Address.Size = new System.Drawing.Size(57, 13);
			this.FrmNodeSettingsLabelRS485Address.TabIndex = 5;
			this.FrmNodeSettingsLabelRS485Address.Text = "RS485 ID:";
			//
			// FrmNodeSettingsPicBoxChannelValid
			//
			this.FrmNodeSettingsPicBoxChannelValid.BackColor = System.Drawing.Color.Transparent;
			this.FrmNodeSettingsPicBoxChannelValid.Location = new System.Drawing.Point(158, 14);
			this.FrmNodeSettingsPicBoxChannelValid.Name = "FrmNodeSettingsPicBoxChannelValid";
			this.FrmNodeSettingsPicBoxChannelValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxChannelValid.TabIndex = 4;
			this.FrmNodeSettingsPicBoxChannelValid.TabStop = false;
			this.FrmNodeSettingsPicBoxChannelValid.ValidationStatus = false;
			//
			// FrmNodeSettingsNumericUpDownChannelValue
			//
			this.FrmNodeSettingsNumericUpDownChannelValue.Location = new System.Drawing.Point(102, 14);
			this.FrmNodeSettingsNumericUpDownChannelValue.Maximum = new decimal(new int[] {
																		15,
																		0,
																		0,
																		0});
			this.FrmNodeSettingsNumericUpDownChannelValue.Name = "FrmNodeSettingsNumericUpDownChannelValue";
			this.FrmNodeSettingsNumericUpDownChannelValue.Size = new System.Drawing.Size(50, 20);
			this.FrmNodeSettingsNumericUpDownChannelValue.TabIndex = 3;
			this.FrmNodeSettingsNumericUpDownChannelValue.Value = new decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			//
			// FrmNodeSettingsLabelChannel
			//
			this.FrmNodeSettingsLabelChannel.AutoSize = true;
			this.FrmNodeSettingsLabelChannel.Location = new System.Drawing.Point(50, 18);
			this.FrmNodeSettingsLabelChannel.Name = "FrmNodeSettingsLabelChannel";
			this.FrmNodeSettingsLabelChannel.Size = new System.Drawing.Size(49, 13);
			this.FrmNodeSettingsLabelChannel.TabIndex = 2;
			this.FrmNodeSettingsLabelChannel.Text = "Channel:";
			//
			// FrmNodeSettingsInstallationTabPage
			//
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxServiceNotesValid);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxServiceNotesValue);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsLabelServiceNotes);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsComboboxVehicletypeValue);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsLabelVehicleType);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsComboBoxInstallationTypeValue);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsLabelInstallationType);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsTextBoxVINValue);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsLabelVIN);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxVehicleTypeValid);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxInstallationTypeValid);
			this.FrmNodeSettingsInstallationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxVINValid);
			this.FrmNodeSettingsInstallationTabPage.Location = new System.Drawing.Point(4, 22);
			this.FrmNodeSettingsInstallationTabPage.Name = "FrmNodeSettingsInstallationTabPage";
			this.FrmNodeSettingsInstallationTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.FrmNodeSettingsInstallationTabPage.Size = new System.Drawing.Size(360, 261);
			this.FrmNodeSettingsInstallationTabPage.TabIndex = 40;
			this.FrmNodeSettingsInstallationTabPage.Text = "Installation";
			this.FrmNodeSettingsInstallationTabPage.UseVisualStyleBackColor = true;
			//
			// FrmNodeSettingsPicBoxServiceNotesValid
			//
			this.FrmNodeSettingsPicBoxServiceNotesValid.Location = new System.Drawing.Point(334, 95);
			this.FrmNodeSettingsPicBoxServiceNotesValid.Name = "FrmNodeSettingsPicBoxServiceNotesValid";
			this.FrmNodeSettingsPicBoxServiceNotesValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxServiceNotesValid.TabIndex = 52;
			this.FrmNodeSettingsPicBoxServiceNotesValid.TabStop = false;
			this.FrmNodeSettingsPicBoxServiceNotesValid.ValidationStatus = false;
			//
			// FrmNodeSettingsTextBoxServiceNotesValue
			//
			this.FrmNodeSettingsTextBoxServiceNotesValue.Location = new System.Drawing.Point(102, 95);
			this.FrmNodeSettingsTextBoxServiceNotesValue.MaxLength = 40;
			this.FrmNodeSettingsTextBoxServiceNotesValue.Multiline = true;
			this.FrmNodeSettingsTextBoxServiceNotesValue.Name = "FrmNodeSettingsTextBoxServiceNotesValue";
			this.FrmNodeSettingsTextBoxServiceNotesValue.Size = new System.Drawing.Size(175, 50);
			this.FrmNodeSettingsTextBoxServiceNotesValue.TabIndex = 51;
			//
			// FrmNodeSettingsLabelServiceNotes
			//
			this.FrmNodeSettingsLabelServiceNotes.AutoSize = true;
			this.FrmNodeSettingsLabelServiceNotes.Location = new System.Drawing.Point(22, 99);
			this.FrmNodeSettingsLabelServiceNotes.Name = "FrmNodeSettingsLabelServiceNotes";
			this.FrmNodeSettingsLabelServiceNotes.Size = new System.Drawing.Size(77, 13);
			this.FrmNodeSettingsLabelServiceNotes.TabIndex = 50;
			this.FrmNodeSettingsLabelServiceNotes.Text = "Service Notes:";
			//
			// FrmNodeSettingsComboboxVehicletypeValue
			//
			this.FrmNodeSettingsComboboxVehicletypeValue.FormattingEnabled = true;
			this.FrmNodeSettingsComboboxVehicletypeValue.Location = new System.Drawing.Point(102, 68);
			this.FrmNodeSettingsComboboxVehicletypeValue.Name = "FrmNodeSettingsComboboxVehicletypeValue";
			this.FrmNodeSettingsComboboxVehicletypeValue.Size = new System.Drawing.Size(175, 21);
			this.FrmNodeSettingsComboboxVehicletypeValue.TabIndex = 48;
			//
			// FrmNodeSettingsLabelVehicleType
			//
			this.FrmNodeSettingsLabelVehicleType.AutoSize = true;
			this.FrmNodeSettingsLabelVehicleType.Location = new System.Drawing.Point(27, 72);
			this.FrmNodeSettingsLabelVehicleType.Name = "FrmNodeSettingsLabelVehicleType";
			this.FrmNodeSettingsLabelVehicleType.Size = new System.Drawing.Size(72, 13);
			this.FrmNodeSettingsLabelVehicleType.TabIndex = 47;
			this.FrmNodeSettingsLabelVehicleType.Text = "Vehicle Type:";
			//
			// FrmNodeSettingsComboBoxInstallationTypeValue
			//
			this.FrmNodeSettingsComboBoxInstallationTypeValue.FormattingEnabled = true;
			this.FrmNodeSettingsComboBoxInstallationTypeValue.Location = new System.Drawing.Point(102, 41);
			this.FrmNodeSettingsComboBoxInstallationTypeValue.Name = "FrmNodeSettingsComboBoxInstallationTypeValue";
			this.FrmNodeSettingsComboBoxInstallationTypeValue.Size = new System.Drawing.Size(175, 21);
			this.FrmNodeSettingsComboBoxInstallationTypeValue.TabIndex = 45;
			//
			// FrmNodeSettingsLabelInstallationType
			//
			this.FrmNodeSettingsLabelInstallationType.AutoSize = true;
			this.FrmNodeSettingsLabelInstallationType.Location = new System.Drawing.Point(12, 45);
			this.FrmNodeSettingsLabelInstallationType.Name = "FrmNodeSettingsLabelInstallationType";
			this.FrmNodeSettingsLabelInstallationType.Size = new System.Drawing.Size(87, 13);
			this.FrmNodeSettingsLabelInstallationType.TabIndex = 44;
			this.FrmNodeSettingsLabelInstallationType.Text = "Installation Type:";
			//
			// FrmNodeSettingsTextBoxVINValue
			//
			this.FrmNodeSettingsTextBoxVINValue.Location = new System.Drawing.Point(102, 14);
			this.FrmNodeSettingsTextBoxVINValue.Name = "FrmNodeSettingsTextBoxVINValue";
			this.FrmNodeSettingsTextBoxVINValue.Size = new System.Drawing.Size(175, 20);
			this.FrmNodeSettingsTextBoxVINValue.TabIndex = 42;
			//
			// FrmNodeSettingsLabelVIN
			//
			this.FrmNodeSettingsLabelVIN.AutoSize = true;
			this.FrmNodeSettingsLabelVIN.Location = new System.Drawing.Point(71, 18);
			this.FrmNodeSettingsLabelVIN.Name = "FrmNodeSettingsLabelVIN";
			this.FrmNodeSettingsLabelVIN.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelVIN.TabIndex = 41;
			this.FrmNodeSettingsLabelVIN.Text = "VIN:";
			//
			// FrmNodeSettingsPicBoxVehicleTypeValid
			//
			this.FrmNodeSettingsPicBoxVehicleTypeValid.Location = new System.Drawing.Point(334, 68);
			this.FrmNodeSettingsPicBoxVehicleTypeValid.Name = "FrmNodeSettingsPicBoxVehicleTypeValid";
			this.FrmNodeSettingsPicBoxVehicleTypeValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxVehicleTypeValid.TabIndex = 49;
			this.FrmNodeSettingsPicBoxVehicleTypeValid.TabStop = false;
			this.FrmNodeSettingsPicBoxVehicleTypeValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxInstallationTypeValid
			//
			this.FrmNodeSettingsPicBoxInstallationTypeValid.Location = new System.Drawing.Point(334, 41);
			this.FrmNodeSettingsPicBoxInstallationTypeValid.Name = "FrmNodeSettingsPicBoxInstallationTypeValid";
			this.FrmNodeSettingsPicBoxInstallationTypeValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxInstallationTypeValid.TabIndex = 46;
			this.FrmNodeSettingsPicBoxInstallationTypeValid.TabStop = false;
			this.FrmNodeSettingsPicBoxInstallationTypeValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxVINValid
			//
			this.FrmNodeSettingsPicBoxVINValid.Location = new System.Drawing.Point(334, 14);
			this.FrmNodeSettingsPicBoxVINValid.Name = "FrmNodeSettingsPicBoxVINValid";
			this.FrmNodeSettingsPicBoxVINValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxVINValid.TabIndex = 43;
			this.FrmNodeSettingsPicBoxVINValid.TabStop = false;
			this.FrmNodeSettingsPicBoxVINValid.ValidationStatus = false;
			//
			// FrmNodeSettingsOperationTabPage
			//
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortThreeValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarPowerLevelPortThree);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortThree);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortTwoValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarPowerLevelPortTwo);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortTwo);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelCurrentFrequencyValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarCurrentFrequency);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelCurrentFrequency);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelStopFrequencyValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarStopFrequency);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelStopFrequency);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelStartFrequencyValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarStartFrequency);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelStartFrequency);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelModulationDepthValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackbarModulationDepth);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelModulationDepth);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortOneValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarPowerLevelPortOne);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortOne);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortZeroValue);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsTrackBarPowerLevelPortZero);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelPowerLevelPortZero);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonStartupModeDiagnostic);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsRadioButtonStartupModeScanning);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelStartupMode);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsNumericUpDownMultiplexLines);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelMultiplexLines);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsComboBoxScanHoldoff);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsLabelScanHoldoff);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxCurrentFrequencyValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxStopFrequencyValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxStartFrequencyValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxModulationDepthValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxPowerLevelPortOneValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxStartupModeValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxMultiplexLinesValid);
			this.FrmNodeSettingsOperationTabPage.Controls.Add(this.FrmNodeSettingsPicBoxScanHoldoffValid);
			this.FrmNodeSettingsOperationTabPage.Location = new System.Drawing.Point(4, 22);
			this.FrmNodeSettingsOperationTabPage.Name = "FrmNodeSettingsOperationTabPage";
			this.FrmNodeSettingsOperationTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.FrmNodeSettingsOperationTabPage.Size = new System.Drawing.Size(360, 261);
			this.FrmNodeSettingsOperationTabPage.TabIndex = 53;
			this.FrmNodeSettingsOperationTabPage.Text = "Operation";
			this.FrmNodeSettingsOperationTabPage.UseVisualStyleBackColor = true;
			//
			// FrmNodeSettingsPicBoxPowerLevelPortThreeValid
			//
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Location = new System.Drawing.Point(334, 176);
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Name = "FrmNodeSettingsPicBoxPowerLevelPortThreeValid";
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid.TabIndex = 96;
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid.TabStop = false;
			this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid.ValidationStatus = false;
			//
			// FrmNodeSettingsLabelPowerLevelPortThreeValue
			//
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue.Location = new System.Drawing.Point(269, 180);
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue.Name = "FrmNodeSettingsLabelPowerLevelPortThreeValue";
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue.TabIndex = 95;
			this.FrmNodeSettingsLabelPowerLevelPortThreeValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarPowerLevelPortThree
			//
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.BackColor = System.Drawing.SystemColors.Control;
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.LargeChange = 1;
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.Location = new System.Drawing.Point(94, 176);
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.Maximum = 200;
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.Name = "FrmNodeSettingsTrackBarPowerLevelPortThree";
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.TabIndex = 94;
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortThree);
			//
			// FrmNodeSettingsLabelPowerLevelPortThree
			//
			this.FrmNodeSettingsLabelPowerLevelPortThree.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortThree.Location = new System.Drawing.Point(30, 180);
			this.FrmNodeSettingsLabelPowerLevelPortThree.Name = "FrmNodeSettingsLabelPowerLevelPortThree";
			this.FrmNodeSettingsLabelPowerLevelPortThree.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelPowerLevelPortThree.TabIndex = 93;
			this.FrmNodeSettingsLabelPowerLevelPortThree.Text = "Power Level:";
			//
			// FrmNodeSettingsLabelPowerLevelPortTwoValue
			//
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue.Location = new System.Drawing.Point(269, 153);
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue.Name = "FrmNodeSettingsLabelPowerLevelPortTwoValue";
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue.TabIndex = 91;
			this.FrmNodeSettingsLabelPowerLevelPortTwoValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarPowerLevelPortTwo
			//
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.BackColor = System.Drawing.SystemColors.Control;
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.LargeChange = 1;
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.Location = new System.Drawing.Point(94, 149);
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.Maximum = 200;
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.Name = "FrmNodeSettingsTrackBarPowerLevelPortTwo";
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.TabIndex = 90;
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortTwo);
			//
			// FrmNodeSettingsLabelPowerLevelPortTwo
			//
			this.FrmNodeSettingsLabelPowerLevelPortTwo.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortTwo.Location = new System.Drawing.Point(30, 153);
			this.FrmNodeSettingsLabelPowerLevelPortTwo.Name = "FrmNodeSettingsLabelPowerLevelPortTwo";
			this.FrmNodeSettingsLabelPowerLevelPortTwo.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelPowerLevelPortTwo.TabIndex = 89;
			this.FrmNodeSettingsLabelPowerLevelPortTwo.Text = "Power Level:";
			//
			// FrmNodeSettingsLabelCurrentFrequencyValue
			//
			this.FrmNodeSettingsLabelCurrentFrequencyValue.AutoSize = true;
			this.FrmNodeSettingsLabelCurrentFrequencyValue.Location = new System.Drawing.Point(269, 234);
			this.FrmNodeSettingsLabelCurrentFrequencyValue.Name = "FrmNodeSettingsLabelCurrentFrequencyValue";
			this.FrmNodeSettingsLabelCurrentFrequencyValue.Size = new System.Drawing.Size(29, 13);
			this.FrmNodeSettingsLabelCurrentFrequencyValue.TabIndex = 87;
			this.FrmNodeSettingsLabelCurrentFrequencyValue.Text = "MHz";
			//
			// FrmNodeSettingsTrackBarCurrentFrequency
			//
			this.FrmNodeSettingsTrackBarCurrentFrequency.LargeChange = 1;
			this.FrmNodeSettingsTrackBarCurrentFrequency.Location = new System.Drawing.Point(94, 230);
			this.FrmNodeSettingsTrackBarCurrentFrequency.Name = "FrmNodeSettingsTrackBarCurrentFrequency";
			this.FrmNodeSettingsTrackBarCurrentFrequency.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarCurrentFrequency.TabIndex = 86;
			this.FrmNodeSettingsTrackBarCurrentFrequency.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarCurrentFrequency.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarCurrentFrequency);
			this.FrmNodeSettingsTrackBarCurrentFrequency.Scroll += new System.EventHandler(this.Scroll_FrmNodeSettingsTrackBarCurrentFrequency);
			//
			// FrmNodeSettingsLabelCurrentFrequency
			//
			this.FrmNodeSettingsLabelCurrentFrequency.AutoSize = true;
			this.FrmNodeSettingsLabelCurrentFrequency.Location = new System.Drawing.Point(2, 234);
			this.FrmNodeSettingsLabelCurrentFrequency.Name = "FrmNodeSettingsLabelCurrentFrequency";
			this.FrmNodeSettingsLabelCurrentFrequency.Size = new System.Drawing.Size(97, 13);
			this.FrmNodeSettingsLabelCurrentFrequency.TabIndex = 85;
			this.FrmNodeSettingsLabelCurrentFrequency.Text = "Current Frequency:";
			//
			// FrmNodeSettingsLabelStopFrequencyValue
			//
			this.FrmNodeSettingsLabelStopFrequencyValue.AutoSize = true;
			this.FrmNodeSettingsLabelStopFrequencyValue.Location = new System.Drawing.Point(269, 207);
			this.FrmNodeSettingsLabelStopFrequencyValue.Name = "FrmNodeSettingsLabelStopFrequencyValue";
			this.FrmNodeSettingsLabelStopFrequencyValue.Size = new System.Drawing.Size(29, 13);
			this.FrmNodeSettingsLabelStopFrequencyValue.TabIndex = 83;
			this.FrmNodeSettingsLabelStopFrequencyValue.Text = "MHz";
			//
			// FrmNodeSettingsTrackBarStopFrequency
			//
			this.FrmNodeSettingsTrackBarStopFrequency.LargeChange = 1;
			this.FrmNodeSettingsTrackBarStopFrequency.Location = new System.Drawing.Point(94, 203);
			this.FrmNodeSettingsTrackBarStopFrequency.Name = "FrmNodeSettingsTrackBarStopFrequency";
			this.FrmNodeSettingsTrackBarStopFrequency.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarStopFrequency.TabIndex = 82;
			this.FrmNodeSettingsTrackBarStopFrequency.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarStopFrequency.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarStopFrequency);
			this.FrmNodeSettingsTrackBarStopFrequency.Scroll += new System.EventHandler(this.Scroll_FrmNodeSettingsTrackBarStopFrequency);
			//
			// FrmNodeSettingsLabelStopFrequency
			//
			this.FrmNodeSettingsLabelStopFrequency.AutoSize = true;
			this.FrmNodeSettingsLabelStopFrequency.Location = new System.Drawing.Point(16, 207);
			this.FrmNodeSettingsLabelStopFrequency.Name = "FrmNodeSettingsLabelStopFrequency";
			this.FrmNodeSettingsLabelStopFrequency.Size = new System.Drawing.Size(83, 13);
			this.FrmNodeSettingsLabelStopFrequency.TabIndex = 81;
			this.FrmNodeSettingsLabelStopFrequency.Text = "Max Frequency:";
			//
			// FrmNodeSettingsLabelStartFrequencyValue
			//
			this.FrmNodeSettingsLabelStartFrequencyValue.AutoSize = true;
			this.FrmNodeSettingsLabelStartFrequencyValue.Location = new System.Drawing.Point(269, 180);
			this.FrmNodeSettingsLabelStartFrequencyValue.Name = "FrmNodeSettingsLabelStartFrequencyValue";
			this.FrmNodeSettingsLabelStartFrequencyValue.Size = new System.Drawing.Size(29, 13);
			this.FrmNodeSettingsLabelStartFrequencyValue.TabIndex = 79;
			this.FrmNodeSettingsLabelStartFrequencyValue.Text = "MHz";
			//
			// FrmNodeSettingsTrackBarStartFrequency
			//
			this.FrmNodeSettingsTrackBarStartFrequency.LargeChange = 1;
			this.FrmNodeSettingsTrackBarStartFrequency.Location = new System.Drawing.Point(94, 176);
			this.FrmNodeSettingsTrackBarStartFrequency.Name = "FrmNodeSettingsTrackBarStartFrequency";
			this.FrmNodeSettingsTrackBarStartFrequency.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarStartFrequency.TabIndex = 78;
			this.FrmNodeSettingsTrackBarStartFrequency.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarStartFrequency.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarStartFrequency);
			this.FrmNodeSettingsTrackBarStartFrequency.Scroll += new System.EventHandler(this.Scroll_FrmNodeSettingsTrackBarStartFrequency);
			//
			// FrmNodeSettingsLabelStartFrequency
			//
			this.FrmNodeSettingsLabelStartFrequency.AutoSize = true;
			this.FrmNodeSettingsLabelStartFrequency.Location = new System.Drawing.Point(19, 180);
			this.FrmNodeSettingsLabelStartFrequency.Name = "FrmNodeSettingsLabelStartFrequency";
			this.FrmNodeSettingsLabelStartFrequency.Size = new System.Drawing.Size(80, 13);
			this.FrmNodeSettingsLabelStartFrequency.TabIndex = 77;
			this.FrmNodeSettingsLabelStartFrequency.Text = "Min Frequency:";
			//
			// FrmNodeSettingsLabelModulationDepthValue
			//
			this.FrmNodeSettingsLabelModulationDepthValue.AutoSize = true;
			this.FrmNodeSettingsLabelModulationDepthValue.Location = new System.Drawing.Point(269, 153);
			this.FrmNodeSettingsLabelModulationDepthValue.Name = "FrmNodeSettingsLabelModulationDepthValue";
			this.FrmNodeSettingsLabelModulationDepthValue.Size = new System.Drawing.Size(15, 13);
			this.FrmNodeSettingsLabelModulationDepthValue.TabIndex = 75;
			this.FrmNodeSettingsLabelModulationDepthValue.Text = "%";
			//
			// FrmNodeSettingsTrackbarModulationDepth
			//
			this.FrmNodeSettingsTrackbarModulationDepth.LargeChange = 1;
			this.FrmNodeSettingsTrackbarModulationDepth.Location = new System.Drawing.Point(94, 149);
			this.FrmNodeSettingsTrackbarModulationDepth.Name = "FrmNodeSettingsTrackbarModulationDepth";
			this.FrmNodeSettingsTrackbarModulationDepth.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackbarModulationDepth.TabIndex = 74;
			this.FrmNodeSettingsTrackbarModulationDepth.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackbarModulationDepth.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarModulationDepth);
			//
			// FrmNodeSettingsLabelModulationDepth
			//
			this.FrmNodeSettingsLabelModulationDepth.AutoSize = true;
			this.FrmNodeSettingsLabelModulationDepth.Location = new System.Drawing.Point(5, 153);
			this.FrmNodeSettingsLabelModulationDepth.Name = "FrmNodeSettingsLabelModulationDepth";
			this.FrmNodeSettingsLabelModulationDepth.Size = new System.Drawing.Size(94, 13);
			this.FrmNodeSettingsLabelModulationDepth.TabIndex = 73;
			this.FrmNodeSettingsLabelModulationDepth.Text = "Modulation Depth:";
			//
			// FrmNodeSettingsLabelPowerLevelPortOneValue
			//
			this.FrmNodeSettingsLabelPowerLevelPortOneValue.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortOneValue.Location = new System.Drawing.Point(269, 126);
			this.FrmNodeSettingsLabelPowerLevelPortOneValue.Name = "FrmNodeSettingsLabelPowerLevelPortOneValue";
			this.FrmNodeSettingsLabelPowerLevelPortOneValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelPowerLevelPortOneValue.TabIndex = 71;
			this.FrmNodeSettingsLabelPowerLevelPortOneValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarPowerLevelPortOne
			//
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.BackColor = System.Drawing.SystemColors.Control;
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.LargeChange = 1;
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.Location = new System.Drawing.Point(94, 122);
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.Maximum = 200;
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.Name = "FrmNodeSettingsTrackBarPowerLevelPortOne";
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.TabIndex = 70;
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortOne);
			//
			// FrmNodeSettingsLabelPowerLevelPortOne
			//
			this.FrmNodeSettingsLabelPowerLevelPortOne.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortOne.Location = new System.Drawing.Point(30, 126);
			this.FrmNodeSettingsLabelPowerLevelPortOne.Name = "FrmNodeSettingsLabelPowerLevelPortOne";
			this.FrmNodeSettingsLabelPowerLevelPortOne.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelPowerLevelPortOne.TabIndex = 69;
			this.FrmNodeSettingsLabelPowerLevelPortOne.Text = "Power Level:";
			//
			// FrmNodeSettingsLabelPowerLevelPortZeroValue
			//
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue.Location = new System.Drawing.Point(269, 99);
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue.Name = "FrmNodeSettingsLabelPowerLevelPortZeroValue";
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue.TabIndex = 67;
			this.FrmNodeSettingsLabelPowerLevelPortZeroValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarPowerLevelPortZero
			//
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.BackColor = System.Drawing.SystemColors.Control;
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.LargeChange = 1;
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.Location = new System.Drawing.Point(94, 95);
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum = 200;
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.Name = "FrmNodeSettingsTrackBarPowerLevelPortZero";
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.TabIndex = 66;
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarPowerLevelPortZero);
			//
			// FrmNodeSettingsLabelPowerLevelPortZero
			//
			this.FrmNodeSettingsLabelPowerLevelPortZero.AutoSize = true;
			this.FrmNodeSettingsLabelPowerLevelPortZero.Location = new System.Drawing.Point(30, 99);
			this.FrmNodeSettingsLabelPowerLevelPortZero.Name = "FrmNodeSettingsLabelPowerLevelPortZero";
			this.FrmNodeSettingsLabelPowerLevelPortZero.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelPowerLevelPortZero.TabIndex = 65;
			this.FrmNodeSettingsLabelPowerLevelPortZero.Text = "Power Level:";
			//
			// FrmNodeSettingsRadioButtonStartupModeDiagnostic
			//
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.AutoSize = true;
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Location = new System.Drawing.Point(164, 70);
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Name = "FrmNodeSettingsRadioButtonStartupModeDiagnostic";
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Size = new System.Drawing.Size(75, 17);
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.TabIndex = 63;
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.TabStop = true;
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Text = "Diagnostic";
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonStartupModeDiagnostic.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonStartupModeDiagnostic);
			//
			// FrmNodeSettingsRadioButtonStartupModeScanning
			//
			this.FrmNodeSettingsRadioButtonStartupModeScanning.AutoCheck = false;
			this.FrmNodeSettingsRadioButtonStartupModeScanning.AutoSize = true;
			this.FrmNodeSettingsRadioButtonStartupModeScanning.Location = new System.Drawing.Point(102, 70);
			this.FrmNodeSettingsRadioButtonStartupModeScanning.Name = "FrmNodeSettingsRadioButtonStartupModeScanning";
			this.FrmNodeSettingsRadioButtonStartupModeScanning.Size = new System.Drawing.Size(61, 17);
			this.FrmNodeSettingsRadioButtonStartupModeScanning.TabIndex = 62;
			this.FrmNodeSettingsRadioButtonStartupModeScanning.TabStop = true;
			this.FrmNodeSettingsRadioButtonStartupModeScanning.Text = "Apparel";
			this.FrmNodeSettingsRadioButtonStartupModeScanning.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsRadioButtonStartupModeScanning.Click += new System.EventHandler(this.Click_FrmNodeSettingsRadioButtonStartupModeScanning);
			//
			// FrmNodeSettingsLabelStartupMode
			//
			this.FrmNodeSettingsLabelStartupMode.AutoSize = true;
			this.FrmNodeSettingsLabelStartupMode.Location = new System.Drawing.Point(25, 72);
			this.FrmNodeSettingsLabelStartupMode.Name = "FrmNodeSettingsLabelStartupMode";
			this.FrmNodeSettingsLabelStartupMode.Size = new System.Drawing.Size(74, 13);
			this.FrmNodeSettingsLabelStartupMode.TabIndex = 61;
			this.FrmNodeSettingsLabelStartupMode.Text = "Startup Mode:";
			//
			// FrmNodeSettingsNumericUpDownMultiplexLines
			//
			this.FrmNodeSettingsNumericUpDownMultiplexLines.Location = new System.Drawing.Point(102, 41);
			this.FrmNodeSettingsNumericUpDownMultiplexLines.Maximum = new decimal(new int[] {
																		8,
																		0,
																		0,
																		0});
			this.FrmNodeSettingsNumericUpDownMultiplexLines.Minimum = new decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.FrmNodeSettingsNumericUpDownMultiplexLines.Name = "FrmNodeSettingsNumericUpDownMultiplexLines";
			this.FrmNodeSettingsNumericUpDownMultiplexLines.Size = new System.Drawing.Size(64, 20);
			this.FrmNodeSettingsNumericUpDownMultiplexLines.TabIndex = 59;
			this.FrmNodeSettingsNumericUpDownMultiplexLines.Value = new decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			//
			// FrmNodeSettingsLabelMultiplexLines
			//
			this.FrmNodeSettingsLabelMultiplexLines.AutoSize = true;
			this.FrmNodeSettingsLabelMultiplexLines.Location = new System.Drawing.Point(11, 45);
			this.FrmNodeSettingsLabelMultiplexLines.Name = "FrmNodeSettingsLabelMultiplexLines";
			this.FrmNodeSettingsLabelMultiplexLines.Size = new System.Drawing.Size(88, 13);
			this.FrmNodeSettingsLabelMultiplexLines.TabIndex = 58;
			this.FrmNodeSettingsLabelMultiplexLines.Text = "Multiplexer Lines:";
			//
			// FrmNodeSettingsComboBoxScanHoldoff
			//
			this.FrmNodeSettingsComboBoxScanHoldoff.FormattingEnabled = true;
			this.FrmNodeSettingsComboBoxScanHoldoff.Items.AddRange(new object[] {
																		"Half",
																		"Default",
																		"Double",
																		"Triple"});
			this.FrmNodeSettingsComboBoxScanHoldoff.Location = new System.Drawing.Point(102, 14);
			this.FrmNodeSettingsComboBoxScanHoldoff.MaxDropDownItems = 3;
			this.FrmNodeSettingsComboBoxScanHoldoff.Name = "FrmNodeSettingsComboBoxScanHoldoff";
			this.FrmNodeSettingsComboBoxScanHoldoff.Size = new System.Drawing.Size(64, 21);
			this.FrmNodeSettingsComboBoxScanHoldoff.TabIndex = 55;
			//
			// FrmNodeSettingsLabelScanHoldoff
			//
			this.FrmNodeSettingsLabelScanHoldoff.AutoSize = true;
			this.FrmNodeSettingsLabelScanHoldoff.Location = new System.Drawing.Point(27, 18);
			this.FrmNodeSettingsLabelScanHoldoff.Name = "FrmNodeSettingsLabelScanHoldoff";
			this.FrmNodeSettingsLabelScanHoldoff.Size = new System.Drawing.Size(72, 13);
			this.FrmNodeSettingsLabelScanHoldoff.TabIndex = 54;
			this.FrmNodeSettingsLabelScanHoldoff.Text = "Scan Holdoff:";
			//
			// FrmNodeSettingsPicBoxPowerLevelPortTwoValid
			//
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Location = new System.Drawing.Point(334, 149);
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Name = "FrmNodeSettingsPicBoxPowerLevelPortTwoValid";
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid.TabIndex = 92;
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid.TabStop = false;
			this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxCurrentFrequencyValid
			//
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid.Location = new System.Drawing.Point(334, 230);
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid.Name = "FrmNodeSettingsPicBoxCurrentFrequencyValid";
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid.TabIndex = 88;
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid.TabStop = false;
			this.FrmNodeSettingsPicBoxCurrentFrequencyValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxStopFrequencyValid
			//
			this.FrmNodeSettingsPicBoxStopFrequencyValid.Location = new System.Drawing.Point(334, 203);
			this.FrmNodeSettingsPicBoxStopFrequencyValid.Name = "FrmNodeSettingsPicBoxStopFrequencyValid";
			this.FrmNodeSettingsPicBoxStopFrequencyValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxStopFrequencyValid.TabIndex = 84;
			this.FrmNodeSettingsPicBoxStopFrequencyValid.TabStop = false;
			this.FrmNodeSettingsPicBoxStopFrequencyValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxStartFrequencyValid
			//
			this.FrmNodeSettingsPicBoxStartFrequencyValid.Location = new System.Drawing.Point(334, 176);
			this.FrmNodeSettingsPicBoxStartFrequencyValid.Name = "FrmNodeSettingsPicBoxStartFrequencyValid";
			this.FrmNodeSettingsPicBoxStartFrequencyValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxStartFrequencyValid.TabIndex = 80;
			this.FrmNodeSettingsPicBoxStartFrequencyValid.TabStop = false;
			this.FrmNodeSettingsPicBoxStartFrequencyValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxModulationDepthValid
			//
			this.FrmNodeSettingsPicBoxModulationDepthValid.Location = new System.Drawing.Point(334, 149);
			this.FrmNodeSettingsPicBoxModulationDepthValid.Name = "FrmNodeSettingsPicBoxModulationDepthValid";
			this.FrmNodeSettingsPicBoxModulationDepthValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxModulationDepthValid.TabIndex = 76;
			this.FrmNodeSettingsPicBoxModulationDepthValid.TabStop = false;
			this.FrmNodeSettingsPicBoxModulationDepthValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxPowerLevelPortOneValid
			//
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid.Location = new System.Drawing.Point(334, 122);
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid.Name = "FrmNodeSettingsPicBoxPowerLevelPortOneValid";
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid.TabIndex = 72;
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid.TabStop = false;
			this.FrmNodeSettingsPicBoxPowerLevelPortOneValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxPowerLevelPortZeroValid
			//
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Location = new System.Drawing.Point(334, 95);
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Name = "FrmNodeSettingsPicBoxPowerLevelPortZeroValid";
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.TabIndex = 68;
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.TabStop = false;
			this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxStartupModeValid
			//
			this.FrmNodeSettingsPicBoxStartupModeValid.Location = new System.Drawing.Point(334, 68);
			this.FrmNodeSettingsPicBoxStartupModeValid.Name = "FrmNodeSettingsPicBoxStartupModeValid";
			this.FrmNodeSettingsPicBoxStartupModeValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxStartupModeValid.TabIndex = 64;
			this.FrmNodeSettingsPicBoxStartupModeValid.TabStop = false;
			this.FrmNodeSettingsPicBoxStartupModeValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxMultiplexLinesValid
			//
			this.FrmNodeSettingsPicBoxMultiplexLinesValid.Location = new System.Drawing.Point(334, 41);
			this.FrmNodeSettingsPicBoxMultiplexLinesValid.Name = "FrmNodeSettingsPicBoxMultiplexLinesValid";
			this.FrmNodeSettingsPicBoxMultiplexLinesValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxMultiplexLinesValid.TabIndex = 60;
			this.FrmNodeSettingsPicBoxMultiplexLinesValid.TabStop = false;
			this.FrmNodeSettingsPicBoxMultiplexLinesValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxScanHoldoffValid
			//
			this.FrmNodeSettingsPicBoxScanHoldoffValid.Location = new System.Drawing.Point(334, 14);
			this.FrmNodeSettingsPicBoxScanHoldoffValid.Name = "FrmNodeSettingsPicBoxScanHoldoffValid";
			this.FrmNodeSettingsPicBoxScanHoldoffValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxScanHoldoffValid.TabIndex = 57;
			this.FrmNodeSettingsPicBoxScanHoldoffValid.TabStop = false;
			this.FrmNodeSettingsPicBoxScanHoldoffValid.ValidationStatus = false;
			//
			// FrmNodeSettingsDiagnosticTabPage
			//
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsButtonDiagnosticUIDRefresh);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsTextBoxDiagnosticUID);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticUID);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsNumericUpDownDiagnosticThreshold);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsLabelDiagnosticThreshold);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsPicBoxDiagnosticUIDValid);
			this.FrmNodeSettingsDiagnosticTabPage.Controls.Add(this.FrmNodeSettingsPicBoxDiagnosticThresholdValid);
			this.FrmNodeSettingsDiagnosticTabPage.Location = new System.Drawing.Point(4, 22);
			this.FrmNodeSettingsDiagnosticTabPage.Name = "FrmNodeSettingsDiagnosticTabPage";
			this.FrmNodeSettingsDiagnosticTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.FrmNodeSettingsDiagnosticTabPage.Size = new System.Drawing.Size(360, 261);
			this.FrmNodeSettingsDiagnosticTabPage.TabIndex = 89;
			this.FrmNodeSettingsDiagnosticTabPage.Text = "Diagnostics";
			this.FrmNodeSettingsDiagnosticTabPage.UseVisualStyleBackColor = true;
			//
			// FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid
			//
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Location = new System.Drawing.Point(334, 149);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Name = "FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid";
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.TabIndex = 112;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.TabStop = false;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid.ValidationStatus = false;
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Location = new System.Drawing.Point(269, 153);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.TabIndex = 111;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThreeValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree
			//
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.LargeChange = 1;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Location = new System.Drawing.Point(94, 149);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Maximum = 200;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Name = "FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree";
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.TabIndex = 110;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree);
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortThree
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Location = new System.Drawing.Point(30, 153);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortThree";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.TabIndex = 109;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortThree.Text = "Power Level:";
			//
			// FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid
			//
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Location = new System.Drawing.Point(334, 122);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Name = "FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid";
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.TabIndex = 108;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.TabStop = false;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid.ValidationStatus = false;
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Location = new System.Drawing.Point(269, 126);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.TabIndex = 107;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwoValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo
			//
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.LargeChange = 1;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Location = new System.Drawing.Point(94, 122);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Maximum = 200;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Name = "FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo";
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.TabIndex = 106;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo);
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Location = new System.Drawing.Point(30, 126);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.TabIndex = 105;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortTwo.Text = "Power Level:";
			//
			// FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid
			//
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Location = new System.Drawing.Point(334, 95);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Name = "FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid";
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.TabIndex = 104;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.TabStop = false;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid.ValidationStatus = false;
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Location = new System.Drawing.Point(269, 99);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.TabIndex = 103;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOneValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne
			//
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.LargeChange = 1;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Location = new System.Drawing.Point(94, 95);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Maximum = 200;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Name = "FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne";
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.TabIndex = 102;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne);
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortOne
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Location = new System.Drawing.Point(30, 99);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortOne";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.TabIndex = 101;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortOne.Text = "Power Level:";
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.Location = new System.Drawing.Point(269, 72);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.Size = new System.Drawing.Size(28, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.TabIndex = 99;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZeroValue.Text = "dBm";
			//
			// FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero
			//
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.LargeChange = 1;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Location = new System.Drawing.Point(94, 68);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum = 200;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Name = "FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero";
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Size = new System.Drawing.Size(175, 45);
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.TabIndex = 98;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.TickStyle = System.Windows.Forms.TickStyle.None;
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.ValueChanged += new System.EventHandler(this.ValueChanged_FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero);
			//
			// FrmNodeSettingsLabelDiagnosticPowerLevelPortZero
			//
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Location = new System.Drawing.Point(30, 72);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Name = "FrmNodeSettingsLabelDiagnosticPowerLevelPortZero";
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Size = new System.Drawing.Size(69, 13);
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.TabIndex = 97;
			this.FrmNodeSettingsLabelDiagnosticPowerLevelPortZero.Text = "Power Level:";
			//
			// FrmNodeSettingsButtonDiagnosticUIDRefresh
			//
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.FlatAppearance.BorderSize = 0;
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.Location = new System.Drawing.Point(285, 39);
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.Name = "FrmNodeSettingsButtonDiagnosticUIDRefresh";
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.Size = new System.Drawing.Size(24, 24);
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.TabIndex = 95;
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsButtonDiagnosticUIDRefresh.Click += new System.EventHandler(this.Click_FrmNodeSettingsButtonDiagnosticUIDRefresh);
			//
			// FrmNodeSettingsTextBoxDiagnosticUID
			//
			this.FrmNodeSettingsTextBoxDiagnosticUID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmNodeSettingsTextBoxDiagnosticUID.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FrmNodeSettingsTextBoxDiagnosticUID.Location = new System.Drawing.Point(102, 41);
			this.FrmNodeSettingsTextBoxDiagnosticUID.MaxLength = 16;
			this.FrmNodeSettingsTextBoxDiagnosticUID.Name = "FrmNodeSettingsTextBoxDiagnosticUID";
			this.FrmNodeSettingsTextBoxDiagnosticUID.Size = new System.Drawing.Size(175, 20);
			this.FrmNodeSettingsTextBoxDiagnosticUID.TabIndex = 94;
			//
			// FrmNodeSettingsLabelDiagnosticUID
			//
			this.FrmNodeSettingsLabelDiagnosticUID.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticUID.Location = new System.Drawing.Point(31, 45);
			this.FrmNodeSettingsLabelDiagnosticUID.Name = "FrmNodeSettingsLabelDiagnosticUID";
			this.FrmNodeSettingsLabelDiagnosticUID.Size = new System.Drawing.Size(68, 13);
			this.FrmNodeSettingsLabelDiagnosticUID.TabIndex = 93;
			this.FrmNodeSettingsLabelDiagnosticUID.Text = "Universal ID:";
			//
			// FrmNodeSettingsNumericUpDownDiagnosticThreshold
			//
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.Location = new System.Drawing.Point(102, 14);
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.Name = "FrmNodeSettingsNumericUpDownDiagnosticThreshold";
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.Size = new System.Drawing.Size(175, 20);
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.TabIndex = 91;
			//
			// FrmNodeSettingsLabelDiagnosticThreshold
			//
			this.FrmNodeSettingsLabelDiagnosticThreshold.AutoSize = true;
			this.FrmNodeSettingsLabelDiagnosticThreshold.Location = new System.Drawing.Point(42, 18);
			this.FrmNodeSettingsLabelDiagnosticThreshold.Name = "FrmNodeSettingsLabelDiagnosticThreshold";
			this.FrmNodeSettingsLabelDiagnosticThreshold.Size = new System.Drawing.Size(57, 13);
			this.FrmNodeSettingsLabelDiagnosticThreshold.TabIndex = 90;
			this.FrmNodeSettingsLabelDiagnosticThreshold.Text = "Threshold:";
			//
			// FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid
			//
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.Location = new System.Drawing.Point(334, 68);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.Name = "FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid";
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.TabIndex = 100;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.TabStop = false;
			this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxDiagnosticUIDValid
			//
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid.Location = new System.Drawing.Point(334, 41);
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid.Name = "FrmNodeSettingsPicBoxDiagnosticUIDValid";
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid.TabIndex = 96;
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid.TabStop = false;
			this.FrmNodeSettingsPicBoxDiagnosticUIDValid.ValidationStatus = false;
			//
			// FrmNodeSettingsPicBoxDiagnosticThresholdValid
			//
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.Location = new System.Drawing.Point(334, 14);
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.Name = "FrmNodeSettingsPicBoxDiagnosticThresholdValid";
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.TabIndex = 92;
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.TabStop = false;
			this.FrmNodeSettingsPicBoxDiagnosticThresholdValid.ValidationStatus = false;
			//
			// FrmNodeSettingsSecurityTabPage
			//
			this.FrmNodeSettingsSecurityTabPage.Controls.Add(this.FrmNodeSettingsPicBoxNetworkKeyValid);
			this.FrmNodeSettingsSecurityTabPage.Controls.Add(this.FrmNodeSettingsTextBoxNetworkKey);
			this.FrmNodeSettingsSecurityTabPage.Controls.Add(this.FrmNodeSettingsLabelNetworkKey);
			this.FrmNodeSettingsSecurityTabPage.Location = new System.Drawing.Point(4, 22);
			this.FrmNodeSettingsSecurityTabPage.Name = "FrmNodeSettingsSecurityTabPage";
			this.FrmNodeSettingsSecurityTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.FrmNodeSettingsSecurityTabPage.Size = new System.Drawing.Size(360, 261);
			this.FrmNodeSettingsSecurityTabPage.TabIndex = 105;
			this.FrmNodeSettingsSecurityTabPage.Text = "Security";
			this.FrmNodeSettingsSecurityTabPage.UseVisualStyleBackColor = true;
			//
			// FrmNodeSettingsPicBoxNetworkKeyValid
			//
			this.FrmNodeSettingsPicBoxNetworkKeyValid.Location = new System.Drawing.Point(334, 14);
			this.FrmNodeSettingsPicBoxNetworkKeyValid.Name = "FrmNodeSettingsPicBoxNetworkKeyValid";
			this.FrmNodeSettingsPicBoxNetworkKeyValid.Size = new System.Drawing.Size(20, 20);
			this.FrmNodeSettingsPicBoxNetworkKeyValid.TabIndex = 106;
			this.FrmNodeSettingsPicBoxNetworkKeyValid.TabStop = false;
			this.FrmNodeSettingsPicBoxNetworkKeyValid.ValidationStatus = false;
			//
			// FrmNodeSettingsTextBoxNetworkKey
			//
			this.FrmNodeSettingsTextBoxNetworkKey.Location = new System.Drawing.Point(102, 14);
			this.FrmNodeSettingsTextBoxNetworkKey.Name = "FrmNodeSettingsTextBoxNetworkKey";
			this.FrmNodeSettingsTextBoxNetworkKey.Size = new System.Drawing.Size(175, 20);
			this.FrmNodeSettingsTextBoxNetworkKey.TabIndex = 107;
			this.FrmNodeSettingsTextBoxNetworkKey.UseSystemPasswordChar = true;
			this.FrmNodeSettingsTextBoxNetworkKey.Enter += new System.EventHandler(this.Enter_FrmNodeSettingsTextBoxNetworkKey);
			//
			// FrmNodeSettingsLabelNetworkKey
			//
			this.FrmNodeSettingsLabelNetworkKey.AutoSize = true;
			this.FrmNodeSettingsLabelNetworkKey.Location = new System.Drawing.Point(28, 18);
			this.FrmNodeSettingsLabelNetworkKey.Name = "FrmNodeSettingsLabelNetworkKey";
			this.FrmNodeSettingsLabelNetworkKey.Size = new System.Drawing.Size(71, 13);
			this.FrmNodeSettingsLabelNetworkKey.TabIndex = 108;
			this.FrmNodeSettingsLabelNetworkKey.Text = "Network Key:";
			//
			// FrmNodeSettingsButtonAccept
			//
			this.FrmNodeSettingsButtonAccept.Location = new System.Drawing.Point(11, 305);
			this.FrmNodeSettingsButtonAccept.Name = "FrmNodeSettingsButtonAccept";
			this.FrmNodeSettingsButtonAccept.Size = new System.Drawing.Size(69, 32);
			this.FrmNodeSettingsButtonAccept.TabIndex = 109;
			this.FrmNodeSettingsButtonAccept.Text = "Accept";
			this.FrmNodeSettingsButtonAccept.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsButtonAccept.Click += new System.EventHandler(this.Click_FrmNodeSettingsButtonAccept);
			//
			// FrmNodeSettingsButtonCancel
			//
			this.FrmNodeSettingsButtonCancel.Location = new System.Drawing.Point(86, 305);
			this.FrmNodeSettingsButtonCancel.Name = "FrmNodeSettingsButtonCancel";
			this.FrmNodeSettingsButtonCancel.Size = new System.Drawing.Size(69, 32);
			this.FrmNodeSettingsButtonCancel.TabIndex = 110;
			this.FrmNodeSettingsButtonCancel.Text = "Cancel";
			this.FrmNodeSettingsButtonCancel.UseVisualStyleBackColor = true;
			this.FrmNodeSettingsButtonCancel.Click += new System.EventHandler(this.Click_FrmNodeSettingsButtonCancel);
			//
			// FrmNodeSettingsButtonRefreshUpdate
			//
			this.FrmNodeSettingsButtonRefreshUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.FrmNodeSettingsButtonRefreshUpdate.FlatAppearance.BorderSize = 0;
			this.FrmNodeSettingsButtonRefreshUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.FrmNodeSettingsButtonRefreshUpdate.Location = new System.Drawing.Point(303, 304);
			this.FrmNodeSettingsButtonRefreshUpdate.Margin = new System.Windows.Forms.Padding(0);
			this.FrmNodeSettingsButtonRefreshUpdate.Name = "FrmNodeSettingsButtonRefreshUpdate";
			this.FrmNodeSettingsButtonRefreshUpdate.Size = new System.Drawing.Size(34, 34);
			this.FrmNodeSettingsButtonRefreshUpdate.TabIndex = 111;
			this.FrmNodeSettingsButtonRefreshUpdate.UseVisualStyleBackColor = false;
			this.FrmNodeSettingsButtonRefreshUpdate.Click += new System.EventHandler(this.Click_FrmNodeSettingsButtonRefreshUpdate);
			//
			// FrmNodeSettingsButtonStopUpdate
			//
			this.FrmNodeSettingsButtonStopUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.FrmNodeSettingsButtonStopUpdate.FlatAppearance.BorderSize = 0;
			this.FrmNodeSettingsButtonStopUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.FrmNodeSettingsButtonStopUpdate.Location = new System.Drawing.Point(342, 304);
			this.FrmNodeSettingsButtonStopUpdate.Name = "FrmNodeSettingsButtonStopUpdate";
			this.FrmNodeSettingsButtonStopUpdate.Size = new System.Drawing.Size(34, 34);
			this.FrmNodeSettingsButtonStopUpdate.TabIndex = 112;
			this.FrmNodeSettingsButtonStopUpdate.UseVisualStyleBackColor = false;
			this.FrmNodeSettingsButtonStopUpdate.Click += new System.EventHandler(this.Click_FrmNodeSettingsButtonStopUpdate);
			//
			// FrmNodeSettings
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 351);
			this.ControlBox = false;
			this.Controls.Add(this.FrmNodeSettingsButtonCancel);
			this.Controls.Add(this.FrmNodeSettingsButtonAccept);
			this.Controls.Add(this.FrmNodeSettingsButtonRefreshUpdate);
			this.Controls.Add(this.FrmNodeSettingsButtonStopUpdate);
			this.Controls.Add(this.FrmNodeSettingsTabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(400, 380);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 380);
			this.Name = "FrmNodeSettings";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Node Properties";
			this.Load += new System.EventHandler(this.Load_FrmNodeSettings);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_FrmNodeSettings);
			this.FrmNodeSettingsTabs.ResumeLayout(false);
			this.FrmNodeSettingsConfigurationTabPage.ResumeLayout(false);
			this.FrmNodeSettingsConfigurationTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxMarkerTagAlertInputValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxCommErrorBeepInputValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPixBoxReverseInputValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxMacAddressValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxNetworkIDValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxRS485AddressValid).EndInit();
			this.FrmNodeSettingsNumericUpDownRS485AddressValue.EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxChannelValid).EndInit();
			this.FrmNodeSettingsNumericUpDownChannelValue.EndInit();
			this.FrmNodeSettingsInstallationTabPage.ResumeLayout(false);
			this.FrmNodeSettingsInstallationTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxServiceNotesValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxVehicleTypeValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxInstallationTypeValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxVINValid).EndInit();
			this.FrmNodeSettingsOperationTabPage.ResumeLayout(false);
			this.FrmNodeSettingsOperationTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortThreeValid).EndInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortThree.EndInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortTwo.EndInit();
			this.FrmNodeSettingsTrackBarCurrentFrequency.EndInit();
			this.FrmNodeSettingsTrackBarStopFrequency.EndInit();
			this.FrmNodeSettingsTrackBarStartFrequency.EndInit();
			this.FrmNodeSettingsTrackbarModulationDepth.EndInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortOne.EndInit();
			this.FrmNodeSettingsTrackBarPowerLevelPortZero.EndInit();
			this.FrmNodeSettingsNumericUpDownMultiplexLines.EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortTwoValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxCurrentFrequencyValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxStopFrequencyValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxStartFrequencyValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxModulationDepthValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortOneValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxPowerLevelPortZeroValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxStartupModeValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxMultiplexLinesValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxScanHoldoffValid).EndInit();
			this.FrmNodeSettingsDiagnosticTabPage.ResumeLayout(false);
			this.FrmNodeSettingsDiagnosticTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortThreeValid).EndInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortTwoValid).EndInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortOneValid).EndInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.EndInit();
			this.FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.EndInit();
			this.FrmNodeSettingsNumericUpDownDiagnosticThreshold.EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticPowerLevelPortZeroValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticUIDValid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxDiagnosticThresholdValid).EndInit();
			this.FrmNodeSettingsSecurityTabPage.ResumeLayout(false);
			this.FrmNodeSettingsSecurityTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.FrmNodeSettingsPicBoxNetworkKeyValid).EndInit();
			this.ResumeLayout(false);
		}
	}
}
