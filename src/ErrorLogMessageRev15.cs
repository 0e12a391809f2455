/*
 * Extends the revision 14 error entry to recognise a cryptographic subsystem code that the
 * inherited decode reports as unknown. DecodeLogMessage runs the whole inherited decode and copies
 * its subsystem code into this class's own wider enum. When that code is 0xff, it re-reads the
 * m_iBadSubSystemCode and m_iBadStateMachineErrorCode bytes and sets m_NewMessage. Both Build
 * methods branch on that flag: old-style entries go through the inherited formatting unchanged,
 * while new-style ones start from the BuildCSVMsg10 or BuildReadableMsg10 output and append this
 * class's subsystem and cryptographic error text.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    #region ErrorLogMessageRev15 class

    // -------------------------------------------------------------------
    // RenviLio Error Log Message class (enhanced) 
    // -------------------------------------------------------------------
    internal class ErrorLogMessageRev15 : ErrorLogMessageRev14
    {
        #region SubSystemCode enum

        /// <summary>
        /// Hides the inherited subsystem enum with one that adds CRYPTOGRAPHIC_SYSTEM = 9. Values 0
        /// to 9 index SubSystemCodeStrs, and UNKNOWN (0xff) never reaches an index because it goes
        /// to the default branch.
        /// </summary>
        protected enum SubSystemCode : byte
        {
            NO_SUB_SYSTEM = 0,
            SYSTEM_STATE_MACHINE = 1,
            PARAMETER_STATE_MACHINE = 2,
            RFID_READER_STATE_MACHINE = 3,
            RF_MODULE_STATE_MACHINE = 4,
            TEMPERATURE_STATE_MACHINE = 5,
            LOGGING_SYSTEM = 6,
            RS485_MESSAGE = 7,
            RF_MODULE_INTERNAL_SYSTEM = 8,
            CRYPTOGRAPHIC_SYSTEM = 9,
            UNKNOWN = 0xff
        }

        #endregion

        #region CryptographicSystemErrorCode enum

        /// <summary>
        /// Values 0 to 3 index CryptographicSystemErrorCodeStrs; UNKNOWN stands for a raw code
        /// outside that range, whose byte is kept in m_iBadErrorCode.
        /// </summary>
        protected enum CryptographicSystemErrorCode : byte
        {
            NO_ERROR = 0,
            GENERAL_ERROR = 1,
            MISSING_REMOTE_KEY_ERROR = 2,
            ENCRYPTION_KEY_GENERATION_ERROR = 3,
            UNKNOWN = 0xff
        }

        #endregion

        /// <summary>
        /// Order must match SubSystemCode values, because labels are looked up by casting the enum
        /// to int.
        /// </summary>
        protected static string[] SubSystemCodeStrs =
        {
            "No subsystem",                           // NO_SUB_SYSTEM
            "System state machine",                   // SYSTEM_STATE_MACHINE
            "Parameter state machine",                // PARAMETER_STATE_MACHINE
            "RFID reader state machine",              // RFID_READER_STATE_MACHINE
            "RF module state machine",                // RF_MODULE_STATE_MACHINE
            "Temperature control state machine",      // TEMPERATURE_STATE_MACHINE
            "Logging system",                         // LOGGING_SYSTEM
            "RS485 message",                          // RS485_MESSAGE
            "RF module",                              // RF_MODULE_INTERNAL_SYSTEM
            "Cryptographic system"                    // CRYPTOGRAPHIC_SYSTEM
        };

        /// <summary>
        /// Order must match CryptographicSystemErrorCode values 0 to 3 for the same int-cast
        /// lookup.
        /// </summary>
        protected static string[] CryptographicSystemErrorCodeStrs =
        {
            "No error",                               // NO_ERROR
            "General error",                          // GENERAL_ERROR
            "Missing remote keys error",              // MISSING_REMOTE_KEY_ERROR
            "Encryption key generation error"         // ENCRYPTION_KEY_GENERATION_ERROR
        };

        /// <summary>
        /// True only when the inherited decode produced the 0xff subsystem code; it selects the
        /// new-style branch in both Build methods.
        /// </summary>
        protected bool m_NewMessage;
        /// <summary>
        /// Hides the inherited m_SubSystemCode. Code in the inherited classes still reads the
        /// inherited field, which is why DecodeLogMessage copies base.m_SubSystemCode into this
        /// one.
        /// </summary>
        protected SubSystemCode m_SubSystemCode;
        /// <summary>
        /// Assigned by the decode only for a cryptographic subsystem; otherwise it keeps its
        /// previous value, which is UNKNOWN after SetDefaults.
        /// </summary>
        protected CryptographicSystemErrorCode m_CryptographicSystemErrorCode;

        /// <summary>
        /// Runs after the Rev14 constructor; this SetDefaults hides Rev14's, so each constructor
        /// clears its own fields.
        /// </summary>
        public ErrorLogMessageRev15()
        {
            SetDefaults();
        }

        #region BulildCSVMsg method

        /// <summary>
        /// Older-style entries use the base row unchanged. New-style entries add subsystem and
        /// error columns after the time and type columns.
        /// </summary>
        public override string BuildCSVMsg()
        {
            string l_sBuf = null;

            Exception l_ex = null;

            try
            {
                // Handle older-style messages
                if (m_NewMessage == false)
                {
                    l_sBuf = base.BuildCSVMsg();
                }
                else
                {
                    // Starts from BuildCSVMsg10 rather than base.BuildCSVMsg, so the Rev14
                    // override's multiplexer column is not added to new-style rows.
                    l_sBuf = BuildCSVMsg10();

                    // Add error specific fields
                    switch (m_SubSystemCode)
                    {
                        case SubSystemCode.CRYPTOGRAPHIC_SYSTEM:
                            // Example: a raw error byte of 7 is undefined, so the decode stored 7
                            // in m_iBadErrorCode and this appends "Cryptographic
                            // system,<UnknownErrorCodeStr> (7),"; a byte of 2 appends
                            // "Cryptographic system,Missing remote keys error,".
                            if (m_CryptographicSystemErrorCode == CryptographicSystemErrorCode.UNKNOWN)
                            {
                                l_sBuf = l_sBuf + String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(int) m_SubSystemCode],
                                                                UnknownErrorCodeStr, m_iBadErrorCode);
                            }
                            else
                            {
                                l_sBuf = l_sBuf + String.Format("{0},{1},", SubSystemCodeStrs[(int) m_SubSystemCode],
                                                                CryptographicSystemErrorCodeStrs[(int) m_CryptographicSystemErrorCode]);
                            }

                            break;
                        // A new-style entry whose subsystem is not cryptographic, including one
                        // re-read as UNKNOWN, shows the raw subsystem and error bytes beside the
                        // unknown labels.
                        default:
                            l_sBuf = l_sBuf + String.Format("{0} ({1}), {2} ({3}),", UnknownSubSystemCodeStrs, m_iBadSubSystemCode,
                                                            UnknownErrorCodeStr, m_iBadStateMachineErrorCode);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                // Replaces the whole row, including the base columns.
                l_sBuf = String.Format("Log Error = Error data decode,");

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("ErrorLogMessageRev15::BuildCSVMsg()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sBuf;
        }

        #endregion

        #region BuildReadableMsg method

        public override string BuildReadableMsg()
        {
            string l_sBuf = null;

            Exception l_ex = null;

            try
            {
                // Handle older-style messages
                if (m_NewMessage == false)
                {
                    l_sBuf = base.BuildReadableMsg();
                }
                else
                {
                    // Same branching as BuildCSVMsg, with sentence wording in place of CSV
                    // columns.
                    l_sBuf = BuildReadableMsg10();

                    // Add error specific fields
                    switch (m_SubSystemCode)
                    {
                        case SubSystemCode.CRYPTOGRAPHIC_SYSTEM:
                            if (m_CryptographicSystemErrorCode == CryptographicSystemErrorCode.UNKNOWN)
                            {
                                l_sBuf = l_sBuf + String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(int) m_SubSystemCode],
                                                                UnknownErrorCodeStr, m_iBadErrorCode);
                            }
                            else
                            {
                                l_sBuf = l_sBuf + String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(int) m_SubSystemCode],
                                                                CryptographicSystemErrorCodeStrs[(int) m_CryptographicSystemErrorCode]);
                            }
                            break;
                        default:
                            // Gives the raw subsystem and error bytes in the same comma-separated
                            // text as the CSV default case.
                            l_sBuf = l_sBuf + String.Format("{0} ({1}), {2} ({3}),", UnknownSubSystemCodeStrs, m_iBadSubSystemCode,
                                                            UnknownErrorCodeStr, m_iBadStateMachineErrorCode);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                l_sBuf = String.Format("Log Error = Error data decode ");

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("ErrorLogMessageRev15::BuildReadableMsg()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sBuf;
        }

        #endregion

        #region DecodeLogMessage method

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(string l_LogMessage)
        {
            bool l_bStatus = false;

            Exception l_ex = null;

            l_bStatus = false;

            // Cleared before decoding so that a failed or old-style decode does not carry the flag
            // over from the previous entry.
            m_NewMessage = false;

            try
            {
                // Decode message fields we want to keep
                bool l_bSuperStatus = base.DecodeLogMessage(l_LogMessage);

                // Handle new message format
                m_SubSystemCode = (SubSystemCode) base.m_SubSystemCode;
                // The copy above happens even when the base decode fails; the new-format check
                // below runs only after success.
                if (l_bSuperStatus == true)
                {
                    // 0xff means the inherited decode did not recognise the subsystem. The raw
                    // byte in m_iBadSubSystemCode is then checked against this enum: e.g. 9
                    // becomes CRYPTOGRAPHIC_SYSTEM, while 10 is undefined and falls back to
                    // UNKNOWN.
                    if (m_SubSystemCode == SubSystemCode.UNKNOWN)
                    {
                        // Set before the re-read, so an entry whose raw code is still undefined is
                        // also built the new-style way, through the default case.
                        m_NewMessage = true;
                        m_SubSystemCode = (SubSystemCode) m_iBadSubSystemCode;

                        if (!Enum.IsDefined(typeof (SubSystemCode), m_SubSystemCode))
                        {
                            m_SubSystemCode = SubSystemCode.UNKNOWN;
                        }
                        else
                        {
                            switch (m_SubSystemCode)
                            {
                                case SubSystemCode.CRYPTOGRAPHIC_SYSTEM:
                                {
                                    // The raw state machine error byte is reinterpreted as a
                                    // cryptographic error code; e.g. 3 gives
                                    // ENCRYPTION_KEY_GENERATION_ERROR.
                                    m_CryptographicSystemErrorCode = (CryptographicSystemErrorCode) m_iBadStateMachineErrorCode;

                                    if (!Enum.IsDefined(typeof (CryptographicSystemErrorCode), m_CryptographicSystemErrorCode))
                                    {
                                        // The raw value is kept for display before the code is
                                        // replaced by UNKNOWN.
                                        m_iBadErrorCode = (byte) m_CryptographicSystemErrorCode;
                                        m_CryptographicSystemErrorCode = CryptographicSystemErrorCode.UNKNOWN;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    // Success depends only on the base decode; an undefined subsystem or error
                    // code still returns true.
                    l_bStatus = true;
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                l_bStatus = false;

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("ErrorLogMessageRev15::DecodeErrorLogMessage()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bStatus;
        }

        #endregion

        #region ResetLogMessage method

        /// <summary>
        /// base.ResetLogMessage resets Rev14 and the classes below it; this class's SetDefaults
        /// then clears m_NewMessage and the cryptographic code.
        /// </summary>
        public override void ResetLogMessage()
        {
            // Reset logmessage base attributes
            base.ResetLogMessage();

            // Reset local attributes
            SetDefaults();
        }

        #endregion

        #region SetDefaults method

        /// <summary>
        /// m_SubSystemCode is not reset here; the decode copies it from the inherited field.
        /// </summary>
        protected void SetDefaults()
        {
            m_NewMessage = false;
            m_CryptographicSystemErrorCode = CryptographicSystemErrorCode.UNKNOWN;
        }

        #endregion
    }

    #endregion
}
