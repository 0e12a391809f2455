namespace RenviLio
{
    /// <summary>
    ///     Subclass of StatusPanelDecoder to detail how to decode codes from a RenviLio Stainless Steel Panel
    /// </summary>
    public sealed class SLIndicatorDecoder: StatusPanelDecoder
    {
        /// <summary>
        /// Error codes come from the low four bits of the panel code, so the valid range is 0 to
        /// 15. Fifteen, with all four lights lit, means apparel detected and not an error.
        /// </summary>
        private const int m_iDiagnosticTagError = 3;
        private const int m_iReaderResponseError = 4;
        private const int m_iPowerLevelError = 6;
        private const int m_iSoftwareResetError = 7;
        private const int m_iStartParamError = 10;
        private const int m_iAntennaCommProtError = 11;
        private const int m_iTempRangeError = 12;
        private const int m_iIndicatorCommProtError = 13;
        private const int m_iApparelDetectionCode = 15;
        
        //Standard Class Variables
        private bool m_bIsDisposed;

        public SLIndicatorDecoder()
        {
            bool bInitSucceeded = false;
            try
            {
                m_bIsDisposed = false;

                bInitSucceeded = true;
            } // end try
            finally
            {
                if (!bInitSucceeded)
                {
                    Dispose(true);
                } // end if
            } // end finally
        }

        /// <summary>
        ///     Decodes the error number provided into a message that can be output from this panel type
        /// </summary>
        /// <param name="l_iTriLEDState">State of the primary status indicator (the Tri-LED)</param>
        /// <param name="l_iPanelCode">Numeric code to decode</param>
        public sealed override string DecodePanel(IndicatorTriLED.TriLEDState l_iTriLEDState, int l_iPanelCode)
        {
            string strRetVal = null;
            string strErrorCodeStatus = null;
            string strReverseInputStatus = null;

            strRetVal = null;

            // For example, code 0x1B splits into error code 11 and reverse bit 0x10.
            uint iErrorCodes = (uint)(l_iPanelCode & 0x0f); //binary extract for the error codes
            // This is non-zero, with value 16, only when the fifth light (the reverse light) is
            // lit.
            uint iReverseCode = (uint)(l_iPanelCode & 0x10); //binary extract for the reverse input code
            bool bIndicatorNotPowered = false;
            bool bApparelDetected = false;
            bool bCommunicationsError = false;
            bool bErrorDetected = false;
            bool bIndicatorFuncOk = false;
            bool bHardwareError = false;
            bool bInvalidEntry = false;

            strErrorCodeStatus = string.Empty;
            strReverseInputStatus = string.Empty;
            strRetVal = string.Empty;

            switch (l_iTriLEDState)
            {
                case IndicatorTriLED.TriLEDState.OFF: //Reader is off, everything else should be zero
                {
                    // Any lit light while the status light is off cannot happen on a real panel,
                    // so it is reported as an invalid entry.
                    if ((iErrorCodes > 0) || (iReverseCode > 0))
                    {
                        bInvalidEntry = true;
                    } // end if
                    else
                    {
                        bIndicatorNotPowered = true;
                    } // end if-else
                    break;
                }
                case IndicatorTriLED.TriLEDState.RED: //Everything else is zero
                {
                    //Check antenna input type
                    strReverseInputStatus = DecodeReverseInputStatus((int)iReverseCode);

                    //Check error codes
                    if (0 == iErrorCodes)
                    {
                        // A red status light with no error lights lit is shown as an indicator
                        // hardware error.
                        bHardwareError = true;
                    } //No error, but something's not right (this shouldn't happen)
                    else if (m_iApparelDetectionCode == iErrorCodes)
                    {
                        bErrorDetected = true;
                        bApparelDetected = true;
                    } //If apparel detected, causes IsApparelDetected
                    else
                    {
                        //Catch-all
                        strErrorCodeStatus = DecodeErrorCodeStatus((int)(iErrorCodes));
                        // Codes with no message, such as 1, 2, 5, 8, 9 and 14, make the helper
                        // return "Unknown", which counts as an invalid entry.
                        if (strErrorCodeStatus == string.Format("Unknown"))
                        {
                            bInvalidEntry = true;
                        } // end if
                    } // end if-else

                    break;
                } // end case IndicatorTriLED.TriLEDState.RED
                case IndicatorTriLED.TriLEDState.AMBER:
                {
                    //Check antenna input type
                    strReverseInputStatus = DecodeReverseInputStatus((int)iReverseCode);
                    // Amber always means a wireless communications error, whatever the error
                    // lights show.
                    bCommunicationsError = true;

                    //Check error codes
                    if (m_iApparelDetectionCode == iErrorCodes)
                    {
                        bApparelDetected = true;
                    } //If apparel detected, causes IsApparelDetected
                    else
                    {
                        //Catch-all
                        strErrorCodeStatus = DecodeErrorCodeStatus((int)(iErrorCodes));
                        if (strErrorCodeStatus == string.Format("Unknown"))
                        {
                            bInvalidEntry = true;
                        } // end if
                    } // end if-else

                    break;
                } // end case IndicatorTriLED.TriLEDState.AMBER
                case IndicatorTriLED.TriLEDState.GREEN:
                {
                    //Check antenna input type
                    strReverseInputStatus = DecodeReverseInputStatus((int)iReverseCode);

                    //Check error codes, error codes should shoulde be zero
                    if (m_iApparelDetectionCode == iErrorCodes)
                    {
                        bApparelDetected = true;
                        bIndicatorFuncOk = true;
                    } //If apparel detected, causes IsApparelDetected
                    else if (iErrorCodes > 0)
                    {
                        // Green with any error code other than 15 is an invalid entry.
                        bInvalidEntry = true;
                    } // end if
                    else
                    {
                        bIndicatorFuncOk = true;
                    } //All OK

                    break;
                } // end case IndicatorTriLED.TriLEDState.GREEN
            } // end switch(l_iTriLEDState)

            // An invalid entry or no power ends the decode with one short message, and all other
            // flags are ignored.
            if (bInvalidEntry)
            {
                strRetVal = string.Format("Invalid Entry.");
            }
            else if (bIndicatorNotPowered)
            {
                strRetVal = string.Format("Indicator not powered.");
            }
            else
            {
                // A hardware error leaves out the general "Error condition exists" line.
                if (!bHardwareError && bErrorDetected)
                {
                    strRetVal = strRetVal + string.Format("Error condition exists.\n");
                } // end if
                if (bApparelDetected)
                {
                    strRetVal = strRetVal + string.Format("Apparel Detected - 3 Hz beep.\n");
                } //Always display
                if (strErrorCodeStatus != string.Empty)
                {
                    strRetVal = strRetVal + string.Format("{0}\n", strErrorCodeStatus);
                } // end if
                if (strReverseInputStatus != string.Empty)
                {
                    strRetVal = strRetVal + string.Format("{0}\n", strReverseInputStatus);
                } // end if
                if (bIndicatorFuncOk)
                {
                    strRetVal = strRetVal + string.Format("Indicator and Antenna functioning properly.\n");
                } // end if
                // The beep hint is given only when no apparel was detected.
                if (bCommunicationsError && (!bApparelDetected))
                {
                    strRetVal = strRetVal +
                                string.Format(
                                    "Wireless communications error - 0.5 Hz beep if 'Buzz on communications error' is enabled.\n");
                } // end if
                else if (bCommunicationsError)
                {
                    strRetVal = strRetVal + string.Format("Wireless communications error.\n");
                } // end else if
                if (bHardwareError)
                {
                    strRetVal = strRetVal + string.Format("Indicator hardware error.");
                } //Always display
            } // end if-else

            return (strRetVal);
        } // end DecodePanel

        /// <summary>
        ///     Decodes the error number provided into the corresponding error condition
        /// </summary>
        /// <param name="l_iErrorCode">Error code to decode into corresponding message</param>
        protected sealed override string DecodeErrorCodeStatus(int l_iErrorCode)
        {
            string strRetVal = null;
            strRetVal = string.Empty;

            // Zero or less gives an empty string, so the caller adds no error line.
            if (l_iErrorCode > 0)
            {
                switch (l_iErrorCode)
                {
                    //This condition is bypassed, since it is the same as communications error (13)
                    case m_iDiagnosticTagError:
                    {
                        strRetVal = string.Format("Throughput detection error.");
                        break;
                    } // end case m_iDiagnosticTagError
                    case m_iReaderResponseError:
                    {
                        strRetVal = string.Format("Reader response error.");
                        break;
                    } // end case m_iReaderResponseError
                    //Cannot occur in this system, since it is set up as Non-FSK
                    case m_iPowerLevelError:
                    {
                        strRetVal = string.Format("Power level error.");
                        break;
                    } // end case m_iPowerLevelError
                    //Cannot occur in this system, extenuating circumstance is that the micro isn't working
                    case m_iSoftwareResetError:
                    {
                        strRetVal = string.Format("Antenna reset error.");
                        break;
                    } // end case m_iSoftwareResetError
                    case m_iStartParamError:
                    {
                        strRetVal = string.Format("Start-up parameter setup error.");
                        break;
                    } // end case m_iStartParamError
                    case m_iAntennaCommProtError:
                    {
                        strRetVal = string.Format("Antenna communications protocol error.");
                        break;
                    } // end case m_iAntennaCommProtError
                    case m_iTempRangeError:
                    {
                        strRetVal = string.Format("Antenna temperature range error.");
                        break;
                    } // end case m_iTempRangeError
                    case m_iIndicatorCommProtError:
                    {
                        strRetVal = string.Format("Indicator communications protocol error.");
                        break;
                    } // end case m_iIndicatorCommProtError
                    default:
                    {
                        strRetVal = string.Format("Unknown");
                        break;
                    } // end default
                } // end switch(l_iErrorCode)
            } // end if

            return (strRetVal);
        } // end DecodeErrorCodeStatus

        /// <summary>
        ///     Decodes the reverse input code provided into the corresponding antenna state
        /// </summary>
        /// <param name="l_iReverseCode">Reverse input code to decode into corresponding message</param>
        protected sealed override string DecodeReverseInputStatus(int l_iReverseCode)
        {
            string strRetVal = null;
            strRetVal = string.Empty;

            // Any non-zero value counts as set, so the bit value itself (16) is never compared.
            if (l_iReverseCode > 0)
            {
                strRetVal = string.Format("Apparel scanning was last antenna state.");
            }
            else
            {
                strRetVal = string.Format("Diagnostic scanning was last antenna state.");
            }

            return (strRetVal);
        } // end DecodeReverseInputStatus

        /// <summary>
        ///     Disposes
        /// </summary>
        private void managed()
        {
            if (m_bIsDisposed)
            {
                return;
            } //do nothing if disposed
            unmanaged();

            m_bIsDisposed = true;
        } // end managed()

        /// <summary>
        ///     Disposes
        /// </summary>
        private void unmanaged()
        {
        } // end unmanaged()

        /// <summary>
        ///     Destructor function override to manage disposing
        /// </summary>
        protected sealed override void Dispose(bool bDisposing)
        {
            // if bDisposing is true, this call is from the external environment
            if (bDisposing)
            { // Dispose of managed and unmanaged
                try
                {
                    managed(); // dispose of managed resources
                }
                finally
                {
                    base.Dispose(bDisposing);
                }
                return;
            } // end if

            // if bDisposing is false, this call is from the CLR garbage collector
            try
            {
                unmanaged(); // dispose of unmanaged resources
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        } // end Dispose
    } // end SLIndicatorDecoder
} // end namespace RenviLio
