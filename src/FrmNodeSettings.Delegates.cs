/*
 * Declares the delegate types that the FrmNodeSettings form uses to pass each settings tab's
 * values, enable flags and field validity states, together with the methods that forward a demand
 * for a tab's data to that tab's event. The Configuration, Diagnostic, Installation, Operation and
 * Security tabs each get a data delegate, an enable-status delegate and a validate-images
 * delegate. Only the data delegates and the two tab-page status delegates are public. The raise_
 * methods keep no state of their own and only read the event fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace RenviLio
{
    /// <summary>
    /// Summary description for FrmNodeSettings.
    /// </summary>
    public partial class FrmNodeSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// The U1 marshalling makes the bool a single byte whenever this delegate is marshalled to
        /// or from unmanaged code, instead of the default four-byte form.
        /// </summary>
        public delegate void UpdateTabPageEnableStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);
        public delegate void UpdateTabPageStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);

        /// <summary>
        /// The network ID arrives as separate high and low byte strings and the MAC address as a
        /// string array, while channel and RS485 address are ushort and so cannot be negative.
        /// </summary>
        public delegate void UpdateConfigurationTabDelegate(ushort l_iChannel, ushort l_iRS485Address,string l_sNetworkIDHighByte, string l_sNetworkIDLowByte, string[] l_aMacTuple, [MarshalAs(UnmanagedType.U1)]bool l_bReverseInput, [MarshalAs(UnmanagedType.U1)]bool l_bCommErrBeep, [MarshalAs(UnmanagedType.U1)]bool l_bMarkerTagAlert, string l_sVersionDelimed, string l_sScriptName, string l_sCRCValue);
        private delegate void UpdateConfigurationTabStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);

        /// <summary>
        /// Each of the four ports has its own power level argument, so the order of the first four
        /// parameters alone decides which port a value belongs to.
        /// </summary>
        public delegate void UpdateDiagnosticTabDelegate(short l_iDiagnosticPowerLevelPortZeroIndex, short l_iDiagnosticPowerLevelPortOneIndex, short l_iDiagnosticPowerLevelPortTwoIndex, short l_iDiagnosticPowerLevelPortThreeIndex, short l_iDiagnosticThreshold, string l_sDiagnosticUID);
        private delegate void UpdateDiagnosticTabStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);

        public delegate void UpdateInstallationTabDelegate(string l_sVIN, short l_iInstallationTypeIndex, short l_iVehicleTypeIndex, string l_sServiceNotes);
        private delegate void UpdateInstallationTabStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);

        /// <summary>
        /// The eleven arguments are positional and most are short, so two swapped arguments still
        /// compile and land in the wrong fields.
        /// </summary>
        public delegate void UpdateOperationTabDelegate(short l_iScanHoldoffIndex, short l_iMultiplexLines, [MarshalAs(UnmanagedType.U1)]bool l_bStartupMode,  short l_iPowerLevelPortZeroIndex, short l_iPowerLevelPortOneIndex, short l_iPowerLevelPortTwoIndex, short l_iPowerLevelPortThreeIndex, short l_iModDepthIndex, short l_iStartFreqIndex, short l_iStopFreqIndex, short l_iCurrentFreqIndex);
        private delegate void UpdateOperationTabStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);
        
        public delegate void UpdateSecurityTabDelegate(string l_sNetworkKey);
        private delegate void UpdateSecurityTabStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);

        private delegate void UpdateRefreshButtonStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);
        private delegate void UpdateStopUpdateButtonStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);
        private delegate void UpdateAcceptCancelButtonStatusDelegate([MarshalAs(UnmanagedType.U1)]bool l_bEnableStatus);
        /// <summary>
        /// With ushort as the underlying type and no explicit values, VALID is 0, INVALID is 1 and
        /// UNUSED is 2.
        /// </summary>
        private enum ValidIconState:ushort {VALID, INVALID, UNUSED};

        /// <summary>
        /// Every parameter has the same ValidIconState type, so the compiler cannot catch arguments
        /// given in the wrong order.
        /// </summary>
        private delegate void UpdateConfigurationTabValidateImagesDelegate(ValidIconState l_ChannelValidStatus, ValidIconState l_RS485AddressValidStatus, ValidIconState l_MacAddressValidStatus, ValidIconState l_NetworkIDValidStatus, ValidIconState l_ReverseInputValidStatus, ValidIconState l_CommErrBeepValidStatus, ValidIconState l_MarkerTagAlertValidStatus);
        private delegate void UpdateDiagnosticTabValidateImagesDelegate(ValidIconState l_DiagnosticThresholdValidState, ValidIconState l_DiagnosticUIDValidState, ValidIconState l_DiagnosticPowerLevelValidState);
        private delegate void UpdateInstallationTabValidateImagesDelegate(ValidIconState l_VINValidState, ValidIconState l_InstallationTypeValidState, ValidIconState l_VehicleTypeValidState, ValidIconState l_ServiceNotesValidState);
        /// <summary>
        /// Power level validity is one state for all four ports, even though the data delegate
        /// carries four separate power level values.
        /// </summary>
        private delegate void UpdateOperationTabValidateImagesDelegate(ValidIconState l_ScanHoldoffValidState, ValidIconState l_MultiplexLinesValidState, ValidIconState l_StartupModeValidState, ValidIconState l_PowerLevelValidState, ValidIconState l_ModDepthValidState, ValidIconState l_StartFrequencyValidState, ValidIconState l_StopFrequencyValidState, ValidIconState l_CurrentFrequencyValidState);
        private delegate void UpdateSecurityTabValidateImagesDelegate(ValidIconState l_NetworkKeyValidStatus);

        /// <summary>
        /// The enable states passed to the tab and button status updates.
        /// </summary>
        private static class res
        {
            /// <summary>
            /// As constants, these are compiled into each call site, which then reads as enable or
            /// disable rather than a bare true or false.
            /// </summary>
            public const bool ENABLE = true;
            public const bool DISABLE = false;
        }

        /// <summary>
        /// Has the same sender and EventArgs shape as the standard EventHandler.
        /// </summary>
        public delegate void DemandNodeSettingsTabInfoEventHandler(object l_Sender, EventArgs l_EventArgs);

        // Each raise_ method passes its request on to whoever handles that tab's event.
        private void raise_DemandConfigurationTabInfo(object l_Sender, EventArgs l_EventArgs) { DemandConfigurationTabInfo?.Invoke(l_Sender, l_EventArgs); }
        /// <summary>
        /// The null-conditional call does nothing when no handler is attached, and it reads the
        /// event field only once.
        /// </summary>
        private void raise_DemandInstallationTabInfo(object l_Sender, EventArgs l_EventArgs) { DemandInstallationTabInfo?.Invoke(l_Sender, l_EventArgs); }
        private void raise_DemandOperationTabInfo(object l_Sender, EventArgs l_EventArgs) { DemandOperationTabInfo?.Invoke(l_Sender, l_EventArgs); }
        private void raise_DemandDiagnosticTabInfo(object l_Sender, EventArgs l_EventArgs) { DemandDiagnosticTabInfo?.Invoke(l_Sender, l_EventArgs); }
        private void raise_DemandDiagnosticUIDInfo(object l_Sender, EventArgs l_EventArgs) { DemandDiagnosticUIDInfo?.Invoke(l_Sender, l_EventArgs); }
        private void raise_DemandSecurityTabInfo(object l_Sender, EventArgs l_EventArgs) { DemandSecurityTabInfo?.Invoke(l_Sender, l_EventArgs); }
    }
}
