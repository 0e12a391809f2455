/*
 * Handles the node settings form's input events. Key filtering and automatic focus movement keep
 * hex entry in the MAC and network ID boxes to two characters per box. Selecting a tab requests
 * that tab's data from the node only once, guarded by one m_bDemanded… flag per tab. Each request
 * first marks the tab's validity icons INVALID, clears and disables its controls, and enables the
 * stop-update button, then sets the flag and raises the matching demand event. The three frequency
 * trackbars stay ordered as start ≤ current ≤ stop, with start and stop kept at least
 * m_iMinChanBndwSpacing apart, unless m_bLockRange pins them to their limits.
 */
#region Using Directives

using System;

using System.ComponentModel;




using System.IO;

using System.Resources;


using System.Windows.Forms;



using System.Security.Permissions;

#endregion

namespace RenviLio
{
    // ***********************************************************************
    /// <summary>
    /// 
    ///     Project                 : Common
    /// 
    ///     File Name               : FrmNodeSettings.cs
    /// 
    ///     Additional Comments     : This is the form used for Device 
    ///                               Configuration and Diagnostics
    /// 
    /// </summary>
    // ***********************************************************************
    public partial class FrmNodeSettings : System.Windows.Forms.Form
    {
        #region Class - ValidIcon

        #region Methods used by delegates

        #region KeyDown

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteOne
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteOne
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteOne(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // A key counts only when Control, Alt and Shift are all up. Because Shift alone is
            // enough to reject a key, shifted characters can never be typed into a MAC byte box.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                // Hex digit keys, numpad digits and the editing keys Backspace, Delete and the
                // arrows pass.
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // SuppressKeyPress keeps the KeyPress event from being raised for this key and
                    // marks it handled, so no character reaches the text box.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Any key held with a modifier is swallowed, whatever CheckMacKey would have said
                // about the key itself.
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteTwo
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteTwo
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteTwo(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                // CheckMacKey is a static member of FrmDownloadLogData, so this form and that one
                // filter MAC keys by the same rule; changing it affects both forms.
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // A rejected key leaves the text unchanged, so TextChanged does not fire and
                    // focus stays in this box.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Rejected modified key; the text box text is left exactly as it was.
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteThree
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteThree
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteThree(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Same suppression as the other byte boxes; the key is dropped before a
                    // character is produced.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteFour
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteFour
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteFour(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Rejected plain key for the fourth byte box; no TextChanged follows.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteFive
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteFive
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteFive(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Rejected plain key for the fifth byte box.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteSix
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteSix
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteSix(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Rejected plain key for the sixth byte box.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteSeven
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteSeven
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteSeven(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Rejected plain key for the seventh byte box.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : KeyDown_FrmNodeSettingsTextBoxMacAddressByteEight
        /// 
        ///     Description     : KeyDown_FrmNodeSettingsTextBoxMacAddressByteEight
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">KeyEventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void KeyDown_FrmNodeSettingsTextBoxMacAddressByteEight(object l_Sender, KeyEventArgs l_EventArgs)
        {
            // Same rule as byte one: any modifier rejects the key, and CheckMacKey decides the
            // rest.
            if (l_EventArgs.Control == false && l_EventArgs.Alt == false && l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Byte eight is the last box in the chain and has no TextChanged handler here,
                    // so filling it moves focus nowhere.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Modified keys are swallowed in the last box too.
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        #endregion

        #region OnDemand

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : OnDemandConfigurationTabInfo
        /// 
        ///     Description     : OnDemandConfigurationTabInfo
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void OnDemandConfigurationTabInfo(object l_Sender,
                                                  EventArgs l_EventArgs)
        {

             // Update the validity icons
             if (m_Node.NodeType == RenviLio.ElriRenNode.SLNodeType.INDICATOR)
             {

                // Indicator nodes use all seven configuration validity icons, and all seven start
                // INVALID until the requested data arrives. Node types not matched by any branch
                // keep whatever icons they already show.
                CrossThread_UpdateConfigurationTabValidateImages
                    (
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID
                    );

             }
             else if (m_Node.NodeType == RenviLio.ElriRenNode.SLNodeType.ANTENNA)
             {

                // Antenna nodes use only the first five icons; the last two are shown as UNUSED
                // rather than INVALID, so they never wait for data.
                CrossThread_UpdateConfigurationTabValidateImages
                    (
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.UNUSED,
                        FrmNodeSettings.ValidIconState.UNUSED
                    );

             }
             else if (m_Node.NodeType == RenviLio.ElriRenNode.SLNodeType.FWD_NODE ||
                      m_Node.NodeType == RenviLio.ElriRenNode.SLNodeType.RP_DONGLE ||
                      m_Node.NodeType == RenviLio.ElriRenNode.SLNodeType.HMI_CONTROLLER
                    )
             {
                // Forwarding nodes, RP dongles and HMI controllers use four icons and mark the
                // remaining three UNUSED.
                CrossThread_UpdateConfigurationTabValidateImages
                    (
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.INVALID,
                        FrmNodeSettings.ValidIconState.UNUSED,
                        FrmNodeSettings.ValidIconState.UNUSED,
                        FrmNodeSettings.ValidIconState.UNUSED
                    );
             }

             // Refresh is turned off and stop-update turned on while the request is outstanding,
             // so the user can cancel but cannot start a second refresh.
             CrossThread_UpdateRefreshButtonEnableDisableStatus(false);

             CrossThread_UpdateStopUpdateButtonEnableDisableStatus(true);

             // Old values are cleared before the request goes out, so the tab never shows stale
             // data next to INVALID icons.
             ClearConfigurationTabControls();

             // Tab switching, Accept/Cancel and the configuration tab itself are disabled so
             // nothing can be edited or committed while the reply is pending.
             CrossThread_UpdateTabPageEnableDisableStatus(false);

             CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(false);

             CrossThread_UpdateConfigurationTabEnableDisableStatus(false);

             // Setting the flag before raising the event means SelectedIndexChanged will not
             // request this tab again on later visits, even while any subscriber to the event is
             // still running.
             m_bDemandedConfigurationInfo = true;

             // The form only announces the demand through this event; fetching the data and
             // filling the tab are left to whatever is subscribed to it.
             raise_DemandConfigurationTabInfo(this, l_EventArgs);

        }

        /// <summary>
        /// Requests diagnostics tab data. It follows the same sequence as the configuration
        /// request, but always sets three icons, whatever the node type.
        /// </summary>
        private void OnDemandDiagnosticTabInfo(object l_Sender, EventArgs l_EventArgs)
        {

            // All three diagnostic icons start INVALID regardless of node type.
            CrossThread_UpdateDiagnosticTabValidateImages
                (
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID
                );

            // Unlike the other tabs, diagnostics has its own refresh button, which is also
            // disabled while the request runs.
            CrossThread_UpdateRefreshDiagnosticButtonEnableDisableStatus(false);

            CrossThread_UpdateRefreshButtonEnableDisableStatus(false);

            CrossThread_UpdateStopUpdateButtonEnableDisableStatus(true);

            // Clears the diagnostics controls before the new values are requested.
            ClearDiagnosticTabControls();

            CrossThread_UpdateTabPageEnableDisableStatus(false);

            CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(false);

            CrossThread_UpdateDiagnosticTabEnableDisableStatus(false);

            // Marks diagnostics as requested so returning to the tab does not repeat the request.
            m_bDemandedDiagnosticInfo = true;

            // Notifies subscribers that diagnostic tab data is wanted.
            raise_DemandDiagnosticTabInfo(this, l_EventArgs);

        }

        /// <summary>
        /// Requests only the UID part of the diagnostics. It is not reached from tab selection in
        /// this code, and it uses its own flag, separate from m_bDemandedDiagnosticInfo.
        /// </summary>
        private void OnDemandDiagnosticUIDInfo(object l_Sender, EventArgs l_EventArgs)
        {
            // The same three diagnostic icons are invalidated as for a full diagnostic request.
            CrossThread_UpdateDiagnosticTabValidateImages
                (
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID
                );

            // Neither ClearDiagnosticTabControls nor the diagnostic refresh button is touched
            // here, so the existing diagnostic values stay visible while only the UID is fetched.
            CrossThread_UpdateRefreshButtonEnableDisableStatus(false);

            CrossThread_UpdateStopUpdateButtonEnableDisableStatus(true);

            CrossThread_UpdateTabPageEnableDisableStatus(false);

            CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(false);

            CrossThread_UpdateDiagnosticTabEnableDisableStatus(false);

            // Setting this flag does not stop SelectedIndexChanged from issuing a full diagnostic
            // request later, because that check reads m_bDemandedDiagnosticInfo.
            m_bDemandedDiagnosticUIDInfo = true;

            // Raises the UID-specific demand event for subscribers.
            raise_DemandDiagnosticUIDInfo(this, l_EventArgs);

        }

        /// <summary>
        /// Requests installation tab data, using four validity icons.
        /// </summary>
        private void OnDemandInstallationTabInfo(object l_Sender, 
                                                 EventArgs l_EventArgs)
        {
            // All four installation icons start INVALID until data returns.
            CrossThread_UpdateInstallationTabValidateImages
                (
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID
                );

            // Refresh is disabled and stop-update enabled for the duration of the request.
            CrossThread_UpdateRefreshButtonEnableDisableStatus(false);

            CrossThread_UpdateStopUpdateButtonEnableDisableStatus(true);

            // Clears installation values before requesting fresh ones.
            ClearInstallationTabControls();

            CrossThread_UpdateTabPageEnableDisableStatus(false);

            CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(false);

            // The installation tab stays disabled until some other handler re-enables it after the
            // reply.
            CrossThread_UpdateInstallationTabEnableDisableStatus(false);

            // Once set, switching back to Installation will not trigger another request.
            m_bDemandedInstallationInfo = true;

            // Notifies subscribers that installation tab data is wanted.
            raise_DemandInstallationTabInfo(this, l_EventArgs);

        }

        /// <summary>
        /// Requests operation tab data, which has the most validity icons of any tab here, eight.
        /// </summary>
        private void OnDemandOperationTabInfo(object l_Sender,
                                              EventArgs l_EventArgs)
        {

            // Every operation icon is marked INVALID regardless of node type.
            CrossThread_UpdateOperationTabValidateImages
                (
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID,
                    FrmNodeSettings.ValidIconState.INVALID
                );

            // Refresh is disabled and stop-update enabled while the request is outstanding.
            CrossThread_UpdateRefreshButtonEnableDisableStatus(false);

            CrossThread_UpdateStopUpdateButtonEnableDisableStatus(true);

            // Clears the operation controls before the request goes out.
            ClearOperationTabControls();

            CrossThread_UpdateTabPageEnableDisableStatus(false);

            CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(false);

            CrossThread_UpdateOperationTabEnableDisableStatus(false);

            // Marks the operation data as requested for this form instance.
            m_bDemandedOperationInfo = true;

            // Notifies subscribers that operation tab data is wanted.
            raise_DemandOperationTabInfo(this, l_EventArgs);

        }

        /// <summary>
        /// Raise Event requesting the On-Demand update of the Information Displayed in the Security Tab
        /// </summary>
        private void OnDemandSecurityTabInfo(object l_Sender, EventArgs l_EventArgs)
        {

            // The security tab has a single validity icon.
            CrossThread_UpdateSecurityTabValidateImages
                (
                    FrmNodeSettings.ValidIconState.INVALID
                );

            // Refresh is disabled and stop-update enabled while the request is outstanding.
            CrossThread_UpdateRefreshButtonEnableDisableStatus(false);

            CrossThread_UpdateStopUpdateButtonEnableDisableStatus(true);

            // Clears the security controls before the request.
            ClearSecurityTabControls();

            CrossThread_UpdateTabPageEnableDisableStatus(false);

            CrossThread_UpdateAcceptCancelButtonEnableDisableStatus(false);

            // Keeps the security tab disabled until the reply has been handled elsewhere.
            CrossThread_UpdateSecurityTabEnableDisableStatus(false);

            // Prevents a repeat security request on later visits to the tab.
            m_bDemandedSecurityInfo = true;

            // Notifies subscribers that security tab data is wanted.
            raise_DemandSecurityTabInfo(this, l_EventArgs);

        }

        #endregion

        #region SelectedIndexChanged

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : SelectedIndexChanged_FrmNodeSettingsTabs
        /// 
        ///     Description     : SelectedIndexChanged_FrmNodeSettingsTabs
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void SelectedIndexChanged_FrmNodeSettingsTabs(object l_Sender,
                                                              EventArgs l_EventArgs)
        {
            TabPage l_CurrentPage = null;
            // The handler works from the page that is selected after the change; the page the user
            // is leaving plays no part.
            l_CurrentPage = FrmNodeSettingsTabs.SelectedTab;

            // ***************************************
            //  Clear for all pollable parameters
            // ***************************************
            m_Node.ClearPollableNVParameterCancelUpdateFlags();

            // Pages are matched by their visible caption. string.Format with no arguments just
            // returns the literal, so renaming a tab's Text silently stops its data from being
            // requested. Pages with other captions only get the flag clearing above.
            if (l_CurrentPage.Text == string.Format("Configuration"))
            {
                // The request is made only on the first visit. For example, opening Configuration,
                // switching to Security and back issues one configuration request and one security
                // request, not two configuration requests.
                if (m_bDemandedConfigurationInfo == false)
                {

                    OnDemandConfigurationTabInfo(l_Sender, l_EventArgs);

                }
            }
            else if (l_CurrentPage.Text == string.Format("Installation"))
            {
                // Installation is requested only if it has not been requested already.
                if (m_bDemandedInstallationInfo == false)
                {

                    OnDemandInstallationTabInfo(l_Sender, l_EventArgs);

                }
            }
            else if (l_CurrentPage.Text == string.Format("Operation"))
            {
                // Operation is requested only if it has not been requested already.
                if (m_bDemandedOperationInfo == false)
                {
                    OnDemandOperationTabInfo(l_Sender, l_EventArgs);
                }
            }
            else if (l_CurrentPage.Text == string.Format("Diagnostics"))
            {
                // Selecting Diagnostics checks the full-diagnostics flag, never the UID flag, and
                // issues the full request.
                if (m_bDemandedDiagnosticInfo == false)
                {

                    OnDemandDiagnosticTabInfo(l_Sender, l_EventArgs);

                }
            }
            else if (l_CurrentPage.Text == string.Format("Security"))
            {
                // Security is requested only if it has not been requested already.
                if (m_bDemandedSecurityInfo == false)
                {

                    OnDemandSecurityTabInfo(l_Sender, l_EventArgs);

                }
            }

        }

        #endregion

        #region TextChanged

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxNetworkIDValueHighByte
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxNetworkIDValueHighByte
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxNetworkIDValueHighByte(object l_Sender, EventArgs l_EventArgs) 
        {
            // Two characters fill a hex byte, so focus moves on to the low byte automatically. The
            // check is for exactly 2, so pasted or longer text does not move focus.
            if (FrmNodeSettingsTextBoxNetworkIDValueHighByte.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxNetworkIDValueLowByte.Focus();
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteOne
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteOne
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteOne(object l_Sender, EventArgs l_EventArgs)
        {
            // A full first MAC byte moves focus to byte two. Deleting characters does not move
            // focus back, because only a length of exactly 2 is acted on.
            if (FrmNodeSettingsTextBoxMacAddressByteOne.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteTwo.Focus();
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteTwo
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteTwo
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteTwo(object l_Sender, EventArgs l_EventArgs)
        {
            // A full second byte advances to byte three.
            if (FrmNodeSettingsTextBoxMacAddressByteTwo.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteThree.Focus();
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteThree
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteThree
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteThree(object l_Sender, EventArgs l_EventArgs)
        {
            // A full third byte advances to byte four.
            if (FrmNodeSettingsTextBoxMacAddressByteThree.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteFour.Focus();
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteFour
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteFour
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteFour(object l_Sender, EventArgs l_EventArgs)
        {
            // A full fourth byte advances to byte five.
            if (FrmNodeSettingsTextBoxMacAddressByteFour.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteFive.Focus();
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteFive
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteFive
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteFive(object l_Sender, EventArgs l_EventArgs)
        {
            // A full fifth byte advances to byte six.
            if (FrmNodeSettingsTextBoxMacAddressByteFive.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteSix.Focus();
            }
        }
 
        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteSix
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteSix
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteSix(object l_Sender, EventArgs l_EventArgs)
        {
            // A full sixth byte advances to byte seven.
            if (FrmNodeSettingsTextBoxMacAddressByteSix.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteSeven.Focus();
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : TextChanged_FrmNodeSettingsTextBoxMacAddressByteSeven
        /// 
        ///     Description     : TextChanged_FrmNodeSettingsTextBoxMacAddressByteSeven
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void TextChanged_FrmNodeSettingsTextBoxMacAddressByteSeven(object l_Sender, EventArgs l_EventArgs)
        {
            // A full seventh byte advances to byte eight, the end of the chain.
            if (FrmNodeSettingsTextBoxMacAddressByteSeven.Text.Length == 2)
            {
                FrmNodeSettingsTextBoxMacAddressByteEight.Focus();
            }
        }

        #endregion

        #region TrackBar Scroll

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : Scroll_FrmNodeSettingsTrackBarCurrentFrequency
        /// 
        ///     Description     : Scroll_FrmNodeSettingsTrackBarCurrentFrequency
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void Scroll_FrmNodeSettingsTrackBarCurrentFrequency(object l_Sender, EventArgs l_EventArgs)
        {
            // When the range is not locked, dragging the current frequency pushes the range
            // outward instead of being clamped by it. Setting Value in code raises no Scroll
            // event, so these adjustments do not call the other scroll handlers.
            if (m_bLockRange == false)
            {
                // Example: start 10, stop 50, current dragged to 60 gives stop 60, so current
                // stays at or below stop.
                if (FrmNodeSettingsTrackBarCurrentFrequency.Value >= FrmNodeSettingsTrackBarStopFrequency.Value)
                {
                    FrmNodeSettingsTrackBarStopFrequency.Value = FrmNodeSettingsTrackBarCurrentFrequency.Value;
                }

                // Example: start 10, current dragged to 4 gives start 4. These pushes do not
                // recheck the start–stop spacing.
                if (FrmNodeSettingsTrackBarCurrentFrequency.Value <= FrmNodeSettingsTrackBarStartFrequency.Value)
                {
                    FrmNodeSettingsTrackBarStartFrequency.Value = FrmNodeSettingsTrackBarCurrentFrequency.Value;
                }
            }
            else
            {
                // With the range locked, any drag of the current frequency is undone by snapping
                // it back to its Minimum.
                FrmNodeSettingsTrackBarCurrentFrequency.Value = FrmNodeSettingsTrackBarCurrentFrequency.Minimum;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : Scroll_FrmNodeSettingsTrackBarStopFrequency
        /// 
        ///     Description     : Scroll_FrmNodeSettingsTrackBarStopFrequency
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void Scroll_FrmNodeSettingsTrackBarStopFrequency(object l_Sender, EventArgs l_EventArgs)
        {
            if (m_bLockRange == false)
            {
                // Keeps stop at least one spacing above its own Minimum. Example: Minimum 0,
                // spacing 5, stop dragged to 3 becomes 5. Because the test uses <=, a stop exactly
                // one spacing above Minimum is reassigned to the same value.
                if ((FrmNodeSettingsTrackBarStopFrequency.Value - FrmNodeSettingsTrackBarStopFrequency.Minimum) <= m_iMinChanBndwSpacing)
                {
                    FrmNodeSettingsTrackBarStopFrequency.Value = FrmNodeSettingsTrackBarStopFrequency.Minimum + m_iMinChanBndwSpacing;
                }

                // If start is within one spacing of stop, start is pulled down to stop minus the
                // spacing. Example: start 20, stop dragged to 22, spacing 5 gives start 17. The
                // second test adds Minimum to Value; with a Minimum of 0 it only needs stop ≥
                // spacing, which the previous step guarantees.
                if (((FrmNodeSettingsTrackBarStopFrequency.Value - FrmNodeSettingsTrackBarStartFrequency.Value) <= m_iMinChanBndwSpacing) &&
                    ((FrmNodeSettingsTrackBarStopFrequency.Minimum + FrmNodeSettingsTrackBarStopFrequency.Value) >= m_iMinChanBndwSpacing))
                {
                    FrmNodeSettingsTrackBarStartFrequency.Value = FrmNodeSettingsTrackBarStopFrequency.Value - m_iMinChanBndwSpacing;
                }

                // Keeps current at or below the new stop. Example: current 30, stop dragged to 25
                // gives current 25.
                if (FrmNodeSettingsTrackBarCurrentFrequency.Value >= FrmNodeSettingsTrackBarStopFrequency.Value)
                {
                    FrmNodeSettingsTrackBarCurrentFrequency.Value = FrmNodeSettingsTrackBarStopFrequency.Value;
                }
            }
            else
            {
                // With the range locked, stop is held at its Maximum and every drag is reverted.
                FrmNodeSettingsTrackBarStopFrequency.Value = FrmNodeSettingsTrackBarStopFrequency.Maximum;
            }
        }

        // ***********************************************************************
        /// <summary>
        /// 
        ///     Name            : Scroll_FrmNodeSettingsTrackBarStartFrequency
        /// 
        ///     Description     : Scroll_FrmNodeSettingsTrackBarStartFrequency
        /// 
        /// <param name="l_Sender">object</param>
        /// <param name="l_EventArgs">EventArgs</param>
        /// </summary>
        // ***********************************************************************
        private void Scroll_FrmNodeSettingsTrackBarStartFrequency(object l_Sender, EventArgs l_EventArgs)
        {
            if (m_bLockRange == false)
            {
                // Mirror of the stop rule: keeps start at least one spacing below its own Maximum.
                // Example: Maximum 100, spacing 5, start dragged to 98 becomes 95.
                if ((FrmNodeSettingsTrackBarStartFrequency.Maximum - FrmNodeSettingsTrackBarStartFrequency.Value) <= m_iMinChanBndwSpacing)
                {
                    FrmNodeSettingsTrackBarStartFrequency.Value = FrmNodeSettingsTrackBarStartFrequency.Maximum - m_iMinChanBndwSpacing;
                }

                // If stop is too close, stop is pushed up to start plus the spacing. Continuing
                // the example, with stop 97: 97 − 95 = 2 ≤ 5, and 100 − 95 = 5 ≥ 5, so stop
                // becomes 100. After the first step the second test always holds.
                if (((FrmNodeSettingsTrackBarStopFrequency.Value - FrmNodeSettingsTrackBarStartFrequency.Value) <= m_iMinChanBndwSpacing) &&
                    ((FrmNodeSettingsTrackBarStartFrequency.Maximum - FrmNodeSettingsTrackBarStartFrequency.Value) >= m_iMinChanBndwSpacing))
                {
                    FrmNodeSettingsTrackBarStopFrequency.Value = FrmNodeSettingsTrackBarStartFrequency.Value + m_iMinChanBndwSpacing;
                }

                // Keeps current at or above the new start. Example: current 40, start dragged to
                // 45 gives current 45.
                if (FrmNodeSettingsTrackBarCurrentFrequency.Value <= FrmNodeSettingsTrackBarStartFrequency.Value)
                {
                    FrmNodeSettingsTrackBarCurrentFrequency.Value = FrmNodeSettingsTrackBarStartFrequency.Value;
                }
            }
            else
            {
                // With the range locked, start is held at its Minimum, so together with stop at
                // Maximum the locked range spans the whole scale.
                FrmNodeSettingsTrackBarStartFrequency.Value = FrmNodeSettingsTrackBarStartFrequency.Minimum;
            }
        }

        #endregion


        #endregion

        #endregion

    }

}
