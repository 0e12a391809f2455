/*
 * Checks the radio and diagnostic settings held as string parameters on m_Node and turns each into
 * a trackbar position or display value plus a ValidIconState. Every Verify method resets its ref
 * outputs and parses inside a try block. When a value fails, it substitutes a trackbar bound or a
 * fixed default, and exceptions are logged to FrmMessageWindow. Power levels and modulation depth
 * are found by their position in a hex lookup table, and frequencies by their position in a
 * decimal lookup table. Those tables and the trackbar Minimum and Maximum must be set before these
 * methods run. SetValidationPicBoxState then shows a resulting state on a validation icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenviLio
{
    public partial class FrmNodeSettings : Form
    {
        #region VerifyFunctions

        #region VerifyNVParamPowerLevel

        /// <summary>
        /// Splits the stored power-level string into one entry per antenna port and maps each entry
        /// to a position on that port's trackbar. The number of ports comes from the node's antenna
        /// flags. On any failure, all four positions fall back to their trackbar Minimum and the
        /// state is INVALID. The caller's incoming values are never used, because every ref output
        /// is overwritten.
        /// </summary>
        private void VerifyNVParamPowerLevel(ref ValidIconState l_PowerLevelValid, ref short l_iPowerLevelPortZeroIndex, ref short l_iPowerLevelPortOneIndex, ref short l_iPowerLevelPortTwoIndex, ref short l_iPowerLevelPortThreeIndex)
        {
            #region local variables
            // Any failure path only sets bError, so that one reset block after the try/catch
            // handles every way of failing.
            bool bError;
            System.Exception ex1 = null;
            #endregion local variables

            #region initialize
            bError = false;

            // Intialise local variables
            l_PowerLevelValid = ValidIconState.INVALID;
            // These zeros only last until a branch assigns real positions or the bError block
            // replaces them with trackbar minimums.
            l_iPowerLevelPortZeroIndex = 0;
            l_iPowerLevelPortOneIndex = 0;
            l_iPowerLevelPortTwoIndex = 0;
            l_iPowerLevelPortThreeIndex = 0;
            #endregion initialize

            try
            {

                // The quad check runs first, so a node that is flagged both quad and dual follows
                // the four-port path and must supply eight characters.
                if (m_Node.SupportsAIQuadNodeAntennas)                     // Nodes with 4 antennas
                {
                    // Each port takes two characters, so eight characters means four ports. Any
                    // other length is an error. A null value throws at .Length and is handled by
                    // the catch.
                    if (m_Node.m_NVPowerLevel.m_sParamValue.Length == 8)            // Check the string length
                    {
                        #region Get node power level
                        // Get the power level and convert it into integers
                        l_iPowerLevelPortZeroIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVPowerLevel.m_sParamValue.Substring(0, 2)));
                        // Port zero uses characters 0-1 and the next ports use 2-3, 4-5 and 6-7.
                        // Array.IndexOf gives the table position of an exact match, or -1 when the
                        // pair is not in m_sM10PowerLevelValuesHex. That -1 then goes through the
                        // same bounds check as any other position.
                        l_iPowerLevelPortOneIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVPowerLevel.m_sParamValue.Substring(2, 2)));
                        l_iPowerLevelPortTwoIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVPowerLevel.m_sParamValue.Substring(4, 2)));
                        l_iPowerLevelPortThreeIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVPowerLevel.m_sParamValue.Substring(6, 2)));
                        #endregion Get node power level

                        // Check whether all power level are valid
                        if (l_iPowerLevelPortZeroIndex >= FrmNodeSettingsTrackBarPowerLevelPortZero.Minimum && l_iPowerLevelPortZeroIndex <= FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum &&
                            l_iPowerLevelPortOneIndex >= FrmNodeSettingsTrackBarPowerLevelPortOne.Minimum && l_iPowerLevelPortOneIndex <= FrmNodeSettingsTrackBarPowerLevelPortOne.Maximum &&
                            l_iPowerLevelPortTwoIndex >= FrmNodeSettingsTrackBarPowerLevelPortTwo.Minimum && l_iPowerLevelPortTwoIndex <= FrmNodeSettingsTrackBarPowerLevelPortTwo.Maximum &&
                            l_iPowerLevelPortThreeIndex >= FrmNodeSettingsTrackBarPowerLevelPortThree.Minimum && l_iPowerLevelPortThreeIndex <= FrmNodeSettingsTrackBarPowerLevelPortThree.Maximum)
                        {
                            // VALID is set only when every port position lies within its own
                            // trackbar's Minimum..Maximum.
                            l_PowerLevelValid = ValidIconState.VALID;
                        }
                        else
                        {
                            // A single port out of range marks the whole parameter invalid, and
                            // the bError block then resets the ports that were good as well.
                            bError = true;
                        }
                    }
                    else
                    {
                        bError = true;
                    }
                }
                else if (m_Node.SupportsDualNodeAntennas || m_Node.SupportsAIDualNodeAntennas) // Nodes with 2 antennas
                {
                    // A dual-antenna node carries two ports, so it must have exactly four
                    // characters.
                    if (m_Node.m_NVPowerLevel.m_sParamValue.Length == 4)            // Check the string length
                    {
                        #region Get node power level
                        l_iPowerLevelPortZeroIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVPowerLevel.m_sParamValue.Substring(0, 2)));
                        l_iPowerLevelPortOneIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVPowerLevel.m_sParamValue.Substring(2, 2)));
                        #endregion Get node power level

                        // Ports two and three do not exist on this node, so they are parked at
                        // their trackbar Minimum and left out of the validity check.
                        l_iPowerLevelPortTwoIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortTwo.Minimum;
                        l_iPowerLevelPortThreeIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortThree.Minimum;

                        // Check whether power level are valid
                        if (l_iPowerLevelPortZeroIndex >= FrmNodeSettingsTrackBarPowerLevelPortZero.Minimum && l_iPowerLevelPortZeroIndex <= FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum &&
                            l_iPowerLevelPortOneIndex >= FrmNodeSettingsTrackBarPowerLevelPortOne.Minimum && l_iPowerLevelPortOneIndex <= FrmNodeSettingsTrackBarPowerLevelPortOne.Maximum)
                        {
                            // Only ports zero and one decide validity on the two-port path.
                            l_PowerLevelValid = ValidIconState.VALID;
                        }
                        else
                        {
                            bError = true;
                        }
                    }
                    else
                    {
                        bError = true;
                    }
                }
                else
                {
                    // A single-antenna node must have exactly two characters, which is one port.
                    if (m_Node.m_NVPowerLevel.m_sParamValue.Length == 2)            // Check the string length
                    {
                        #region Get node power level
                        // The whole two-character value is the lookup key here, so no Substring is
                        // needed.
                        l_iPowerLevelPortZeroIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, m_Node.m_NVPowerLevel.m_sParamValue);
                        #endregion Get node power level

                        // Ports one to three are parked at their trackbar Minimum, the same value
                        // the error path would give them.
                        l_iPowerLevelPortOneIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortOne.Minimum;
                        l_iPowerLevelPortTwoIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortTwo.Minimum;
                        l_iPowerLevelPortThreeIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortThree.Minimum;

                        // Check whether power level are valid
                        if (l_iPowerLevelPortZeroIndex >= FrmNodeSettingsTrackBarPowerLevelPortZero.Minimum && l_iPowerLevelPortZeroIndex <= FrmNodeSettingsTrackBarPowerLevelPortZero.Maximum)
                        {
                            l_PowerLevelValid = ValidIconState.VALID;
                        }
                        else
                        {
                            bError = true;
                        }
                    }
                    else
                    {
                        bError = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // Exceptions here include a null parameter string. Setting bError sends them
                // through the same reset as a bad value.
                bError = true;

                // The exception text is logged with the method name as its source.
                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamPowerLevel()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // Any partly parsed positions are overwritten here. For example, with four ports where
            // port two's pair is missing from the table, ports zero, one and three could be valid,
            // but all four still go back to Minimum with INVALID.
            if (bError)
            {
                l_iPowerLevelPortZeroIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortZero.Minimum;
                l_iPowerLevelPortOneIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortOne.Minimum;
                l_iPowerLevelPortTwoIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortTwo.Minimum;
                l_iPowerLevelPortThreeIndex = (short)FrmNodeSettingsTrackBarPowerLevelPortThree.Minimum;
                l_PowerLevelValid = ValidIconState.INVALID;
            }
        }
        #endregion VerifyNVParamPowerLevel

        #region VerifyNVParamModulationDepth
        /// <summary>
        /// Looks up the stored modulation depth string in m_sM10ModulationDepthValuesHex and uses
        /// its table position as the trackbar position. If it is not found or out of range, it
        /// falls back to the trackbar Minimum with INVALID.
        /// </summary>
        private void VerifyNVParamModulationDepth(ref ValidIconState l_ModDepthValid, ref short l_iModDepthIndex)
        {
            #region local variables
            System.Exception ex1 = null;
            #endregion local variables

            #region initialize
            // Intialise local variables
            l_ModDepthValid = ValidIconState.INVALID;
            l_iModDepthIndex = 0;
            #endregion initialize

            try
            {
                #region Get modulation depth
                // Get the modulation depth and convert it into integers
                l_iModDepthIndex = (short)Array.IndexOf(m_sM10ModulationDepthValuesHex, m_Node.m_NVModDepth.m_sParamValue);
                #endregion Get modulation depth

                // Check whether modulation depth are valid
                if (l_iModDepthIndex >= FrmNodeSettingsTrackbarModulationDepth.Minimum && l_iModDepthIndex <= FrmNodeSettingsTrackbarModulationDepth.Maximum)
                {
                    l_ModDepthValid = ValidIconState.VALID;
                }
                else
                {
                    // This branch covers a value missing from the table, because IndexOf's -1
                    // lands here unless the trackbar Minimum is -1 or lower. It also covers a
                    // table position beyond the trackbar's Maximum.
                    l_iModDepthIndex = (short)FrmNodeSettingsTrackbarModulationDepth.Minimum;
                    l_ModDepthValid = ValidIconState.INVALID;
                }
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // The exception path gives the same Minimum/INVALID result as a bad value, and
                // also logs the exception.
                l_iModDepthIndex = (short)FrmNodeSettingsTrackbarModulationDepth.Minimum;
                l_ModDepthValid = ValidIconState.INVALID;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamModulationDepth()"), FrmMessageWindow.messageType.EXCEPTION);
            }

        }
        #endregion VerifyNVParamModulationDepth

        #region VerifyNVParamStartFrequency
        /// <summary>
        /// Turns the stored start frequency into a position in m_sM10FrequencyValuesDecimal and
        /// checks it against the start trackbar. When m_bLockRange is set, the only valid position
        /// is the trackbar Minimum.
        /// </summary>
        private void VerifyNVParamStartFrequency(ref ValidIconState l_StartFreqValid, ref short l_iStartFreqIndex)
        {
            #region local variables
            string sTemp = null;
            System.Exception ex1 = null;
            #endregion local variables

            // sTemp holds the converted frequency text, which is used only as a lookup key.
            sTemp = String.Empty;

            #region initialize
            l_StartFreqValid = ValidIconState.INVALID;
            l_iStartFreqIndex = 0;
            #endregion initialize

            try
            {

                #region Get start frequency
                // The helper's output is matched against m_sM10FrequencyValuesDecimal by exact
                // string equality. Its formatting must therefore match the table entries character
                // for character, or the lookup gives -1.
                sTemp = Helper_ConvertHzHexStringToMHzDecString(m_Node.m_NVStartFreq.m_sParamValue);
                l_iStartFreqIndex = (short)Array.IndexOf(m_sM10FrequencyValuesDecimal, sTemp);
                #endregion Get start frequency

                // Check whether start frequency are valid
                if (l_iStartFreqIndex >= FrmNodeSettingsTrackBarStartFrequency.Minimum && l_iStartFreqIndex <= FrmNodeSettingsTrackBarStartFrequency.Maximum)
                {
                    // m_bLockRange overrides a value that is otherwise acceptable. An in-range
                    // start frequency is still rejected unless it sits at the trackbar Minimum.
                    if (m_bLockRange)
                    {
                        // If range is locked then the start frequency must alwayse be Min FrmNodeSettingsTrackBarStartFrequency value
                        if (l_iStartFreqIndex != FrmNodeSettingsTrackBarStartFrequency.Minimum)
                        {
                            // Start freauency is not equal to Min FrmNodeSettingsTrackBarStartFrequency value
                            l_iStartFreqIndex = (short)FrmNodeSettingsTrackBarStartFrequency.Minimum;
                            // Under the lock, a start position other than Minimum is moved to
                            // Minimum and reported INVALID. For example, with a Minimum of 0 and a
                            // found position of 3, the result is 0 with INVALID.
                            l_StartFreqValid = ValidIconState.INVALID;
                        }
                        else
                        {
                            // Start freauency is equal to Min FrmNodeSettingsTrackBarStartFrequency value
                            l_StartFreqValid = ValidIconState.VALID;
                        }
                    }
                    else
                    {
                        // If range is unlocked then the start frequency can be between Min FrmNodeSettingsTrackBarStartFrequency and Max FrmNodeSettingsTrackBarStartFrequency value
                        l_StartFreqValid = ValidIconState.VALID;
                    }
                }
                else
                {
                    // Start freauency is not valid
                    l_iStartFreqIndex = (short)FrmNodeSettingsTrackBarStartFrequency.Minimum;
                    // A frequency that is not in the table, or is outside the trackbar, falls back
                    // to the lower end of the start trackbar.
                    l_StartFreqValid = ValidIconState.INVALID;
                }
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // On an exception, the output position goes to the start trackbar's Minimum with
                // INVALID, the same as a rejected value, and the exception is logged.
                l_iStartFreqIndex = (short)FrmNodeSettingsTrackBarStartFrequency.Minimum;
                l_StartFreqValid = ValidIconState.INVALID;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamStartFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion VerifyNVParamStartFrequency

        #region VerifyNVParamStopFrequency
        /// <summary>
        /// Works the same way as the start-frequency check, but toward the upper end. When the
        /// range is locked, the only valid stop position is the stop trackbar's Maximum, and every
        /// fallback uses Maximum instead of Minimum.
        /// </summary>
        private void VerifyNVParamStopFrequency(ref ValidIconState l_StopFreqValid, ref short l_iStopFreqIndex)
        {
            #region local variables
            string sTemp = null;
            System.Exception ex1 = null;
            #endregion local variables

            sTemp = String.Empty;

            #region initialize
            l_StopFreqValid = ValidIconState.INVALID;
            l_iStopFreqIndex = 0;
            #endregion initialize

            try
            {

                #region Get stop frequency
                // The same exact-text lookup is used here, so the helper's formatting decides
                // whether the stored stop frequency is found.
                sTemp = Helper_ConvertHzHexStringToMHzDecString(m_Node.m_NVStopFreq.m_sParamValue);
                l_iStopFreqIndex = (short)Array.IndexOf(m_sM10FrequencyValuesDecimal, sTemp);
                #endregion Get stop frequency

                // Check whether stop frequency are valid
                if (l_iStopFreqIndex >= FrmNodeSettingsTrackBarStopFrequency.Minimum && l_iStopFreqIndex <= FrmNodeSettingsTrackBarStopFrequency.Maximum)
                {
                    // With the range locked, an in-range stop frequency counts as valid only at
                    // the trackbar's Maximum.
                    if (m_bLockRange)
                    {
                        // If range is locked then the stop frequency must alwayse be Max FrmNodeSettingsTrackBarStopFrequency value
                        if (l_iStopFreqIndex != FrmNodeSettingsTrackBarStopFrequency.Maximum)
                        {
                            // Stop freauency is not equal to Max FrmNodeSettingsTrackBarStopFrequency value
                            l_iStopFreqIndex = (short)FrmNodeSettingsTrackBarStopFrequency.Maximum;
                            // Under the lock, any other position is pulled up to Maximum and
                            // reported INVALID.
                            l_StopFreqValid = ValidIconState.INVALID;
                        }
                        else
                        {
                            // Stop freauency is equal to Max FrmNodeSettingsTrackBarStopFrequency value
                            l_StopFreqValid = ValidIconState.VALID;
                        }
                    }
                    else
                    {
                        // If range is unlocked then the stop frequency can be between Min FrmNodeSettingsTrackBarStopFrequency and Max FrmNodeSettingsTrackBarStopFrequency value
                        l_StopFreqValid = ValidIconState.VALID;
                    }
                }
                else
                {
                    // Stop freauency is not valid
                    l_iStopFreqIndex = (short)FrmNodeSettingsTrackBarStopFrequency.Maximum;
                    // A stop frequency that is not found, or is out of range, defaults to the top
                    // of its trackbar rather than the bottom.
                    l_StopFreqValid = ValidIconState.INVALID;
                }
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // On an exception, the output position goes to the stop trackbar's Maximum with
                // INVALID, the same as a rejected value, and the exception is logged.
                l_iStopFreqIndex = (short)FrmNodeSettingsTrackBarStopFrequency.Maximum;
                l_StopFreqValid = ValidIconState.INVALID;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamStopFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion VerifyNVParamStopFrequency

        #region VerifyNVParamCurrentFrequency
        /// <summary>
        /// Checks the stored centre frequency in the same way as the start frequency: a table
        /// lookup, then a check against the current-frequency trackbar. When the range is locked,
        /// only that trackbar's Minimum is accepted.
        /// </summary>
        private void VerifyNVParamCurrentFrequency(ref ValidIconState l_CurrentFreqValid, ref short l_iCurrentFreqIndex)
        {
            #region local variables
            string sTemp = null;
            System.Exception ex1 = null;
            #endregion local variables

            sTemp = String.Empty;

            #region initialize
            l_CurrentFreqValid = ValidIconState.INVALID;
            l_iCurrentFreqIndex = 0;
            #endregion initialize

            try
            {

                #region Get current frequency
                // The value read here is m_NVCenterFreq, and it goes through the same Hz-hex to
                // decimal-text conversion as the start and stop frequencies.
                sTemp = Helper_ConvertHzHexStringToMHzDecString(m_Node.m_NVCenterFreq.m_sParamValue);
                l_iCurrentFreqIndex = (short)Array.IndexOf(m_sM10FrequencyValuesDecimal, sTemp);
                #endregion Get current frequency

                // Check whether current frequency are valid
                if (l_iCurrentFreqIndex >= FrmNodeSettingsTrackBarCurrentFrequency.Minimum && l_iCurrentFreqIndex <= FrmNodeSettingsTrackBarCurrentFrequency.Maximum)
                {
                    // With the range locked, the current frequency has to sit at the
                    // current-frequency trackbar's Minimum.
                    if (m_bLockRange)
                    {
                        // If range is locked then the current frequency must alwayse be Min FrmNodeSettingsTrackBarCurrentFrequency value
                        if (l_iCurrentFreqIndex != FrmNodeSettingsTrackBarCurrentFrequency.Minimum)
                        {
                            // Current freauency is not equal to Min FrmNodeSettingsTrackBarCurrentFrequency value
                            l_iCurrentFreqIndex = (short)FrmNodeSettingsTrackBarCurrentFrequency.Minimum;
                            // Under the lock, any other position is moved to Minimum and reported
                            // INVALID.
                            l_CurrentFreqValid = ValidIconState.INVALID;
                        }
                        else
                        {
                            // Current freauency is equal to Min FrmNodeSettingsTrackBarCurrentFrequency value
                            l_CurrentFreqValid = ValidIconState.VALID;
                        }
                    }
                    else
                    {
                        // If range is unlocked then the current frequency can be between Min FrmNodeSettingsTrackBarCurrentFrequency and Max FrmNodeSettingsTrackBarCurrentFrequency value
                        l_CurrentFreqValid = ValidIconState.VALID;
                    }
                }
                else
                {
                    // Current freauency is not valid
                    l_iCurrentFreqIndex = (short)FrmNodeSettingsTrackBarCurrentFrequency.Minimum;
                    // A value that is not found, or is out of range, defaults to the trackbar
                    // Minimum.
                    l_CurrentFreqValid = ValidIconState.INVALID;
                }
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // On an exception, the output position goes to the current-frequency trackbar's
                // Minimum with INVALID, the same as a rejected value, and the exception is logged.
                l_iCurrentFreqIndex = (short)FrmNodeSettingsTrackBarCurrentFrequency.Minimum;
                l_CurrentFreqValid = ValidIconState.INVALID;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamCurrentFrequency()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion VerifyNVParamCurrentFrequency

        #endregion VerifyFunctions

        #region VerifyDiagnosticFunctions

        #region VerifyNVParamDiagnosticThreshold

        /// <summary>
        /// Parses the diagnostic threshold as a decimal number that must lie between 0 and 100. An
        /// empty value, a value that cannot be parsed or a value out of range gives 40 with
        /// INVALID.
        /// </summary>
        private void VerifyNVParamDiagnosticThreshold(ref ValidIconState l_DiagnosticThresholdValid, ref short l_iDiagnosticThreshold)
        {
            #region local variables
            System.Exception ex1 = null;
            #endregion local variables

            #region initialize
            // Intialise local variables
            l_DiagnosticThresholdValid = ValidIconState.INVALID;
            l_iDiagnosticThreshold = 0;
            #endregion initialize

            try
            {
                #region Get Diagnostic Threshold
                // An empty value is treated as unset. It gets the default of 40 without raising or
                // logging an exception.
                if (m_Node.m_NVDiagnosticThreshold.m_sParamValue == String.Empty)
                {
                    l_iDiagnosticThreshold = 40;
                    l_DiagnosticThresholdValid = ValidIconState.INVALID;
                }
                else
                {
                    // Convert.ToUInt16 throws on text that is not numeric and on values above
                    // 65535. Casting the result to short turns values from 32768 to 65535 into
                    // negative numbers, which the range check below then rejects.
                    l_iDiagnosticThreshold = (short)Convert.ToUInt16(m_Node.m_NVDiagnosticThreshold.m_sParamValue);
                    l_DiagnosticThresholdValid = ValidIconState.VALID;

                    // Worked examples: "150" gives 150, which is over 100 and throws. "40000"
                    // becomes -25536 after the cast and throws. "75" stays VALID.
                    if (l_iDiagnosticThreshold < 0 || l_iDiagnosticThreshold > 100)
                    {
                        // The throw uses the catch block to replace the VALID state set just
                        // above. The catch resets the value to 40 with INVALID and logs this
                        // message.
                        throw new System.Exception(String.Format("Value is outside the acceptable range!"));
                    }

                }
                #endregion Get Diagnostic Threshold

            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // The exception path uses the same default of 40 as the empty case, but it also
                // logs the exception.
                l_iDiagnosticThreshold = 40;
                l_DiagnosticThresholdValid = ValidIconState.INVALID;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamDiagnosticThreshold()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion VerifyNVParamDiagnosticThreshold

        #region VerifyNVParamDiagnosticPowerLevel
        /// <summary>
        /// Works the same way as VerifyNVParamPowerLevel, but on the diagnostic power-level string
        /// and the diagnostic trackbars. Any failure resets all four port positions to Minimum with
        /// INVALID.
        /// </summary>
        private void VerifyNVParamDiagnosticPowerLevel(ref ValidIconState l_DiagnosticPowerLevelValid, ref short l_iDiagnosticPowerLevelPortZeroIndex, ref short l_iDiagnosticPowerLevelPortOneIndex, ref short l_iDiagnosticPowerLevelPortTwoIndex, ref short l_iDiagnosticPowerLevelPortThreeIndex)
        {
            #region local variables
            bool bError;
            System.Exception ex1 = null;
            #endregion local variables

            #region initialize
            bError = false;

            // Intialise local variables
            l_DiagnosticPowerLevelValid = ValidIconState.INVALID;
            l_iDiagnosticPowerLevelPortZeroIndex = 0;
            l_iDiagnosticPowerLevelPortOneIndex = 0;
            l_iDiagnosticPowerLevelPortTwoIndex = 0;
            l_iDiagnosticPowerLevelPortThreeIndex = 0;
            #endregion initialize

            try
            {

                // A quad-antenna node takes precedence here too, so it must supply eight
                // characters split into four two-character ports.
                if (m_Node.SupportsAIQuadNodeAntennas)                     // Nodes with 4 antennas
                {
                    // Port zero uses characters 0-1 and the next ports use 2-3, 4-5 and 6-7. A
                    // length other than 8, or a null value at .Length, leads to the error reset.
                    if (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Length == 8)            // Check the string length
                    {
                        #region Get node powerlevel
                        // Get the power level and convert it into integers
                        l_iDiagnosticPowerLevelPortZeroIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Substring(0, 2)));
                        l_iDiagnosticPowerLevelPortOneIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Substring(2, 2)));
                        l_iDiagnosticPowerLevelPortTwoIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Substring(4, 2)));
                        l_iDiagnosticPowerLevelPortThreeIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Substring(6, 2)));
                        #endregion Get node powerlevel

                        // Check whether all power level are valid
                        if (l_iDiagnosticPowerLevelPortZeroIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Minimum && l_iDiagnosticPowerLevelPortZeroIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum &&
                            l_iDiagnosticPowerLevelPortOneIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Minimum && l_iDiagnosticPowerLevelPortOneIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Maximum &&
                            l_iDiagnosticPowerLevelPortTwoIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Minimum && l_iDiagnosticPowerLevelPortTwoIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Maximum &&
                            l_iDiagnosticPowerLevelPortThreeIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Minimum && l_iDiagnosticPowerLevelPortThreeIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Maximum)
                        {
                            l_DiagnosticPowerLevelValid = ValidIconState.VALID;
                        }
                        else
                        {
                            bError = true;
                        }
                    }
                    else
                    {
                        bError = true;
                    }
                }
                else if (m_Node.SupportsDualNodeAntennas || m_Node.SupportsAIDualNodeAntennas) // Nodes with 2 antennas
                {
                    // A dual-antenna node needs exactly four characters, one pair for each of
                    // ports zero and one.
                    if (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Length == 4)            // Check the string length
                    {
                        #region Get node power level
                        l_iDiagnosticPowerLevelPortZeroIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Substring(0, 2)));
                        l_iDiagnosticPowerLevelPortOneIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, (m_Node.m_NVDiagnosticPowerLevel.m_sParamValue.Substring(2, 2)));
                        #endregion Get node powerlevel

                        // Ports two and three are not used on this path, so they are set to their
                        // trackbar Minimum and are not checked.
                        l_iDiagnosticPowerLevelPortTwoIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Minimum;
                        l_iDiagnosticPowerLevelPortThreeIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Minimum;

                        // Check whether power level are valid
                        if (l_iDiagnosticPowerLevelPortZeroIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Minimum && l_iDiagnosticPowerLevelPortZeroIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum &&
                            l_iDiagnosticPowerLevelPortOneIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Minimum && l_iDiagnosticPowerLevelPortOneIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Maximum)
                        {
                            l_DiagnosticPowerLevelValid = ValidIconState.VALID;
                        }
                        else
                        {
                            bError = true;
                        }
                    }
                    else
                    {
                        bError = true;
                    }
                }
                else
                {
                    #region Get node powerlevel
                    // Unlike the normal power level, this single-port path does not check the
                    // length first. The whole string is the lookup key, and any string that is not
                    // a table entry gives -1 and fails the bounds check below.
                    l_iDiagnosticPowerLevelPortZeroIndex = (short)Array.IndexOf(m_sM10PowerLevelValuesHex, m_Node.m_NVDiagnosticPowerLevel.m_sParamValue);
                    #endregion Get node powerlevel

                    // The ports that are not used are parked at Minimum, matching what the error
                    // reset would give them.
                    l_iDiagnosticPowerLevelPortOneIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Minimum;
                    l_iDiagnosticPowerLevelPortTwoIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Minimum;
                    l_iDiagnosticPowerLevelPortThreeIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Minimum;

                    // Check whether power level are valid
                    if (l_iDiagnosticPowerLevelPortZeroIndex >= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Minimum && l_iDiagnosticPowerLevelPortZeroIndex <= FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Maximum)
                    {
                        l_DiagnosticPowerLevelValid = ValidIconState.VALID;
                    }
                    else
                    {
                        bError = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                bError = true;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamDiagnosticPowerLevel()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            // Every failure path meets here, so a partly parsed set of ports never comes back with
            // some good positions and some bad ones.
            if (bError)
            {
                l_iDiagnosticPowerLevelPortZeroIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortZero.Minimum;
                l_iDiagnosticPowerLevelPortOneIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortOne.Minimum;
                l_iDiagnosticPowerLevelPortTwoIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortTwo.Minimum;
                l_iDiagnosticPowerLevelPortThreeIndex = (short)FrmNodeSettingsTrackBarDiagnosticPowerLevelPortThree.Minimum;
                l_DiagnosticPowerLevelValid = ValidIconState.INVALID;
            }
        }
        #endregion VerifyNVParamDiagnosticPowerLevel

        #region VerifyNVParamDiagnosticUID
        /// <summary>
        /// Gives back the diagnostic UID text to display. The last-read value takes priority over
        /// the stored parameter, and "-" is shown when neither one is set.
        /// </summary>
        private void VerifyNVParamDiagnosticUID(ref ValidIconState l_DiagnosticUIDValid, ref String l_iDiagnosticUID)
        {
            #region local variables
            System.Exception ex1 = null;
            #endregion local variables

            #region initialize
            // Intialise local variables
            l_DiagnosticUIDValid = ValidIconState.INVALID;
            l_iDiagnosticUID = String.Empty;
            #endregion initialize

            try
            {
                #region Get Diagnostic UID
                // An empty stored UID is shown as "-" and reported INVALID.
                if (m_Node.m_NVDiagnosticUID.m_sParamValue == String.Empty)
                {
                    l_iDiagnosticUID = String.Format("-");
                    l_DiagnosticUIDValid = ValidIconState.INVALID;
                }
                else
                {
                    l_iDiagnosticUID = m_Node.m_NVDiagnosticUID.m_sParamValue;
                    l_DiagnosticUIDValid = ValidIconState.VALID;
                }

                // A non-empty last-read value replaces whatever the stored parameter gave and
                // makes the result VALID. This is true even when the stored parameter was empty.
                if (m_Node.m_NVDiagnosticUIDLastReadValue.m_sParamValue != String.Empty)
                {
                    l_iDiagnosticUID = m_Node.m_NVDiagnosticUIDLastReadValue.m_sParamValue;
                    l_DiagnosticUIDValid = ValidIconState.VALID;
                }

                #endregion Get Diagnostic UID
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                l_DiagnosticUIDValid = ValidIconState.INVALID;

                // The exception path sets the same "-" placeholder and INVALID state that an empty
                // stored UID gets.
                l_iDiagnosticUID = String.Format("-");

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamDiagnosticUID()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion VerifyNVParamDiagnosticUID

        #endregion VerifyDiagnosticFunctions

        #region VerifyCommonFunctions
        /// <summary>
        /// Passes the stored network key back unchanged and reports it VALID only when it is
        /// non-empty and no longer than 32 characters. An invalid key is still returned, so the
        /// caller receives the text together with its state.
        /// </summary>
        private void VerifyNVParamNeworkKey(ref ValidIconState l_NetworkKeyValid, ref String l_sNetworkKey)
        {
            #region local variables
            System.Exception ex1 = null;
            #endregion local variables

            #region initialize
            // Intialise local variables
            l_NetworkKeyValid = ValidIconState.INVALID;
            l_sNetworkKey = String.Empty;
            #endregion initialize

            try
            {
                #region Get Network Key
                // The key is copied out before it is checked, so the caller gets the stored text
                // even when the checks below mark it INVALID.
                l_sNetworkKey = m_Node.m_NVNetworkKey.m_sParamValue;

                if (l_sNetworkKey == String.Empty)
                {
                    l_NetworkKeyValid = ValidIconState.INVALID;
                }
                else
                {
                    // The only limit is length. A key of 33 characters is INVALID, while one of 1
                    // to 32 characters is VALID.
                    if (l_sNetworkKey.Length > 32)
                    {
                        l_NetworkKeyValid = ValidIconState.INVALID;
                    }
                    else
                    {
                        l_NetworkKeyValid = ValidIconState.VALID;
                    }
                }
                #endregion Get Network Key
            }
            catch (System.Exception ex)
            {
                ex1 = ex;

                // Only the state is reset here. l_sNetworkKey keeps whatever was assigned before
                // the exception, which is either String.Empty or the stored text.
                l_NetworkKeyValid = ValidIconState.INVALID;

                FrmMessageWindow.WriteLine(ex1.Message, String.Format("VerifyNVParamNeworkKey()"), FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion VerifyCommonFunctions

        #region ControlFunctions
        /// <summary>
        /// Shows a validation state on a ValidationPicBox by setting its image, its
        /// ValidationStatus flag and whether it is enabled. VALID and INVALID leave the box
        /// enabled, while UNUSED disables it.
        /// </summary>
        private void SetValidationPicBoxState(ValidIconState l_ValidState, ValidationPicBox l_PicBox)
        {
            // Both the switch value and the case labels are cast to ushort, so matching depends on
            // the enum's numeric values.
            switch ((ushort)l_ValidState)
            {
                case (ushort)ValidIconState.VALID:
                    l_PicBox.Image = m_ImageValidateTrue;
                    l_PicBox.ValidationStatus = true;
                    // VALID is the only case that sets ValidationStatus to true.
                    l_PicBox.Enabled = true;
                    break;
                case (ushort)ValidIconState.INVALID:
                    l_PicBox.Image = m_ImageValidateFalse;
                    l_PicBox.ValidationStatus = false;
                    l_PicBox.Enabled = true;
                    break;
                case (ushort)ValidIconState.UNUSED:
                    l_PicBox.Image = m_ImageValidateUnused;
                    l_PicBox.ValidationStatus = false;
                    // UNUSED reports ValidationStatus false like INVALID, but it also disables the
                    // box and shows its own image.
                    l_PicBox.Enabled = false;
                    break;
                // Any other enum value leaves the box's image, status and enabled state as they
                // were.
                default:
                    break;
            }
        }
        #endregion ControlFunctions
    }
}
