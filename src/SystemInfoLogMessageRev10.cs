/*
 * Decodes a system information log entry. After the revision 10 base decode accepts the text, a
 * two-character hex code at offset 14 is read into sf. Codes outside SystemInfoCode are stored raw
 * in m_iBadInfoCode, and sf is set to UNKNOWN. BuildCSVMsg and BuildReadableMsg append the
 * matching SystemInfoCodeStr label, or the unknown label with the raw byte, to the base output.
 * DecodeLogMessage must run before the Build methods, and the constructor or ResetLogMessage
 * return sf to UNKNOWN and the raw byte to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    #region SystemInfoLogMessageRev10 class

    // -------------------------------------------------------------------
    // RenviLio System Info Log Message class
    // -------------------------------------------------------------------
    internal class SystemInfoLogMessageRev10 : LogMessageRev10
    {
        #region InfoCodeMessageFieldOffsets enum

        /// <summary>
        /// The info code is two hex characters starting at character 14, so an entry must be at
        /// least 16 characters long for it to parse.
        /// </summary>
        protected enum InfoCodeMessageFieldOffsets : byte
        {
            INFO_MESSAGE_CODE_OS = 14
        };

        #endregion

        #region InfoCodeMessageFieldSizes enum

        protected enum InfoCodeMessageFieldSizes : byte
        {
            INFO_MESSAGE_CODE_FS = 2
        };

        #endregion

        #region SystemInfoCode enum

        /// <summary>
        /// Values 0 to 19 run consecutively from CORRUPT_LOG_ENTRY, which lets them index
        /// SystemInfoCodeStr directly.
        /// </summary>
        protected enum SystemInfoCode : byte
        {
            CORRUPT_LOG_ENTRY = 0,
            SYSTEM_REBOOT_POWERUP,
            SYSTEM_REBOOT_SOFTWARE_RESET,
            SYSTEM_REBOOT_WDT_TIMEOUT,
            SYSTEM_REBOOT_OTHER,
            SYSTEM_INITIALIZATION,
            DEFAULT_NVM_PARAMETERS_INITIALIZED,
            ENTERING_AUXILIARY_MODE,
            EXITING_APPAREL_SCAN_MODE,
            REAL_TIME_CLOCK_SET,
            LOG_CLEARED,
            TEMPERATURE_IN_RANGE,
            TEMPERATURE_OUT_RANGE,
            RF_MODULE_STATUS_FAULT_CLEARED,
            RF_MODULE_REBOOT_TIMEOUT,
            RF_MODULE_STOPPED,
            TEMPERATURE_CONTROL_NOT_ACTIVE,
            RFID_READER_RESET,
            RFID_READER_READY,
            SYSTEM_READY,
            UNKNOWN = 0xff
        }

        #endregion

        /// <summary>
        /// Order must follow SystemInfoCode values exactly; inserting or removing an entry shifts
        /// every later label.
        /// </summary>
        protected static string[] SystemInfoCodeStr =
        {
            "Corrupt log entry",                                        // CORRUPT_LOG_ENTRY
            "System reboot - Powerup",                                  // SYSTEM_REBOOT_POWERUP
            "System reboot - Software reset",                           // SYSTEM_REBOOT_SOFTWARE_RESET
            "System reboot - WDT timeout",                              // SYSTEM_REBOOT_WDT_TIMEOUT
            "System reboot - Other",                                    // SYSTEM_REBOOT_OTHER
            "System initialization",                                    // SYSTEM_INITIALIZATION
            "Default NVM parameters initialized",                       // DEFAULT_NVM_PARAMETERS_INITIALIZED
            "Entering auxiliary mode",                                  // ENTERING_AUXILIARY_MODE
            "Leaving scan mode - Apparel still in detection field",     // EXITING_APPAREL_SCAN_MODE
            "Real time clock set",                                      // REAL_TIME_CLOCK_SET
            "Log cleared",                                              // LOG_CLEARED
            "Temperature in range",                                     // TEMPERATURE_IN_RANGE
            "Temperature out of range",                                 // TEMPERATURE_OUT_RANGE
            "RF module fault status cleared",                           // RF_MODULE_STATUS_FAULT_CLEARED
            "RF module reboot - Timeout",                               // RF_MODULE_REBOOT_TIMEOUT
            "RF module stopped - Freerun scanning possibly disabled",   // RF_MODULE_STOPPED
            "Temperature control not active",                           // TEMPERATURE_CONTROL_NOT_ACTIVE
            "RFID reader reset",                                        // RFID_READER_RESET
            "RFID reader ready",                                        // RFID_READER_READY
            "System ready"                                              // SYSTEM_READY
        };

        protected static string UnknownSystemInfoCodeStr = "Unknown system info code";

        /// <summary>
        /// Decoded info code; UNKNOWN when the last parse threw or found an undefined value.
        /// </summary>
        protected SystemInfoCode sf;
        /// <summary>
        /// Raw byte of the last undefined info code, shown in brackets after the unknown label.
        /// </summary>
        protected byte m_iBadInfoCode;

        public SystemInfoLogMessageRev10()
        {
            SetDefaults();
        }

        #region BulildCSVMsg method

        public override string BuildCSVMsg()
        {
            string l_sBuf = null;

            Exception l_ex = null;

            // Called outside the try, so an exception thrown by the base call is not handled here.
            l_sBuf = base.BuildCSVMsg();

            try
            {
                // Build info specific log message
                if (sf == SystemInfoCode.UNKNOWN)
                {
                    // E.g. a raw code of 0x1A (26) is undefined and appends "Unknown system info
                    // code (26),"; a code of 0x13 appends "System ready,".
                    l_sBuf = l_sBuf + String.Format("{0} ({1}),", UnknownSystemInfoCodeStr, m_iBadInfoCode);
                }
                else
                {
                    l_sBuf = l_sBuf + String.Format("{0},", SystemInfoCodeStr[(int) sf]);
                }
            }
            catch (Exception ex)
            {
                // Unlike the error log classes, the failure text is appended here, so the base
                // columns are kept.
                l_ex = ex;

                l_sBuf = l_sBuf + String.Format("Log Error - Info data decode,");

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("SystemInfoLogMessageRev10::BuildCSVMsg()"),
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

            l_sBuf = base.BuildReadableMsg();

            try
            {
                // Build info specific log message
                if (sf == SystemInfoCode.UNKNOWN)
                {
                    // Readable form of the same choice, e.g. "- System Info: Log cleared " for
                    // code 0x0A.
                    l_sBuf = l_sBuf + String.Format("- System Info: {0} ({1}) ", UnknownSystemInfoCodeStr, m_iBadInfoCode);
                }
                else
                {
                    l_sBuf = l_sBuf + String.Format("- System Info: {0} ", SystemInfoCodeStr[(int) sf]);
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                // Also appended, so the base sentence survives a failure.
                l_sBuf = l_sBuf + String.Format("- Log Error - Info data decode ");

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("SystemInfoLogMessageRev10::BuildReadableMsg()"),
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

            try
            {
                if (base.DecodeLogMessage(l_LogMessage) == true)
                {
                    // Set first so that if Substring or Convert.ToByte throws, sf is left UNKNOWN
                    // rather than holding the previous entry's code.
                    sf = SystemInfoCode.UNKNOWN;
                    sf = (SystemInfoCode) Convert.ToByte(l_LogMessage.Substring((int) InfoCodeMessageFieldOffsets.INFO_MESSAGE_CODE_OS,
                                                                                (int) InfoCodeMessageFieldSizes.INFO_MESSAGE_CODE_FS), 16);

                    // A cast to the enum accepts any byte, so IsDefined is what separates the
                    // named values from raw ones.
                    if (!Enum.IsDefined(typeof (SystemInfoCode), sf))
                    {
                        m_iBadInfoCode = (byte) sf;
                        sf = SystemInfoCode.UNKNOWN;
                    }

                    // True even for an undefined code; only a failed base decode or a parse
                    // exception gives false.
                    l_bStatus = true;
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                l_bStatus = false;

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("DecodeSystemInfoLogMessage()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bStatus;
        }

        #endregion

        #region ResetLogMessage method

        /// <summary>
        /// Resets base fields through base.SetDefaults rather than base.ResetLogMessage, then this
        /// class's own fields.
        /// </summary>
        public override void ResetLogMessage()
        {
            // Reset logmessage base attributes
            base.SetDefaults();

            // Reset local attributes
            SetDefaults();
        }

        #endregion

        /// <summary>
        /// Non-virtual; base.SetDefaults above names the base class's method, while the
        /// constructor's call resolves to this one.
        /// </summary>
        protected void SetDefaults()
        {
            sf = SystemInfoCode.UNKNOWN;
            m_iBadInfoCode = 0;
        }
    }

    #endregion
}
