/*
 * Adds info code 0x11 on top of the Rev14 decode without changing it. Rev14 rejects 0x11 as
 * unknown and keeps the raw byte in m_iBadInfoCode; DecodeLogMessage here then retries that byte
 * against its own wider SystemInfoCode and sets m_NewMessage when a record took that path. The
 * build methods hand records with m_NewMessage false straight to Rev14 and format the rest from
 * m_InfoCode. The enum and string array here hide the Rev14 ones, so inside this class both names
 * refer to the eighteen-entry versions.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    internal class SystemInfoLogMessageRev15 : SystemInfoLogMessageRev14
    {
        /// <summary>
        /// Same values as the Rev14 enum plus ENCRYPTION_KEYS_CREATED at 0x11, so a byte-level cast
        /// between the two enums keeps each name.
        /// </summary>
        protected enum SystemInfoCode : byte
        {            
            UNKNOWN                                 = 0xFF,
            ENCRYPTION_KEYS_CREATED                 = 0x11,
            TEMPERATURE_CONTROL_NOT_ACTIVE          = 0x10,
            RF_MODULE_STOPPED                       = 0x0F,
            RF_MODULE_REBOOT_TIMEOUT                = 0x0E,
            RF_MODULE_STATUS_FAULT_CLEARED          = 0x0D,
            TEMPERATURE_OUT_RANGE                   = 0x0C,
            TEMPERATURE_IN_RANGE                    = 0x0B,
            LOG_CLEARED                             = 0x0A,
            REAL_TIME_CLOCK_SET                     = 0x09,
            EXITING_APPAREL_SCAN_MODE               = 0x08,
            ENTERING_AUXILIARY_MODE                 = 0x07,
            SYSTEM_READY                            = 0x06,
            RFID_READER_READY                       = 0x05,
            RFID_READER_RESET                       = 0x04,
            DEFAULT_NVM_PARAMETERS_INITIALIZED      = 0x03,
            SYSTEM_INITIALIZATION                   = 0x02,
            SYSTEM_REBOOT                           = 0x01,
            CORRUPT_LOG_ENTRY                       = 0x00
        }

        /// <summary>
        /// Entry 17 matches 0x11; the first seventeen entries repeat the Rev14 list in the same
        /// order.
        /// </summary>
        protected static string[] SystemInfoCodeStr =   {
                                                            "Corrupt log entry",
                                                            "System reboot",
                                                            "System initialization started",
                                                            "Default NVM parameters initialized",                                                            
                                                            "RFID reader reset",
                                                            "RFID reader ready",
                                                            "System ready",
                                                            "Entering auxiliary mode",
                                                            "Leaving scan mode - Apparel still in detection field",
                                                            "Real time clock set",
                                                            "Log cleared",
                                                            "Temperature in range",
                                                            "Temperature out of range",
                                                            "RF module fault status cleared",
                                                            "RF module reboot - Timeout",
                                                            "RF module stopped - Freerun scanning possibly disabled",
                                                            "Temperature control not active",
                                                            "Encryption keys created"
                                                        };


        /// <summary>
        /// True only when Rev14 reported the code as unknown, whether or not this class then
        /// recognises it.
        /// </summary>
        protected bool m_NewMessage;
        /// <summary>
        /// Info code checked against this class's enum; copied from sg on every decode.
        /// </summary>
        protected SystemInfoCode m_InfoCode;

        public SystemInfoLogMessageRev15()
        {
            SetDefaults();
        }

        public override string BuildCSVMsg()
        {
            string l_sCSV = null;

            l_sCSV = string.Empty;
            try
            {
                // Codes Rev14 already knows, including reboot and log cleared with their extra
                // info, are formatted entirely by Rev14.
                if (!m_NewMessage)
                {
                    l_sCSV = base.BuildCSVMsg();
                }
                else if (m_InfoCode == SystemInfoCode.UNKNOWN)
                {
                    l_sCSV = l_sCSV + String.Format("{0} ({1}),", SystemInfoLogMessageRev10.UnknownSystemInfoCodeStr, m_iBadInfoCode);
                }
                else 
                {
                    l_sCSV = BuildCSVMsg10();

                    // The switch has only a default case, so every recognised new code prints its
                    // string directly: raw 11 gives SystemInfoCodeStr[17], Encryption keys
                    // created.
                    switch ((byte)m_InfoCode)
                    {                            
                        default:

                            l_sCSV = l_sCSV + String.Format("{0},", SystemInfoCodeStr[(byte)m_InfoCode]);

                            break;
                    }
                }
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sCSV = l_sCSV + String.Format("Log Error - Info data decode,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("SystemInfoLogMessageRev15::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sCSV;
        }

        /// <summary>
        /// Mirrors BuildCSVMsg: Rev14 text for codes it knows, and this class's lookup with the -
        /// System Info: prefix for new ones.
        /// </summary>
        public override string BuildReadableMsg()
        {
            string l_sReadable = null;

            l_sReadable = string.Empty;
            try
            {
                if (!m_NewMessage)
                {
                    l_sReadable = base.BuildReadableMsg();
                }
                else if (m_InfoCode == SystemInfoCode.UNKNOWN)
                {
                    l_sReadable = l_sReadable + string.Format("- System Info: {0} ({1}) ", SystemInfoLogMessageRev10.UnknownSystemInfoCodeStr, m_iBadInfoCode);

                }
                else
                {
                    l_sReadable = BuildReadableMsg10();

                    switch ((byte)m_InfoCode)
                    {
                        
                        default:

                            l_sReadable = l_sReadable + string.Format("- System Info: {0} ", SystemInfoCodeStr[(byte)m_InfoCode]);

                            break;
                    }
                }
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sReadable = l_sReadable + string.Format("- Log Error - Info data decode ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("SystemInfoLogMessageRev14::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sReadable;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(string l_LogMessage)
        {

            bool l_bDecoded = false;

            l_bDecoded = false;
            // Cleared before anything else so that a failed or throwing base decode never leaves
            // the flag from the previous record.
            m_NewMessage = false;
            try
            {

                // Calls Rev14's decode; its result is checked only after m_InfoCode has been
                // copied.
                bool l_bTest = base.DecodeLogMessage(l_LogMessage);

                // The cast goes through the byte value, so Rev14's UNKNOWN (0xFF) becomes this
                // enum's UNKNOWN and every other value keeps its name.
                m_InfoCode = (SystemInfoCode)sg;

                if (l_bTest)
                {                    
                    if (m_InfoCode == SystemInfoCode.UNKNOWN)
                    {
                        m_NewMessage = true;

                        // Now check for new info codes
                        m_InfoCode = (SystemInfoCode)m_iBadInfoCode;

                        // Raw 0x11 is now declared and becomes ENCRYPTION_KEYS_CREATED; any other
                        // raw value goes back to UNKNOWN with the same byte written to
                        // m_iBadInfoCode.
                        if (!Enum.IsDefined(typeof(SystemInfoCode), m_InfoCode))
                        {                           
                            m_iBadInfoCode = (byte)m_InfoCode;
                            m_InfoCode = SystemInfoCode.UNKNOWN;
                        }                                               
                    }

                    l_bDecoded = true;
                }
            }
            catch (Exception eX1)
            {
                l_bDecoded = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX1.Message), String.Format("SystemInfoLogMessageRev15::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bDecoded;
        }

        /// <summary>
        /// base.SetDefaults resolves to Rev14's SetDefaults, which clears the extra info fields;
        /// this class's own then clears the flag.
        /// </summary>
        public override void ResetLogMessage()
        {
            base.SetDefaults();
            SetDefaults();
        }

        protected void SetDefaults()
        {
            m_NewMessage = false;
        }

    }
} // namespace RenviLio
