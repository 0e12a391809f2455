using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RenviLio
{
	public partial class FrmNodeSettings : Form
	{		

		//--------------------------------------------------
		// Direct remote invoke functions
		//--------------------------------------------------
		public void UpdateConfigurationTabInfo()
		{
			// Each state starts as INVALID, so the icon shows invalid for any value that the
			// verify call below does not mark otherwise.
			ValidIconState l_ConfigurationTabChannelValidValueState       = ValidIconState.INVALID;
			ValidIconState l_ConfigurationTabZigBeeAddressValidValueState = ValidIconState.INVALID;
			ValidIconState l_ConfigurationTabNetworkIDValidValueState     = ValidIconState.INVALID;
			ValidIconState l_ConfigurationTabMacAddressValidValueState    = ValidIconState.INVALID;
			ValidIconState l_ConfigurationTabReverseInputValidValueState  = ValidIconState.INVALID;
			ValidIconState l_ConfigurationTabCommErrBeepValidValueState   = ValidIconState.INVALID;
			ValidIconState l_ConfigurationTabMarkerTagAlertValidValueState = ValidIconState.INVALID;

			// These locals only carry values out of the verify calls below and into the
			// cross-thread display calls; they are not written back to the node here.
			short l_sChannelValue          = 0;
			short l_sZigBeeAddressValue    = 0;
			string l_sNetworkIDValueHighByte = string.Empty;
			string l_sNetworkIDValueLowByte  = string.Empty;
			string[] l_sMacAddressArray = null;
			string l_sFirmwareVersion       = string.Empty;
			string l_sCRC                   = string.Empty;
			string l_sScriptName            = string.Empty;

			bool l_bReverseInputValue   = false;
			bool l_bCommErrBeepValue    = false;
			bool l_bMarkerTagAlertValue = false;

			//
			// we need to call ALL validate functions for all instance variables for this tab
			// so that the tabs textbox, combobox, icon, etc, are properly displayed to reflect
			//	present state.  We will always verify all values ahead of updating tab control
			//	values;
			//

			// channel			
			VerifyNVParamChannel(ref l_ConfigurationTabChannelValidValueState, ref l_sChannelValue);
			
			// zb addr
			VerifyNVParamRS485Addr(ref l_ConfigurationTabZigBeeAddressValidValueState, ref l_sZigBeeAddressValue);

			// network id
			VerifyNVParamNetworkID(ref l_ConfigurationTabNetworkIDValidValueState, ref l_sNetworkIDValueHighByte, ref l_sNetworkIDValueLowByte);
			
			// mac addr
			VerifyNVParamMacAddr(ref l_ConfigurationTabMacAddressValidValueState, ref l_sMacAddressArray);
			
			// reverse input
			if( (m_Node.NodeType == ElriRenNode.SLNodeType.ANTENNA) || (m_Node.NodeType == ElriRenNode.SLNodeType.INDICATOR) )
			{
				// Reverse input is read only for antenna and indicator nodes. Every other node
				// type gets UNUSED and its radio buttons are disabled.
				VerifyNVParamReverseInput(ref l_ConfigurationTabReverseInputValidValueState, ref l_bReverseInputValue);
			}
			else
			{	// param does not apply to node
				// UNUSED, not INVALID, so that a setting that does not apply to this node type
				// does not look like an error.
				l_ConfigurationTabReverseInputValidValueState = ValidIconState.UNUSED;
				l_bReverseInputValue                          = false;

				// disable GUI items;
				FrmNodeSettingsRadioButtonReverseInputEnable.Enabled  = false;
				// These controls are set directly, not through a cross-thread call. The later call
				// to CrossThread_UpdateConfigurationTabEnableDisableStatus does not touch these
				// radio buttons, so they stay disabled.
				FrmNodeSettingsRadioButtonReverseInputDisable.Enabled = false;
			}
		
			// indicator nvs: comm err
			// indicator nvs: marker tag alert
			if(m_Node.NodeType == ElriRenNode.SLNodeType.INDICATOR)
			{
				// Comm error beep and marker tag alert are read only for indicator nodes. Accept
				// follows the same rule and only collects them for indicators.
				VerifyNVParamCommErr(ref l_ConfigurationTabCommErrBeepValidValueState, ref l_bCommErrBeepValue);

				VerifyNVParamMarkerTagAlert(ref l_ConfigurationTabMarkerTagAlertValidValueState, ref l_bMarkerTagAlertValue);
			}
			else
			{	// node is either an antenna or server; init nvs for tab
				// Antenna and server nodes get UNUSED for both indicator-only settings, and their
				// default value of false is passed on to the display.
				l_ConfigurationTabCommErrBeepValidValueState = ValidIconState.UNUSED;
				l_bCommErrBeepValue                          = false;

				// disable GUI items for comm err beep
				FrmNodeSettingsRadioButtonCommErrorBeepEnable.Enabled  = false;
				FrmNodeSettingsRadioButtonCommErrorBeepDisable.Enabled = false;

				l_ConfigurationTabMarkerTagAlertValidValueState = ValidIconState.UNUSED;
				l_bMarkerTagAlertValue                          = false;

				// disable GUI items for marker tag alert
				FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Enabled  = false;
				FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Enabled = false;
			}


			// firmware version
			VerifyNVParamFirmwareVersion(ref l_sFirmwareVersion);

			// crc
			VerifyNVParamCRC(ref l_sCRC);

			// script name
			VerifyNVParamScriptName(ref l_sScriptName);

			// enable controls			
			CrossThread_UpdateTabPageEnableDisableStatus(res.ENABLE);
			// The validity images are set before the values are filled in. Both calls go to the UI
			// thread in this order.
			CrossThread_UpdateConfigurationTabValidateImages(l_ConfigurationTabChannelValidValueState, 
																											 l_ConfigurationTabZigBeeAddressValidValueState, 
																											 l_ConfigurationTabMacAddressValidValueState,
																											 l_ConfigurationTabNetworkIDValidValueState,
																											 l_ConfigurationTabReverseInputValidValueState,
																											 l_ConfigurationTabCommErrBeepValidValueState,
																											 l_ConfigurationTabMarkerTagAlertValidValueState);
			// update info displayed by control		
			CrossThread_UpdateConfigurationTab((ushort)l_sChannelValue,
																												 (ushort)l_sZigBeeAddressValue,
																												 l_sNetworkIDValueHighByte,
																												 l_sNetworkIDValueLowByte,
																												 l_sMacAddressArray,
																												 l_bReverseInputValue,
																												 l_bCommErrBeepValue,
																												 l_bMarkerTagAlertValue,
																												 l_sFirmwareVersion,
																												 l_sScriptName,
																												 l_sCRC);

			// enable configuration tab controls
			CrossThread_UpdateConfigurationTabEnableDisableStatus(res.ENABLE);

			// enable accept/cancel buttons
			CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(res.ENABLE);

			// enable refresh buttons
			CrossThread_UpdateRefreshButtonEnableDisableStatus(res.ENABLE);

			// enable stop update buttons
			CrossThread_UpdateStopUpdateButtonEnableDisableStatus(res.DISABLE);
		} // End function UpdateConfigurationTabInfo

		/// <summary>
		/// Same order as the other tabs: verify every value, fill in the values and images, then
		/// enable the controls and buttons. The diagnostic UID refresh button is enabled only here.
		/// </summary>
		public void UpdateDiagnosticTabInfo()
		{
			ValidIconState l_DiagnosticTabThresholdValidValueState     = ValidIconState.INVALID;
			ValidIconState l_DiagnosticTabUIDValidValueState    = ValidIconState.INVALID;
			ValidIconState l_DiagnosticTabPowerLevelValidValueState     = ValidIconState.INVALID;
			
			short l_sDiagnosticPowerLevelPort0 = 0;
			short l_sDiagnosticPowerLevelPort1 = 0;
			short l_sDiagnosticPowerLevelPort2 = 0;
			short l_sDiagnosticPowerLevelPort3 = 0;		
			short l_sDiagnosticThresholdLevel = 0;	

			string mId = string.Empty;

			//
			// we need to call ALL validate functions for all instance variables for this tab
			// so that the tabs textbox, combobox, icon, etc, are properly displayed to reflect
			//	present state.  We will always verify all values ahead of updating tab control
			//	values;
			//
			VerifyNVParamDiagnosticThreshold(ref l_DiagnosticTabThresholdValidValueState, ref l_sDiagnosticThresholdLevel);

			// The UID is read as a string. Accept later rejects it unless
			// UpdateNVParamDiagnosticUID reports it as valid, and the message shown then says the
			// length must be 16 characters.
			VerifyNVParamDiagnosticUID(ref l_DiagnosticTabUIDValidValueState, ref mId);

			VerifyNVParamDiagnosticPowerLevel(ref l_DiagnosticTabPowerLevelValidValueState, ref l_sDiagnosticPowerLevelPort0, ref l_sDiagnosticPowerLevelPort1, ref l_sDiagnosticPowerLevelPort2, ref l_sDiagnosticPowerLevelPort3);
			

			// enable controls			
			CrossThread_UpdateTabPageEnableDisableStatus(res.ENABLE);
			// On this tab the values are filled in before the validity images, which is the
			// reverse of the configuration tab.
			CrossThread_UpdateDiagnosticTab(l_sDiagnosticPowerLevelPort0, l_sDiagnosticPowerLevelPort1, l_sDiagnosticPowerLevelPort2, l_sDiagnosticPowerLevelPort3, l_sDiagnosticThresholdLevel, mId);
			CrossThread_UpdateDiagnosticTabValidateImages(l_DiagnosticTabThresholdValidValueState, l_DiagnosticTabUIDValidValueState, l_DiagnosticTabPowerLevelValidValueState);
			
			// enable Diagnostic tab controls
			CrossThread_UpdateDiagnosticTabEnableDisableStatus(res.ENABLE);
			
			// enable accept/cancel buttons
			CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(res.ENABLE);

			// enable refresh buttons
			CrossThread_UpdateRefreshDiagnosticButtonEnableDisableStatus(res.ENABLE);

			// enable refresh buttons
			CrossThread_UpdateRefreshButtonEnableDisableStatus(res.ENABLE);

			// enable stop update buttons
			CrossThread_UpdateStopUpdateButtonEnableDisableStatus(res.DISABLE);
		} // End function UpdateDiagnosticTabInfo

		/// <summary>
		/// Loads the installation tab. The installation type and vehicle type come back as indexes
		/// that the cross-thread call uses for the display.
		/// </summary>
		public void UpdateInstallationTabInfo()
		{	
			ValidIconState l_InstallationTabVINValidValueState            = ValidIconState.INVALID;
			ValidIconState l_InstallationTabInstallationTypeValidValueState = ValidIconState.INVALID;
			ValidIconState l_InstallationTabVehicleTypeValidValueState      = ValidIconState.INVALID;
			ValidIconState l_InstallationTabServiceNotesValidValueState     = ValidIconState.INVALID;
			string         l_sNVParamServiceNotesValue                      = string.Empty;
			string         l_sNVParamVINValue                               = string.Empty;

			short l_sNVParamInstallationTypeIndex = 0;
			short l_sNVParamVehicleTypeIndex      = 0;
			
			//
			// we need to call ALL validate functions for all instance variables for this tab
			// so that the tabs textbox, combobox, icon, etc, are properly displayed to reflect
			//	present state.  We will always verify all values ahead of updating tab control
			//	values;
			//
			VerifyNVParamVIN(ref l_InstallationTabVINValidValueState, ref l_sNVParamVINValue);

			// The installation type is verified before the vehicle type here, but on Accept the
			// vehicle type is collected first. Neither ordering depends on the other.
			VerifyNVParamInstallationType(ref l_InstallationTabInstallationTypeValidValueState, ref l_sNVParamInstallationTypeIndex);

			VerifyNVParamVehicleType(ref l_InstallationTabVehicleTypeValidValueState, ref l_sNVParamVehicleTypeIndex);

			VerifyNVParamServiceNotes(ref l_InstallationTabServiceNotesValidValueState, ref l_sNVParamServiceNotesValue);
			

			// enable controls			
			CrossThread_UpdateTabPageEnableDisableStatus(res.ENABLE);
			
			// The images are set before the values, as on the configuration tab.
			CrossThread_UpdateInstallationTabValidateImages(l_InstallationTabVINValidValueState, 
					l_InstallationTabInstallationTypeValidValueState,
					l_InstallationTabVehicleTypeValidValueState,
					l_InstallationTabServiceNotesValidValueState);

			CrossThread_UpdateInstallationTab(l_sNVParamVINValue, 
				l_sNVParamInstallationTypeIndex, 
				l_sNVParamVehicleTypeIndex,
				l_sNVParamServiceNotesValue);
			
			// enable Installation tab controls
			CrossThread_UpdateInstallationTabEnableDisableStatus(res.ENABLE);
			
			// enable accept/cancel buttons
			CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(res.ENABLE);

			// enable refresh buttons
			CrossThread_UpdateRefreshButtonEnableDisableStatus(res.ENABLE);

			// enable stop update buttons
			CrossThread_UpdateStopUpdateButtonEnableDisableStatus(res.DISABLE);
		} // End function UpdateInstallationTabInfo


		/// <summary>
		/// Loads the operation tab. The frequency values are checked one at a time first and then
		/// again together.
		/// </summary>
		public void UpdateOperationTabInfo()
		{	
			ValidIconState l_OperationTabScanModulationDepthValidValueState   = ValidIconState.INVALID;
            ValidIconState l_OperationTabScanHoldoffValidValueState           = ValidIconState.INVALID;
			ValidIconState l_OperationTabMultiplexLinesValidValueState        = ValidIconState.INVALID;
			ValidIconState l_OperationTabStartupModeValidValueState           = ValidIconState.INVALID;
			ValidIconState l_OperationTabPowerLevelValidValueState            = ValidIconState.INVALID;
			ValidIconState l_OperationTabStartFrequencyValidValueState        = ValidIconState.INVALID;
			ValidIconState l_OperationTabStopFrequencyValidValueState         = ValidIconState.INVALID;
			ValidIconState l_OperationTabCurrentFrequencyValidValueState      = ValidIconState.INVALID;
			bool   l_bStartupModeValue                                        = false;

			short l_sScanModulationDepthValue = 0;
			short l_sScanHoldoffValue = 0;
			short l_sMultiplexLinesValue = 0;

			short l_sPowerLevelPort0Value = 0;
			short l_sPowerLevelPort1Value = 0;
			short l_sPowerLevelPort2Value = 0;
			short l_sPowerLevelPort3Value = 0;
			
			short l_sStartFrequencyMsbValue = 0;
			short l_sStopFrequencyMsbValue = 0;
			short l_sCurrentFrequencyMsbValue = 0;
			
			//
			// we need to call ALL validate functions for all instance variables for this tab
			// so that the tabs textbox, combobox, icon, etc, are properly displayed to reflect
			//	present state.  We will always verify all values ahead of updating tab control
			//	values;
			//
            VerifyNVParamScanHoldOff(ref l_OperationTabScanHoldoffValidValueState, ref l_sScanHoldoffValue);

			// Only a node that supports custom multiplexer lines gets an editable, validated line
			// count.
			if(m_Node.SupportsCustomMultiplexerLines)
			{
				VerifyNVParamMultiplexLines(ref l_OperationTabMultiplexLinesValidValueState, ref l_sMultiplexLinesValue);
			}
			else
			{
				// The line count is still read so the display shows the node's value. The state is
				// then forced to UNUSED and the control disabled, so the field shows the value
				// without an error icon and cannot be edited.
				VerifyNVParamMultiplexLines(ref l_OperationTabMultiplexLinesValidValueState, ref l_sMultiplexLinesValue);
				l_OperationTabMultiplexLinesValidValueState = ValidIconState.UNUSED;
				// This control is set directly, not through a cross-thread call, so this method
				// relies on running where that is allowed.
				FrmNodeSettingsNumericUpDownMultiplexLines.Enabled = false;
			}
            
            
			VerifyNVParamStartupMode(ref l_OperationTabStartupModeValidValueState, ref l_bStartupModeValue);

			VerifyNVParamPowerLevel(ref l_OperationTabPowerLevelValidValueState, ref l_sPowerLevelPort0Value, ref l_sPowerLevelPort1Value, ref l_sPowerLevelPort2Value, ref l_sPowerLevelPort3Value);
	
			VerifyNVParamModulationDepth(ref l_OperationTabScanModulationDepthValidValueState, ref l_sScanModulationDepthValue);
            
			// Start, stop and current frequency are each verified on their own first.
			VerifyNVParamStartFrequency(ref l_OperationTabStartFrequencyValidValueState, ref l_sStartFrequencyMsbValue);

			VerifyNVParamStopFrequency(ref l_OperationTabStopFrequencyValidValueState, ref l_sStopFrequencyMsbValue);
			
			VerifyNVParamCurrentFrequency(ref l_OperationTabCurrentFrequencyValidValueState, ref l_sCurrentFrequencyMsbValue);

			// This combined check takes the same state and value locals by ref, so it can
			// overwrite the results of the three single checks just above. It must stay after
			// them, or its result would be replaced.
			VerifyNVParamOperatingFrequency(ref l_OperationTabStartFrequencyValidValueState,
						ref l_sStartFrequencyMsbValue,
						ref l_OperationTabStopFrequencyValidValueState,
						ref l_sStopFrequencyMsbValue,
						ref l_OperationTabCurrentFrequencyValidValueState,
						ref l_sCurrentFrequencyMsbValue);
			
			// enable controls			
			CrossThread_UpdateTabPageEnableDisableStatus(res.ENABLE);
			// The scan holdoff comes first in this argument list, and modulation depth comes after
			// the power levels. The order must match the parameter order of
			// CrossThread_UpdateOperationTab, not the order of the verify calls.
			CrossThread_UpdateOperationTab(l_sScanHoldoffValue, l_sMultiplexLinesValue, l_bStartupModeValue, 
								l_sPowerLevelPort0Value, l_sPowerLevelPort1Value, l_sPowerLevelPort2Value, l_sPowerLevelPort3Value,
			    				l_sScanModulationDepthValue, l_sStartFrequencyMsbValue, l_sStopFrequencyMsbValue, l_sCurrentFrequencyMsbValue);
			CrossThread_UpdateOperationTabValidateImages(l_OperationTabScanHoldoffValidValueState, l_OperationTabMultiplexLinesValidValueState, l_OperationTabStartupModeValidValueState, l_OperationTabPowerLevelValidValueState,
								l_OperationTabScanModulationDepthValidValueState, l_OperationTabStartFrequencyValidValueState, l_OperationTabStopFrequencyValidValueState, l_OperationTabCurrentFrequencyValidValueState);

			// enable Operation tab controls
			CrossThread_UpdateOperationTabEnableDisableStatus(res.ENABLE);
			
			// enable accept/cancel buttons
			CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(res.ENABLE);

			// enable refresh buttons
			CrossThread_UpdateRefreshButtonEnableDisableStatus(res.ENABLE);

			// enable stop update buttons
			CrossThread_UpdateStopUpdateButtonEnableDisableStatus(res.DISABLE);
		} // End function UpdateOperationTabInfo

		/// <summary>
		/// The security tab has a single value, the network key.
		/// </summary>
		public void UpdateSecurityTabInfo()
		{
			// This starts at default(ValidIconState), where every other tab starts at INVALID, and
			// the key starts as null rather than empty. Both are then passed by ref to the verify
			// call.
			ValidIconState l_SecurityTabNetworkKeyValidValueState     = default(ValidIconState);
			string l_sNetworkKeyValue = null;

			//
			// we need to call ALL validate functions for all instance variables for this tab
			// so that the tabs textbox, combobox, icon, etc, are properly displayed to reflect
			//	present state.  We will always verify all values ahead of updating tab control
			//	values;
			//
			VerifyNVParamNeworkKey(ref l_SecurityTabNetworkKeyValidValueState, ref l_sNetworkKeyValue);
			
			// Unlike the other tabs, there is no marker comment here, but the order is the same:
			// enable the tabs, then the images, then the value.
			CrossThread_UpdateTabPageEnableDisableStatus(res.ENABLE);
			CrossThread_UpdateSecurityTabValidateImages(l_SecurityTabNetworkKeyValidValueState);
			CrossThread_UpdateSecurityTab(l_sNetworkKeyValue);
			
			// enable Security tab controls
			CrossThread_UpdateSecurityTabEnableDisableStatus(res.ENABLE);
			
			// enable accept/cancel buttons
			CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(res.ENABLE);

			// enable refresh buttons
			CrossThread_UpdateRefreshButtonEnableDisableStatus(res.ENABLE);

			// enable stop update buttons
			CrossThread_UpdateStopUpdateButtonEnableDisableStatus(res.DISABLE);
		} // End function UpdateSecurityTabInfo


		//--------------------------------------------------
		// Event Handlers
		//--------------------------------------------------
		private void Click_FrmNodeSettingsButtonAccept(object l_Sender, System.EventArgs l_EventArgs)
		{	
			// Only these four settings can stop Accept. Every other Update call below returns
			// nothing, so it cannot keep the dialog open.
			bool l_bInvalidMacAddr  = false;
			bool l_bInvalidNetworkId    = false;
			bool l_bInvalidDiagnosticUid = false;
			bool l_bInvalidNetworkKey = false;
					
			// pairing tab still visible -- copy displayed values back into node
			// must grab values prior to closing
			UpdateNVParamPairing();

			//
			// grab selections made by user for nv params in this form
			//	if the user never demanded the value, it has been copied from node's param
			//	to node's new param.  This prevents writing over new param with "" for example
			//
			if(m_bDemandedConfigurationInfo == true) 
            {	
				// Only tabs the user actually loaded are collected from the controls. A tab never
				// loaded copies each current value into its new value, so untouched controls
				// cannot write blank or default values to the node.
				UpdateNVParamChannel();
				
				UpdateNVParamRS485Address();
				
				// passed back invalid network id?
				l_bInvalidNetworkId = UpdateNVParamNetworkID();

				// passed back invalid mac addr?
				l_bInvalidMacAddr = UpdateNVParamMacAddress();
				
				// Reverse input is collected for every node type, even though the load disables it
				// for types other than antenna and indicator.
				UpdateNVParamReverseInput();
				
				if(m_Node.NodeType == ElriRenNode.SLNodeType.INDICATOR)
				{
					UpdateNVParamCommErr();
					UpdateNVParamMarkerTagAlert();
		
				}
				else
				{	// for all other node types, no more action to take on these NVRs
					// ensures that CommErr and MarkerTagAlert NVRs are NOT resubmitted
					m_Node.m_NVMarkerTagAlert.m_sNewParamValue = m_Node.m_NVMarkerTagAlert.m_sParamValue;
					m_Node.m_NVCommErrBeep.m_sNewParamValue = m_Node.m_NVCommErrBeep.m_sParamValue;
				}

				// The CRC is collected only inside this branch. The else branch does not copy a
				// CRC value.
				UpdateNVParamCRC();
            }
            else
            {
				 // copy existing param into new param
				m_Node.m_NVChannel.m_sNewParamValue = m_Node.m_NVChannel.m_sParamValue;
				// This list must name every value that the branch above collects, except the CRC.
				// A value left out would keep whatever new value it last held.
				m_Node.m_NVRS485Address.m_sNewParamValue = m_Node.m_NVRS485Address.m_sParamValue;
				m_Node.m_NVNetworkID.m_sNewParamValue = m_Node.m_NVNetworkID.m_sParamValue;
				m_Node.m_NVMacAddress.m_sNewParamValue = m_Node.m_NVMacAddress.m_sParamValue;
				m_Node.m_NVReverseInput.m_sNewParamValue = m_Node.m_NVReverseInput.m_sParamValue;
				m_Node.m_NVCommErrBeep.m_sNewParamValue = m_Node.m_NVCommErrBeep.m_sParamValue;
				m_Node.m_NVMarkerTagAlert.m_sNewParamValue = m_Node.m_NVMarkerTagAlert.m_sParamValue;
            }
				
			if(m_bDemandedInstallationInfo == true) 
			{				
				// The vehicle type is collected before the installation type. The copy list below
				// must cover the same four values.
				UpdateNVParamVIN();
				UpdateNVParamVehicleType();
				UpdateNVParamInstallationType();
				UpdateNVParamServiceNotes();
	            
			}
			else
			{
			   // copy existing param into new param 
				m_Node.m_NVVin.m_sNewParamValue = m_Node.m_NVVin.m_sParamValue;
				m_Node.m_NVVehicleType.m_sNewParamValue = m_Node.m_NVVehicleType.m_sParamValue;
				m_Node.m_NVInstallationType.m_sNewParamValue = m_Node.m_NVInstallationType.m_sParamValue;
				m_Node.m_NVServiceNotes.m_sNewParamValue = m_Node.m_NVServiceNotes.m_sParamValue;
			}
            
			if(m_bDemandedOperationInfo == true) 
			{
				
				// Each of these has a matching copy in the else branch. Adding an operation value
				// means adding it in both places.
				UpdateNVParamScanHoldoff();
				
				UpdateNVParamMultiplexLines();
				
				UpdateNVParamStartupMode();
				
				UpdateNVParamPowerLevel();
				
				UpdateNVParamModulationDepth();
				
				UpdateNVParamStartFrequency();
				
				UpdateNVParamStopFrequency();
				
				UpdateNVParamCurrentFrequency();
				
	            
			}
			else
			{
				// copy existing param into new param
				m_Node.m_NVScanHoldoff.m_sNewParamValue = m_Node.m_NVScanHoldoff.m_sParamValue;
				// The multiplex lines value is copied here too, whether or not the node supports
				// custom lines.
				m_Node.m_NVMultiplexLines.m_sNewParamValue = m_Node.m_NVMultiplexLines.m_sParamValue;
				m_Node.m_NVStartupMode.m_sNewParamValue = m_Node.m_NVStartupMode.m_sParamValue;
				m_Node.m_NVPowerLevel.m_sNewParamValue = m_Node.m_NVPowerLevel.m_sParamValue;
				m_Node.m_NVModDepth.m_sNewParamValue = m_Node.m_NVModDepth.m_sParamValue;
				m_Node.m_NVStartFreq.m_sNewParamValue = m_Node.m_NVStartFreq.m_sParamValue;
				m_Node.m_NVStopFreq.m_sNewParamValue = m_Node.m_NVStopFreq.m_sParamValue;
				m_Node.m_NVCenterFreq.m_sNewParamValue = m_Node.m_NVCenterFreq.m_sParamValue;
			}

			if(m_bDemandedDiagnosticInfo == true) 
			{	
				UpdateNVParamDiagnosticPowerLevel();
				
				UpdateNVParamDiagnosticThresholdLevel();
				
				// Only the UID result can block Accept on this tab. The power level and threshold
				// are collected without a result.
				l_bInvalidDiagnosticUid = UpdateNVParamDiagnosticUID();
	            
			}
			else
			{
				// copy existing param into new param
				m_Node.m_NVDiagnosticThreshold.m_sNewParamValue = m_Node.m_NVDiagnosticThreshold.m_sParamValue;
				// The diagnostic UID is copied here. The separate UID demanded flag that Cancel
				// clears is not checked in Accept.
				m_Node.m_NVDiagnosticUID.m_sNewParamValue = m_Node.m_NVDiagnosticUID.m_sParamValue;
				m_Node.m_NVDiagnosticPowerLevel.m_sNewParamValue = m_Node.m_NVDiagnosticPowerLevel.m_sParamValue;
			}
			
			// if the user selected AND has modified the key, we will attempt to write it.  If this
			// attribute has not been focused on, no need to update it
			if((m_bDemandedSecurityInfo == true) && (m_bNetworkKeyFocus == true))
			{			
				// The key is written only if the security tab was loaded and the key field was
				// focused. Otherwise the current key is copied, so an unchanged or hidden key is
				// never resubmitted.
				l_bInvalidNetworkKey = UpdateNVParamNetworkKey();
	            
			}
			else
			{
				// This copy also runs when the tab was loaded but the key was never focused.
				m_Node.m_NVNetworkKey.m_sNewParamValue = m_Node.m_NVNetworkKey.m_sParamValue;
			}
			// No parameter validation errors occurred -- close dialog
			if(( l_bInvalidDiagnosticUid == false) &&
					(l_bInvalidMacAddr == false) &&
					(l_bInvalidNetworkId == false) &&
					( l_bInvalidNetworkKey == false))
			{
				this.DialogResult = DialogResult.OK;
			}
			else // show error message describing the incorrect values, leave dialog open
			{
				// Only one message is shown per click, in this order: MAC address, network ID,
				// diagnostic UID, network key. A later error appears only after the earlier ones
				// are fixed.
				if(l_bInvalidMacAddr == true)
				{	// show message describing incorrect value(s)
					// DefaultDesktopOnly shows the message box on the default desktop rather than
					// owned by this form.
					MessageBox.Show(
						string.Format("The MAC address values do not fall within an acceptable range! \n" +
							"Please correct the value(s) before clicking 'Accept' or click 'Cancel' to discard all changes.", new object[] {}),
						string.Format("Invalid MAC Address Value"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
					// ensure conf tab selected so that user doesn't have to find error
					FrmNodeSettingsTabs.SelectTab(FrmNodeSettingsConfigurationTabPage);
				}	
				else if(l_bInvalidNetworkId == true)
				{	// show message describing incorrect value(s)
					MessageBox.Show(
						string.Format("The Network ID values do not fall within an acceptable range! \n" +
							"Please correct the value(s) before clicking 'Accept' or click 'Cancel' to discard all changes.", new object[] {}),
						string.Format("Invalid Network ID Value"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
					// ensure conf tab selected so that user doesn't have to find error
					FrmNodeSettingsTabs.SelectTab(FrmNodeSettingsConfigurationTabPage);
				}					
				else if(l_bInvalidDiagnosticUid == true)
				{	// show message describing incorrect value(s)
					MessageBox.Show(
						string.Format("The Diagnostic Universal ID (UID) length must be 16 characters! \n" +
							"Please correct the value before clicking 'Accept' or click 'Cancel' to discard all changes.", new object[] {}),
						string.Format("Invalid Diagnostic ID Value"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
					// ensure diagnostic tab selected so that user doesn't have to find error
					FrmNodeSettingsTabs.SelectTab(FrmNodeSettingsDiagnosticTabPage);
				}
				else if(l_bInvalidNetworkKey == true)
				{	// show message describing incorrect value(s)
					MessageBox.Show(
						string.Format("The Network Key length must be greater than zero characters! \n" +
							"Please correct the value before clicking 'Accept' or click 'Cancel' to discard all changes.", new object[] {}),
						string.Format("Invalid Network Key Value"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
					// ensure security tab selected so that user doesn't have to find error
					FrmNodeSettingsTabs.SelectTab(FrmNodeSettingsSecurityTabPage);
				}
			}
	 } // end function Click_FrmNodeSettingsButtonAccept


		/// <summary>
		/// Clears every demanded flag, including the diagnostic UID flag, before closing with
		/// Cancel. Nothing is copied into the new values here.
		/// </summary>
		private void Click_FrmNodeSettingsButtonCancel(object l_Sender, System.EventArgs l_EventArgs)
		{
			// close the dialog
			m_bDemandedConfigurationInfo  = false;
			m_bDemandedInstallationInfo   = false;
			m_bDemandedOperationInfo      = false;
			m_bDemandedDiagnosticInfo 		= false;
			m_bDemandedDiagnosticUIDInfo  = false;
			m_bDemandedSecurityInfo       = false;
			
			this.DialogResult = DialogResult.Cancel;
		} // end function Click_FrmNodeSettingsButtonCancel
	    

		private void Click_FrmNodeSettingsButtonDiagnosticUIDRefresh(object l_Sender, System.EventArgs l_EventArgs)
		{
			// The UID refresh is delegated to the on-demand UID loader with the same sender and
			// arguments.
			OnDemandDiagnosticUIDInfo(l_Sender, l_EventArgs);
		} // end function Click_FrmNodeSettingsButtonDiagnosticUIDRefresh
		
		
		/// <summary>
		/// Refreshes only the tab that is currently selected. Tabs are matched by their visible
		/// Text, so renaming a tab caption without updating these strings makes Refresh do nothing
		/// for that tab.
		/// </summary>
		private void Click_FrmNodeSettingsButtonRefreshUpdate(object l_Sender, System.EventArgs l_EventArgs)
		{		
			TabPage l_CurrentlyActiveTab = null;
			
			l_CurrentlyActiveTab = FrmNodeSettingsTabs.SelectedTab;
			
			// clear auto update flags
			m_Node.ClearPollableNVParameterCancelUpdateFlags();
			
			// string.Format with no arguments returns the literal unchanged, so this is a plain
			// text comparison.
			if(l_CurrentlyActiveTab.Text == string.Format("Configuration") )
			{	// Initiate update for Configuration
				// The demanded flag is cleared before the on-demand call so that the tab is read
				// again rather than treated as already loaded.
				m_bDemandedConfigurationInfo = false;
				OnDemandConfigurationTabInfo(l_Sender, l_EventArgs);
			}
			else if(l_CurrentlyActiveTab.Text == string.Format("Installation") )
			{	// Initiate update for installation
				m_bDemandedInstallationInfo = false;
				OnDemandInstallationTabInfo(l_Sender, l_EventArgs);
			}
			else if(l_CurrentlyActiveTab.Text == string.Format("Operation") )
			{	// Initiate update for operation
				m_bDemandedOperationInfo = false;
				OnDemandOperationTabInfo(l_Sender, l_EventArgs);
			}
			else if(l_CurrentlyActiveTab.Text == string.Format("Diagnostics") )
			{	// Initiate update for diagnostics
				m_bDemandedDiagnosticInfo = false;
				OnDemandDiagnosticTabInfo(l_Sender, l_EventArgs);
			}
			else if(l_CurrentlyActiveTab.Text == string.Format("Security") )
			{	// Initiate update for security
				m_bDemandedSecurityInfo = false;
				OnDemandSecurityTabInfo(l_Sender, l_EventArgs);
			}

			return;
		}	// end function Click_FrmNodeSettingsButtonRefreshUpdate
		
		
		private void Click_FrmNodeSettingsButtonStopUpdate(object l_Sender, System.EventArgs l_EventArgs)
		{
			// Sets the node's cancel flags for pollable values. Refresh clears them again before
			// starting a new read.
			m_Node.SetPollableNVParameterCancelUpdateFlags();
			return;
		} // end function Click_FrmNodeSettingsButtonStopUpdate

		private void Click_FrmNodeSettingsRadioButtonCommErrorBeepDisable(object l_Sender, System.EventArgs l_EventArgs)
		{
			// Each pair of buttons is kept mutually exclusive by hand, so exactly one of the two
			// is checked after a click.
			FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked = true;
			FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked  = false;
		} // end function Click_FrmNodeSettingsRadioButtonCommErrorBeepDisable
	    
		
		private void Click_FrmNodeSettingsRadioButtonCommErrorBeepEnable(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonCommErrorBeepEnable.Checked  = true;
			FrmNodeSettingsRadioButtonCommErrorBeepDisable.Checked = false;
		} // end function Click_FrmNodeSettingsRadioButtonCommErrorBeepEnable


		private void Click_FrmNodeSettingsRadioButtonReverseInputDisable(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonReverseInputDisable.Checked = true;
			FrmNodeSettingsRadioButtonReverseInputEnable.Checked  = false;
		} // end functin Click_FrmNodeSettingsRadioButtonReverseInputDisable
	    
		
		private void Click_FrmNodeSettingsRadioButtonReverseInputEnable(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonReverseInputEnable.Checked  = true;
			FrmNodeSettingsRadioButtonReverseInputDisable.Checked = false;
		} // end function Click_FrmNodeSettingsRadioButtonReverseInputEnable
	    

		private void Click_FrmNodeSettingsRadioButtonMarkerTagAlertDisable(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked = true;
			FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked  = false;
		} // end function Click_FrmNodeSettingsRadioButtonMarkerTagAlertDisable


		private void Click_FrmNodeSettingsRadioButtonMarkerTagAlertEnable(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonMarkerTagAlertEnable.Checked  = true;
			FrmNodeSettingsRadioButtonMarkerTagAlertDisable.Checked = false;
		} // end function Click_FrmNodeSettingsRadioButtonMarkerTagAlertEnable


		private void Click_FrmNodeSettingsRadioButtonStartupModeDiagnostic(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked = true;
			FrmNodeSettingsRadioButtonStartupModeScanning.Checked  = false;
		} // end function Click_FrmNodeSettingsRadioButtonStartupModeDiagnostic
	    
		
		private void Click_FrmNodeSettingsRadioButtonStartupModeScanning(object l_Sender, System.EventArgs l_EventArgs)
		{
			FrmNodeSettingsRadioButtonStartupModeScanning.Checked = true;
			FrmNodeSettingsRadioButtonStartupModeDiagnostic.Checked = false;
		} // end function Click_FrmNodeSettingsRadioButtonStartupModeScanning
	    

		//--------------------------------------------------
		// Cross-Thread Calls (only way to access controls in dialog)
		//--------------------------------------------------
		private void CrossThread_UpdateAcceptCancelButtonEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			// Every CrossThread_ method follows one pattern. If the control belongs to another
			// thread, the method re-invokes itself on the UI thread through Control.Invoke, which
			// waits for it to finish; otherwise it sets the controls directly.
			object[] l_arg = null;
			UpdateAcceptCancelButtonStatusDelegate l_UpdateAcceptCancelButtonStatusFunc = null;
			
			if(this.FrmNodeSettingsButtonAccept.InvokeRequired)
			{ 
				l_UpdateAcceptCancelButtonStatusFunc = new UpdateAcceptCancelButtonStatusDelegate(CrossThread_UpdateAcceptCancelButtonEnableDisableStatus);
				l_arg = new object[]{l_bEnableStatus};
				this.Invoke(l_UpdateAcceptCancelButtonStatusFunc, l_arg);
			}
			else
			{
				// Accept and Cancel are always enabled or disabled together.
				this.FrmNodeSettingsButtonAccept.Enabled = l_bEnableStatus;
				this.FrmNodeSettingsButtonCancel.Enabled = l_bEnableStatus;
			}
		} // Function CrossThread_UpdateAcceptCancelButtonEnableDisableStatus


		private void CrossThread_UpdateRefreshButtonEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			// UPDATER_BUSY is true, so any call with true sets the green image, and a call equal
			// to res.DISABLE sets the gray one.
			const bool UPDATER_BUSY = true;
			object[] l_arg = null;
			UpdateRefreshButtonStatusDelegate l_UpdateRefreshButtonStatusFunc = null;
			
			if(this.FrmNodeSettingsButtonRefreshUpdate.InvokeRequired)
			{ 
				l_UpdateRefreshButtonStatusFunc = new UpdateRefreshButtonStatusDelegate(CrossThread_UpdateRefreshButtonEnableDisableStatus);
				l_arg = new object[]{ l_bEnableStatus};
				this.Invoke(l_UpdateRefreshButtonStatusFunc, l_arg);
			}
			else
			{
				FrmNodeSettingsButtonRefreshUpdate.Enabled = l_bEnableStatus;
				
				if(l_bEnableStatus == res.DISABLE)
				{
					// The image changes with the enabled state so the button looks inactive when
					// it is disabled.
					FrmNodeSettingsButtonRefreshUpdate.Image = m_ImageRefreshGray;
				}
				else if(l_bEnableStatus == UPDATER_BUSY) 
				{ 
					FrmNodeSettingsButtonRefreshUpdate.Image = m_ImageRefreshGreen; 
				} // updater busy and node as well
			}
		} // Funciton: CrossThread_UpdateRefreshButtonEnableDisableStatus


		private void CrossThread_UpdateRefreshDiagnosticButtonEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			const bool UPDATER_BUSY = true;
			object[] l_arg = null;
			UpdateRefreshButtonStatusDelegate l_UpdateRefreshButtonStatusFunc = null;
			
			// The check is made on the main refresh button, but the controls changed below are the
			// diagnostic UID refresh button's.
			if(this.FrmNodeSettingsButtonRefreshUpdate.InvokeRequired)
			{ 
				l_UpdateRefreshButtonStatusFunc = new UpdateRefreshButtonStatusDelegate(CrossThread_UpdateRefreshDiagnosticButtonEnableDisableStatus);
				l_arg = new object[]{ l_bEnableStatus};
				this.Invoke(l_UpdateRefreshButtonStatusFunc, l_arg);
			}
			else
			{
				FrmNodeSettingsButtonDiagnosticUIDRefresh.Enabled = l_bEnableStatus;
				
				if(l_bEnableStatus == res.DISABLE)
				{
					FrmNodeSettingsButtonDiagnosticUIDRefresh.Image = m_ImageRefreshDiagnosticGray;
				}
				else if(l_bEnableStatus == UPDATER_BUSY) 
				{ 
					FrmNodeSettingsButtonDiagnosticUIDRefresh.Image = m_ImageRefreshDiagnosticGreen; 
				} // updater busy and node as well
			}
		} // Funciton: CrossThread_UpdateRefreshDiagnosticButtonEnableDisableStatus
		
		private void CrossThread_UpdateStopUpdateButtonEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			// A true status, meaning an update is in progress, shows the green stop image. The
			// load methods above pass res.DISABLE once a tab has finished loading.
			const bool UPDATE_IN_PROGRESS = true;
			object[] l_arg = null;
			UpdateStopUpdateButtonStatusDelegate l_UpdateStopUpdateButtonStatusFunc = null;
			
			if(this.FrmNodeSettingsButtonStopUpdate.InvokeRequired)
			{ 
				l_UpdateStopUpdateButtonStatusFunc = new UpdateStopUpdateButtonStatusDelegate(CrossThread_UpdateStopUpdateButtonEnableDisableStatus);
				l_arg = new object[]{l_bEnableStatus};
				this.Invoke(l_UpdateStopUpdateButtonStatusFunc, l_arg);
			}
			else
			{
				FrmNodeSettingsButtonStopUpdate.Enabled = l_bEnableStatus;
				
				if(l_bEnableStatus == res.DISABLE)
				{
					FrmNodeSettingsButtonStopUpdate.Image = m_ImageStopUpdateGray;
				}
				else if(l_bEnableStatus == UPDATE_IN_PROGRESS) 
				{ 
					FrmNodeSettingsButtonStopUpdate.Image = m_ImageStopUpdateGreen;
				}
			}
		} // Funciton: CrossThread_UpdateStopUpdateButtonEnableDisableStatus
		
		private void CrossThread_UpdateTabPageEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			object[] l_arg = null;
			UpdateTabPageStatusDelegate l_UpdateTabPageStatusFunc = null;
			
			if(this.FrmNodeSettingsTabs.InvokeRequired)
			{ 
				l_UpdateTabPageStatusFunc = new UpdateTabPageStatusDelegate(CrossThread_UpdateTabPageEnableDisableStatus);
				l_arg = new object[]{l_bEnableStatus};
				this.Invoke(l_UpdateTabPageStatusFunc, l_arg);
			}
			else
			{
				// This enables or disables the whole tab control, which covers every page at once.
				FrmNodeSettingsTabs.Enabled 					= l_bEnableStatus;
			}
		} // Function CrossThread_UpdateTabPageEnableDisableStatus


		private void CrossThread_UpdateConfigurationTabEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			object[] l_arg = null;
			UpdateConfigurationTabStatusDelegate l_UpdateConfigurationTabStatusFunc = null;
			
			if(this.FrmNodeSettingsConfigurationTabPage.InvokeRequired)
			{ 
				l_UpdateConfigurationTabStatusFunc = new UpdateConfigurationTabStatusDelegate(CrossThread_UpdateConfigurationTabEnableDisableStatus);
				l_arg = new object[]{l_bEnableStatus};
				this.Invoke(l_UpdateConfigurationTabStatusFunc, l_arg);
			}
			else
			{
				FrmNodeSettingsNumericUpDownChannelValue.Enabled        = l_bEnableStatus;
				FrmNodeSettingsTextBoxNetworkIDValueHighByte.Enabled    = l_bEnableStatus;
				FrmNodeSettingsTextBoxNetworkIDValueLowByte.Enabled     = l_bEnableStatus;

				// byte one, two, and three of mac addr are a 
				// 	read-only field and cannot be modified
				FrmNodeSettingsTextBoxMacAddressByteOne.Enabled   			= false;
				FrmNodeSettingsTextBoxMacAddressByteTwo.Enabled   			= false;
				FrmNodeSettingsTextBoxMacAddressByteThree.Enabled 			= false;
				
				// byte fout - eight are writeable
				FrmNodeSettingsTextBoxMacAddressByteFour.Enabled   			= l_bEnableStatus;
				FrmNodeSettingsTextBoxMacAddressByteFive.Enabled   			= l_bEnableStatus;
				FrmNodeSettingsTextBoxMacAddressByteSix.Enabled   			= l_bEnableStatus;
				FrmNodeSettingsTextBoxMacAddressByteSeven.Enabled  			= l_bEnableStatus;
				FrmNodeSettingsTextBoxMacAddressByteEight.Enabled  			= l_bEnableStatus;
			}
		} // Function CrossThread_UpdateConfigurationTabEnableDisableStatus

		private void CrossThread_UpdateDiagnosticTabEnableDisableStatus([MarshalAs(UnmanagedType.U1)] bool l_bEnableStatus)
		{
			object[] l_arg = null;
			// The delegate here is the operation tab's delegate type, wrapping the diagnostic
			// method. Invoke only needs the signature to match.
			UpdateOperationTabStatusDelegate l_UpdateDiagnosticTabStatusFunc = null;
			
			if(this.FrmNodeSettingsDiagnosticTabPage.InvokeRequired)
			{ 
				l_UpdateDiagnosticTabStatusFunc = new UpdateOperationTabStatusDelegate(CrossThread_UpdateDiagnosticTabEnableDisableStatus);
				l_arg = new object[]{l_bEnableStatus};
				this.Invoke(l_UpdateDiagnosticTabStatusFunc, l_arg);
			}
			else
			{
				// All four diagnostic power level ports, the threshold and the UID field are
				// enabled or disabled together.
				FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Enabled       = l_bEnableStatus;
				FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Enabled       = l_bEnableStatus;
				FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Enabled       = l_bEnableStatus;
				FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Enabled       = l_bEnableStatus;
				FrmNodeSettingsNumericUpDownDiagnosticThreshold.Enabled = l_bEnableStatus;
				FrmNodeSettingsTextBoxDiagnosticUID.Enabled       = l_bEnableStatus;
			}
		} // Function CrossThread_UpdateDiagnosticTabEnableDisableStatus

	} // end class FrmNodeSettings

} // end namespace RenviLio
