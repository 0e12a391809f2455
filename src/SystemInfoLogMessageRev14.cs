/*
 * Decodes the info code and extra info code of a system event record, each two hex digits at
 * characters 14 and 16, and renders them as CSV or readable text. DecodeLogMessage runs the
 * SystemInfoLogMessageRev10 decode first, then maps the raw code onto SystemInfoCode; a value
 * outside that enum is kept in m_iBadInfoCode and replaced by UNKNOWN. Only SYSTEM_REBOOT and
 * LOG_CLEARED interpret the extra code, each through its own enum with the same unknown fallback.
 * The build methods use each enum value as an index into the matching string array, so array order
 * must follow enum values.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    internal class SystemInfoLogMessageRev14 : SystemInfoLogMessageRev10
    {
        /// <summary>
        /// Character offsets into the record; both fields are two hex digits, so the record must
        /// reach character 18.
        /// </summary>
        protected enum InfoCodeMessageFieldOffsets : byte
        {
            INFO_MESSAGE_CODE_OS = 14,
            INFO_MESSAGE_EXTRA_INFO_CODE_OS = 16
        }

        protected enum InfoCodeMessageFieldSizes : byte
        {
            INFO_MESSAGE_CODE_FS = 2,
            INFO_MESSAGE_EXTRA_INFO_CODE_FS = 2
        }

        /// <summary>
        /// Values run without gaps from 0x00 to 0x10; 0xFF marks a code outside that range and is
        /// checked before any array lookup.
        /// </summary>
        protected enum SystemInfoCode : byte
        {
            UNKNOWN                             = 0xFF,
            TEMPERATURE_CONTROL_NOT_ACTIVE      = 0x10,
            RF_MODULE_STOPPED                   = 0x0F,                     
            RF_MODULE_REBOOT_TIMEOUT            = 0x0E,
            RF_MODULE_STATUS_FAULT_CLEARED      = 0x0D,
            TEMPERATURE_OUT_RANGE               = 0x0C,
            TEMPERATURE_IN_RANGE                = 0x0B,
            LOG_CLEARED                         = 0x0A,
            REAL_TIME_CLOCK_SET                 = 0x09,
            EXITING_APPAREL_SCAN_MODE           = 0x08,
            ENTERING_AUXILIARY_MODE             = 0x07,
            SYSTEM_READY                        = 0x06,
            RFID_READER_READY                   = 0x05,
            RFID_READER_RESET                   = 0x04,
            DEFAULT_NVM_PARAMETERS_INITIALIZED  = 0x03,
            SYSTEM_INITIALIZATION               = 0x02,
            SYSTEM_REBOOT                       = 0x01,
            CORRUPT_LOG_ENTRY                   = 0x00,
        }

        /// <summary>
        /// Indexed by the SystemInfoCode byte value: entry 0 matches 0x00 and entry 16 matches
        /// 0x10, so a new code needs its string at the same position.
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
                                                            "Temperature control not active"
                                                        };

        /// <summary>
        /// Value 3 is not declared, so a reboot extra code of 03 is treated as unknown even though
        /// the string array has an entry at index 3.
        /// </summary>
        protected enum ExtraInfoRebootCode : byte
        {
            UNKNOWN                         = 0xFF,
            SYSTEM_REBOOT_OTHER             = 0x04,
            SYSTEM_REBOOT_WDT_TIMEOUT       = 0x02,
            SYSTEM_REBOOT_SOFTWARE_RESET    = 0x01,
            SYSTEM_REBOOT_POWERUP           = 0x00
        }

        /// <summary>
        /// Indexed by ExtraInfoRebootCode value 0 to 4; on a SYSTEM_REBOOT record this text
        /// replaces the plain System reboot string, so extra code 02 prints System reboot - WDT
        /// timeout.
        /// </summary>
        protected static string[] ExtraInfoRebootCodeStr =
                                                            {
                                                                "System reboot - Powerup",
                                                                "System reboot - Software reset",
                                                                "System reboot - WDT timeout",
                                                                "System reboot - Other",
                                                                "System reboot - Other"
                                                            };

        /// <summary>
        /// Only 00 and 01 are valid extra codes for a LOG_CLEARED record; any other value maps to
        /// UNKNOWN.
        /// </summary>
        protected enum ExtraInfoClearLogID : byte
        {
            UNKNOWN         = 0xFF,
            DETECTION_LOG   = 0x01,
            SYSTEM_LOG      = 0x00
        }

        /// <summary>
        /// Indexed by ExtraInfoClearLogID value, so extra code 01 prints Log cleared (Detection
        /// Log).
        /// </summary>
        protected static string[] ExtraInfoClearLogIDStr =
                                                            {
                                                                "System Log",
                                                                "Detection Log"
                                                            };

        protected static string UnknownRebootCodeStr    = "Unknown reboot info code";
        protected static string UnknownClearLogIDStr    = "Unknown clear log ID";          

        /// <summary>
        /// Validated info code; UNKNOWN when the raw value is outside SystemInfoCode, in which case
        /// the raw byte is in m_iBadInfoCode.
        /// </summary>
        protected SystemInfoCode sg;
        /// <summary>
        /// Raw extra info byte, read for every record but interpreted only for SYSTEM_REBOOT and
        /// LOG_CLEARED.
        /// </summary>
        protected byte m_iExtraInfoCode;
        /// <summary>
        /// Raw extra byte kept when it fails validation, so the unknown text can show the value
        /// received.
        /// </summary>
        protected byte m_iBadExtraInfoCode;
        /// <summary>
        /// Set only when the info code is SYSTEM_REBOOT or LOG_CLEARED respectively; for other
        /// codes these keep their earlier values, and the build methods read each only under its
        /// own code.
        /// </summary>
        protected ExtraInfoRebootCode m_ExtraInfoRebootCode;
        protected ExtraInfoClearLogID m_ExtraInfoClearLogID;

        public SystemInfoLogMessageRev14()
        { 
            SetDefaults();
        }

        /// <summary>
        /// Appends this record's info text to the time and type columns; each field ends with a
        /// comma. The Rev10 info text is left out, because Rev10 numbers the codes differently.
        /// </summary>
        public override string BuildCSVMsg()
        {
            string l_sCSV = null;

            l_sCSV = string.Empty;
            l_sCSV = BuildCSVMsg10();
            try
            {                
                // Unknown codes show the raw number in decimal in brackets, so raw 0x20 gives the
                // unknown text followed by (32).
                if (sg == SystemInfoCode.UNKNOWN)
                {
                    l_sCSV = l_sCSV + String.Format("{0} ({1}),", SystemInfoLogMessageRev10.UnknownSystemInfoCodeStr, m_iBadInfoCode);
                }
                else
                {                    
                    switch ((byte)sg)
                    {                            
                        case (byte)SystemInfoCode.SYSTEM_REBOOT:
                            
                            if (m_ExtraInfoRebootCode == ExtraInfoRebootCode.UNKNOWN)
                            {
                                l_sCSV = l_sCSV + String.Format("{0} ({1}),", UnknownRebootCodeStr, m_iBadExtraInfoCode);
                            }
                            else
                            {
                                // The specific reboot string is shown alone, without the generic
                                // System reboot text from SystemInfoCodeStr.
                                l_sCSV = l_sCSV + String.Format("{0},", ExtraInfoRebootCodeStr[(byte)m_ExtraInfoRebootCode]);
                            }

                            break;

                        
                        case (byte)SystemInfoCode.LOG_CLEARED:

                            if (m_ExtraInfoClearLogID == ExtraInfoClearLogID.UNKNOWN)
                            {
                                l_sCSV = l_sCSV + String.Format("{0} ({1}),", UnknownClearLogIDStr, m_iBadExtraInfoCode);
                            }
                            else
                            {
                                // Prints the generic Log cleared text with the log name in
                                // brackets.
                                l_sCSV = l_sCSV + String.Format("{0} ({1}),", SystemInfoCodeStr[(byte)sg], ExtraInfoClearLogIDStr[(byte)m_ExtraInfoClearLogID]);
                            }

                            break;

                        default:

                            // Every other code is looked up directly by value; an index past the
                            // array end would throw and land in the catch below.
                            l_sCSV = l_sCSV + String.Format("{0},", SystemInfoCodeStr[(byte)sg]);

                            break;
                    }
                }               
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sCSV = l_sCSV + String.Format("Log Error - Info data decode,");
                // By this point a placeholder column has been appended, so the caller still gets a
                // row with the same number of columns.
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("SystemInfoLogMessageRev14::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sCSV;
        }

        public override string BuildReadableMsg()
        {
            string l_sReadable = null;

            l_sReadable = string.Empty;
            l_sReadable = BuildReadableMsg10();
            try
            {
                // Each readable branch mirrors a CSV branch, starting with - System Info: and
                // ending in a space instead of a comma.
                if (sg == SystemInfoCode.UNKNOWN)
                {
                    l_sReadable = l_sReadable + string.Format("- System Info: {0} ({1}) ", SystemInfoLogMessageRev10.UnknownSystemInfoCodeStr, m_iBadInfoCode);
                }
                else
                {
                    switch ((byte)sg)
                    {
                        case (byte)SystemInfoCode.SYSTEM_REBOOT:

                            if (m_ExtraInfoRebootCode == ExtraInfoRebootCode.UNKNOWN)
                            {
                                // The raw extra code is shown in decimal, for example (3) for an
                                // extra byte of 03.
                                l_sReadable = l_sReadable + string.Format("- System Info: {0} ({1}) ", UnknownRebootCodeStr, m_iBadExtraInfoCode);
                            }
                            else
                            {
                                l_sReadable = l_sReadable + string.Format("- System Info: {0} ", ExtraInfoRebootCodeStr[(byte)m_ExtraInfoRebootCode]);
                            }
                            
                            break;


                        case (byte)SystemInfoCode.LOG_CLEARED:

                            if (m_ExtraInfoClearLogID == ExtraInfoClearLogID.UNKNOWN)
                            {
                                l_sReadable = l_sReadable + string.Format("- System Info: {0} ({1}) ", UnknownClearLogIDStr, m_iBadExtraInfoCode);
                            }
                            else
                            {
                                // Gives for example - System Info: Log cleared (System Log) for
                                // extra code 00.
                                l_sReadable = l_sReadable + string.Format("- System Info: {0} ({1}) ", SystemInfoCodeStr[(byte)sg], ExtraInfoClearLogIDStr[(byte)m_ExtraInfoClearLogID]);
                            }

                            break;

                        default:

                            l_sReadable = l_sReadable + string.Format("- System Info: {0} ", SystemInfoCodeStr[(byte)sg]);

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
            bool l_bRetVal = true;

            bool l_bDecoded = false;

            l_bDecoded = false;
            try
            {
                // Parsing here happens only when the Rev10 decode succeeds; otherwise fields keep
                // their previous values and false is returned.
                if (base.DecodeLogMessage(l_LogMessage) == l_bRetVal)
                {
                    sg = SystemInfoCode.UNKNOWN;
                    // Convert.ToByte with base 16 accepts 00 to FF; a non-hex pair throws
                    // FormatException and the catch returns false.
                    sg = (SystemInfoCode)Convert.ToByte(l_LogMessage.Substring((int)InfoCodeMessageFieldOffsets.INFO_MESSAGE_CODE_OS, (int)InfoCodeMessageFieldSizes.INFO_MESSAGE_CODE_FS), 16);
                    
                    // Enum.IsDefined checks against the declared members, so raw 0x11 fails here;
                    // raw FF passes because it equals UNKNOWN, and then m_iBadInfoCode is not
                    // written.
                    if (!Enum.IsDefined(typeof(SystemInfoCode), sg))
                    {
                        m_iBadInfoCode = (byte)sg;
                        sg = SystemInfoCode.UNKNOWN;
                    }
                    
                    // Parsed for every record, so a non-hex pair at 16 fails the decode even when
                    // the info code makes no use of it.
                    m_iExtraInfoCode = Convert.ToByte(l_LogMessage.Substring((int)InfoCodeMessageFieldOffsets.INFO_MESSAGE_EXTRA_INFO_CODE_OS, (int)InfoCodeMessageFieldSizes.INFO_MESSAGE_EXTRA_INFO_CODE_FS), 16);

                    switch((byte)sg)
                    {
                        case (byte)SystemInfoCode.SYSTEM_REBOOT:
                        
                            // Worked example: extra byte 03 is not a declared reboot code, so
                            // m_iBadExtraInfoCode becomes 3 and the reboot code becomes UNKNOWN.
                            m_ExtraInfoRebootCode = (ExtraInfoRebootCode)m_iExtraInfoCode;
                        
                            if (!Enum.IsDefined(typeof(ExtraInfoRebootCode), m_ExtraInfoRebootCode))
                            {
                                m_iBadExtraInfoCode = (byte)m_ExtraInfoRebootCode;
                                m_ExtraInfoRebootCode = ExtraInfoRebootCode.UNKNOWN;
                            }
                        
                            break;


                        case (byte)SystemInfoCode.LOG_CLEARED:

                            // The same check follows for the log ID: extra byte 05 gives
                            // m_iBadExtraInfoCode 5 and an UNKNOWN log ID.
                            m_ExtraInfoClearLogID = (ExtraInfoClearLogID)m_iExtraInfoCode;
                        
                            if (!Enum.IsDefined(typeof(ExtraInfoClearLogID), m_ExtraInfoClearLogID))
                            {
                                m_iBadExtraInfoCode = (byte)m_ExtraInfoClearLogID;
                                m_ExtraInfoClearLogID = ExtraInfoClearLogID.UNKNOWN;
                            }

                            break;

                        default:
                        
                            break;
                    }                    
                                        
                    l_bDecoded = true;                    
                }
            }
            catch (Exception eX1)
            {
                l_bDecoded = false;                
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX1.Message), String.Format("SystemInfoLogMessageRev14::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bDecoded;
        }

        /// <summary>
        /// base.SetDefaults resolves to SystemInfoLogMessageRev10's SetDefaults; this class's own
        /// then clears the extra info fields.
        /// </summary>
        public override void ResetLogMessage()
        {
            base.SetDefaults();
            SetDefaults();
        }

        /// <summary>
        /// Both extra enums start as UNKNOWN, so the build methods take the unknown branch rather
        /// than index an array with an unset value.
        /// </summary>
        protected void SetDefaults()
        {
            m_ExtraInfoRebootCode = ExtraInfoRebootCode.UNKNOWN;
            m_ExtraInfoClearLogID = ExtraInfoClearLogID.UNKNOWN;
            m_iExtraInfoCode = 0;
            m_iBadExtraInfoCode = 0;
        }
    }
}
