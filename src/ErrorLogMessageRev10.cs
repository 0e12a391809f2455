/*
 * Decodes a log message string into a subsystem code and a subsystem-specific error code, and
 * renders them as CSV fields or as readable text. DecodeLogMessage first lets LogMessageRev10
 * decode its own part, then reads two-character hexadecimal fields at offsets 14 and 16. Each
 * value is checked against its enum, and the raw byte is kept when the value is not defined.
 * BuildCSVMsg and BuildReadableMsg add to the base output by switching on the subsystem and
 * looking up text in static tables indexed by enum value; the static constructor builds those
 * tables once. SetDefaults, called by the constructor and by ResetLogMessage, marks every code
 * UNKNOWN, so an instance that was never decoded renders through the unknown-subsystem branch.
 */
using System;
using System.Runtime.InteropServices;


namespace RenviLio
{
    /// <summary>
    /// Holds one decoded subsystem plus one error field per subsystem. When building output, only
    /// the error field that matches m_SubSystemCode is read. Other per-subsystem fields may still
    /// hold values from an earlier decode, and they have no effect on what is printed.
    /// </summary>
    class ErrorLogMessageRev10 : LogMessageRev10
    {
        /// <summary>
        /// Values 0 to 8 arrive as the byte at offset 14 and also serve as indexes into
        /// SubSystemCodeStrs, whose nine entries follow the same order. DecodeLogMessage maps
        /// values 1 to 8 onto switch cases 0 to 7 by subtracting one.
        /// </summary>
        protected enum SubSystemCode : byte
        {
            /// <summary>
            /// 255 has no entry in SubSystemCodeStrs. It marks an instance that was not decoded, or
            /// a subsystem byte that matched no other value, and both build methods send it to
            /// their default branch.
            /// </summary>
            UNKNOWN                     = 255,
            RF_MODULE_INTERNAL_SYSTEM   = 8,
            RS485_MESSAGE               = 7,
            LOGGING_SYSTEM              = 6,
            TEMPERATURE_STATE_MACHINE   = 5,
            RF_MODULE_STATE_MACHINE     = 4,
            RFID_READER_STATE_MACHINE   = 3,
            PARAMETER_STATE_MACHINE     = 2,
            SYSTEM_STATE_MACHINE        = 1,
            NO_SUB_SYSTEM               = 0,
        }

        /// <summary>
        /// Each error enum pairs with a string table whose index equals the enum value; here 0 to 4
        /// map to five strings. UNKNOWN (255) is never used as an index, because both build methods
        /// test for it first. A new value needs its text at the same position in the table;
        /// otherwise the lookup throws and the build method's catch block takes over.
        /// </summary>
        protected enum SystemStateMachineErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            UNKNOWN_RFID_MODULE = 4,
            PARAMETER_ERROR = 3,
            STATE_ERROR = 2,
            GENERAL_ERROR = 1,
        }

        /// <summary>
        /// Values 0 to 8 index the nine entries of ParameterStateMachineErrorCodeStrs; for example,
        /// 6 gives "Invalid parameter number" and 8 gives "Data error (type or range error)".
        /// </summary>
        protected enum ParameterStateMachineErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            DATA_ERROR = 8,
            ACCESS_RIGHT_ERROR = 7,
            INVALID_PARAMETER_NUMBER = 6,
            NVM_DATA_ERROROR = 5,
            NVM_ACCESS_ERROR = 4,
            PARAMETER_ERROR = 3,
            STATE_ERROR = 2,
            GENERAL_ERROR = 1,
        }

        /// <summary>
        /// Values 0 to 9 index the ten entries of RFIDReaderStateMachineErrorCodeStrs. A raw code
        /// such as 0x0C (12) is not defined, so decoding stores 12 in m_iBadErrorCode and sets this
        /// field to UNKNOWN.
        /// </summary>
        protected enum RFIDReaderStateMachineErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            OPERATION_UNSUCCESSFUL = 9,
            RFID_READER_COMMAND_ERROR = 8,
            RFID_READER_ERROR = 7,
            RECEIVER_MESSAGE_ERROR = 6,
            RECEIVER_TIMEOUT_ERROR = 5,
            TRANSMITTER_BUSY_ERROR = 4,
            PARAMETER_ERROR = 3,
            STATE_ERROR = 2,
            GENERAL_ERROR = 1,
        }

        /// <summary>
        /// Values 0 to 6 index the seven entries of RFModuleStateMachineErrorCodeStrs; 5 reads "RF
        /// module WDT timeout error".
        /// </summary>
        protected enum RFModuleStateMachineErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            RF_MODULE_ERROR = 6,
            RF_MODULE_WDT_TIMEOUT = 5,
            RF_MODULE_STOPPED = 4,
            PARAMETER_ERROR = 3,
            STATE_ERROR = 2,
            GENERAL_ERROR = 1,
       }

        /// <summary>
        /// Values 0 to 5 index the six entries of TemperatureStateMachineErrorCodeStrs; 5 reads
        /// "Temperature out of range error".
        /// </summary>
        protected enum TemperatureStateMachineErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            TEMPERATURE_RANGE_ERROR = 5,
            THERMISTOR_ERROR = 4,
            PARAMETER_ERROR = 3,
            STATE_ERROR = 2,
            GENERAL_ERROR = 1,
        }

        /// <summary>
        /// Only 0 and 1 are defined, matching the two entries of LoggingSystemErrorCodeStrs. Any
        /// other byte under subsystem 6 decodes to UNKNOWN.
        /// </summary>
        protected enum LoggingSystemErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            GENERAL_ERROR = 1,
        }

        /// <summary>
        /// Values 0 to 3 index the four entries of RS485MessageErrorCodeStrs, so 0x02 reads
        /// "Invalid message error".
        /// </summary>
        protected enum RS485MessageErrorCode : byte
        {
            UNKNOWN = 255,
            NO_ERROR = 0,
            INVALID_PARAMETER_ERROR = 3,
            INVALID_MESSAGE_ERR = 2,
            GENERAL_ERROR = 1,
        }

        /// <summary>
        /// Unlike the other error enums, these values are sparse, running from 0 up to 81.
        /// RFModuleInternalSystemErrorCodeStrs therefore has 82 entries, with filler text in the
        /// gaps. For this subsystem both build methods append the numeric value after the text,
        /// which tells apart entries that share the filler text, such as the values 24 to 30
        /// defined here.
        /// </summary>
        protected enum RFModuleInternalSystemErrorCode : byte
        {
            UNKNOWN = 255,
            RF_MODULE_UNKNOWN_OPERATING_MODE_MESSAGE_RECEIVED = 81,
            RF_MODULE_UNKNOWN_OPERATING_MODE_MESSAGE_ERROR_CLEARED = 80,
            RF_MODULE_UNKNOWN_HEARTBEAT_MESSAGE_RECEIVED = 73,
            RF_MODULE_UNKNOWN_HEARTBEAT_MESSAGE_ERROR_CLEARED = 72,
            RF_MODULE_RFID_READER_SOFTWARE_RESET_REPLY_TIMEOUT = 68,
            RF_MODULE_RFID_READER_SOFTWARE_RESET_PERFORMED = 67,
            RF_MODULE_RFID_READER_HARDWARE_RESET_REPLY_TIMEOUT = 66,
            RF_MODULE_RFID_READER_HARDWARE_RESET_PERFORMED = 65,
            RF_MODULE_RFID_READER_RESET_ERROR_CLEARED = 64,
            RF_MODULE_RFID_READER_TEMPERATURE_RANGE_INVALID_ERROR = 57,
            RF_MODULE_RFID_READER_TEMPERATURE_RANGE_ERROR_CLEARED = 56,
            RF_MODULE_RFID_READER_SELECT_RESPONSE_NAK_REPLY = 50,
            RF_MODULE_RFID_READER_SELECT_RESPONSE_REPLY_TIMEOUT = 49,
            RF_MODULE_RFID_READER_SELECT_RESPONSE_ERROR_CLEARED = 48,
            RF_MODULE_RFID_READER_SET_POWER_LEVEL_REPLY_TIMEOUT = 41,
            RF_MODULE_RFID_READER_SET_POWER_LEVEL_ERROR_CLEARED = 40,
            RF_MODULE_RFID_READER_THRESHOLD_EXPIRY_ERROR_SET = 33,
            RF_MODULE_RFID_READER_THRESHOLD_EXPIRY_ERROR_CLEARED = 32,
            RF_MODULE_SET_PARAMETER_RECEIVE_BUFFER_OVERFLOW_ERROR = 19,
            RF_MODULE_SET_PARAMETER_REPLY_TIMEOUT_ERROR = 18,
            RF_MODULE_SET_PARAMETER_CURRENT_FREQUENCY_ERROR = 17,
            RF_MODULE_SET_PARAMETER_STOP_FREQUENCY_ERROR = 16,
            RF_MODULE_SET_PARAMETER_START_FREQUENCY_ERROR = 15,
            RF_MODULE_SET_PARAMETER_MODULATION_DEPTH_ERROR = 14,
            RF_MODULE_SET_PARAMETER_UNKNOWN_READER_PRODUCT_CODE_ERROR = 13,
            RF_MODULE_SET_PARAMETER_INVALID_FIRMWARE_VERSION_STR_ERROR = 12,
            RF_MODULE_SET_PARAMETER_READER_NOT_READY_ERROR = 11,
            RF_MODULE_SET_PARAMETER_INITIALIZE_SNAP_PARAMETER_ERROR = 10,
            RF_MODULE_SET_PARAMETER_STARTUP_STATE_ERROR = 9,
            RF_MODULE_SET_PARAMETER_SCAN_HOLDOFF_ERROR = 8,
            RF_MODULE_SET_PARAMETER_MULTIPLEXER_LINES_ERROR = 7,
            RF_MODULE_SET_PARAMETER_DIAGNOSTIC_POWER_LEVEL_ERROR = 6,
            RF_MODULE_SET_PARAMETER_APPAREL_POWER_LEVEL_ERROR = 5,
            RF_MODULE_SET_PARAMETER_DIAGNOSTIC_THRESHOLD_ERROR = 4,
            RF_MODULE_SET_PARAMETER_REVERSE_INPUT_ERROR = 3,
            RF_MODULE_SET_PARAMETER_PAIRED_MAC_ADDRESS_ERROR = 2,
            RF_MODULE_SET_PARAMETER_RF_CHANNEL_ERROR = 1,
            RF_MODULE_SET_PARAMETER_ERROR_CLEARED =  0,
            MUL_UNRESOLVED_SELECT = 24,
            MUL_UNRESOLVED_DESELECT = 25,
            MUL_UNEXPECTED_SELECT = 26,
            MUL_UNEXPECTED_DESELECT = 27,
            MUL_MCU_COMM_FAIL = 28,
            MUL_I2C_COMM_FAIL = 29,
            MUL_BAD_ADDRESS = 30,
        }

        /// <summary>
        /// Character positions in the message string. The subsystem field occupies characters 14
        /// and 15, and the error code occupies characters 16 and 17.
        /// </summary>
        protected enum ErrorMessageFieldOffsets : byte
        {
            ERROR_MESSAGE_CODE_OS = 16,
            ERROR_MESSAGE_SUB_SYSTEM_OS = 14,
        }

        /// <summary>
        /// Each field is two characters, one byte written as two hexadecimal digits, which is why
        /// DecodeLogMessage parses with base 16; for example, "2F" yields 47. A message must
        /// therefore be at least 18 characters long to read the error code.
        /// </summary>
        protected enum ErrorMessageFieldSizes : byte
        {
            ERROR_MESSAGE_CODE_FS = 2,
            ERROR_MESSAGE_SUB_SYSTEM_FS = 2,
        }

        /// <summary>
        /// Lookup tables shared by all instances and filled once by the static constructor. Each
        /// table is indexed by the byte value of its matching enum, so a table's order and length
        /// must follow that enum.
        /// </summary>
        protected static string[] SubSystemCodeStrs;
        protected static string[] SystemStateMachineErrorCodeStrs;
        protected static string[] ParameterStateMachineErrorCodeStrs;
        protected static string[] RFIDReaderStateMachineErrorCodeStrs;
        protected static string[] RFModuleStateMachineErrorCodeStrs;
        protected static string[] TemperatureStateMachineErrorCodeStrs;
        protected static string[] LoggingSystemErrorCodeStrs;
        protected static string[] RS485MessageErrorCodeStrs;
        protected static string[] RFModuleInternalSystemErrorCodeStrs;
        /// <summary>
        /// Fixed texts used without an index. The unknown-subsystem and unknown-error labels are
        /// followed by a raw byte in parentheses, and NoSubSystemCodeStrs supplies the error text
        /// for subsystem 0.
        /// </summary>
        protected static string UnknownSubSystemCodeStrs;
        protected static string UnknownErrorCodeStr;
        protected static string NoSubSystemCodeStrs;


        /// <summary>
        /// The decoded subsystem. It is UNKNOWN when the instance has not been decoded, or when the
        /// byte at offset 14 was not a defined value.
        /// </summary>
        protected ErrorLogMessageRev10.SubSystemCode m_SubSystemCode;
        /// <summary>
        /// Raw subsystem byte and raw error byte, written only when the subsystem byte was not
        /// defined, and printed by the default branch of both build methods. Before any decode,
        /// both hold 0.
        /// </summary>
        protected byte m_iBadSubSystemCode;
        protected byte m_iBadStateMachineErrorCode;

        /// <summary>
        /// One decoded error field per subsystem. DecodeLogMessage writes only the field selected
        /// by m_SubSystemCode and leaves the others as they were.
        /// </summary>
        protected ErrorLogMessageRev10.SystemStateMachineErrorCode m_SystemStateMachineErrorCode;
        protected ErrorLogMessageRev10.ParameterStateMachineErrorCode m_ParameterStateMachineErrorCode;
        protected ErrorLogMessageRev10.RFIDReaderStateMachineErrorCode m_RFIDReaderStateMachineErrorCode;
        protected ErrorLogMessageRev10.RFModuleStateMachineErrorCode m_RFModuleStateMachineErrorCode;
        protected ErrorLogMessageRev10.TemperatureStateMachineErrorCode m_TemperatureStateMachineErrorCode;
        protected ErrorLogMessageRev10.LoggingSystemErrorCode m_LoggingSystemErrorCode;
        protected ErrorLogMessageRev10.RS485MessageErrorCode m_RS485MessageErrorCode;
        protected ErrorLogMessageRev10.RFModuleInternalSystemErrorCode m_RFModuleInternalSystemErrorCode;
        /// <summary>
        /// Raw error byte, kept when it was not a defined value of the current subsystem's enum,
        /// and printed in parentheses after the unknown-error label.
        /// </summary>
        protected byte m_iBadErrorCode;
        
        /// <summary>
        /// Starts with every code set to UNKNOWN. Building output before a decode therefore takes
        /// the unknown-subsystem branch and prints the raw bytes as 0.
        /// </summary>
        public ErrorLogMessageRev10()
        {
            SetDefaults();
        }

        /// <summary>
        /// Appends two comma-terminated fields to the base CSV: subsystem text, then error text.
        /// For subsystem 2 with error 6 the addition is "Parameter state machine,Invalid parameter
        /// number,". For subsystem 1 with the undefined error byte 0x0C it is "System state
        /// machine,Unknown error code (12),".
        /// </summary>
        public override string BuildCSVMsg()
        {
            string l_LogMessageCSV = null;

            // The base fields come first. The switch below only appends to them, except in the
            // catch block, which replaces the whole string.
            l_LogMessageCSV = base.BuildCSVMsg();
            try
            {
                // Every named case indexes SubSystemCodeStrs with the subsystem value, which lies
                // between 0 and 8 in these branches. UNKNOWN never reaches that index, because it
                // goes to the default branch.
                switch (m_SubSystemCode)
                {
                    // Subsystem 0 has no error table of its own, so the error field is the fixed
                    // text, giving "No subsystem,No error,". No error byte was parsed for this
                    // subsystem.
                    case SubSystemCode.NO_SUB_SYSTEM:
                        l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], NoSubSystemCodeStrs);
                        break;
                    case SubSystemCode.SYSTEM_STATE_MACHINE:
                        // Each subsystem branch has the same two paths. UNKNOWN prints the label
                        // with the raw m_iBadErrorCode; a defined value prints its table text.
                        if (m_SystemStateMachineErrorCode == SystemStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], SystemStateMachineErrorCodeStrs[(byte)m_SystemStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.PARAMETER_STATE_MACHINE:
                        if (m_ParameterStateMachineErrorCode == ParameterStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], ParameterStateMachineErrorCodeStrs[(byte)m_ParameterStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.RFID_READER_STATE_MACHINE:
                        if (m_RFIDReaderStateMachineErrorCode == RFIDReaderStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], RFIDReaderStateMachineErrorCodeStrs[(byte)m_RFIDReaderStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.RF_MODULE_STATE_MACHINE:
                        if (m_RFModuleStateMachineErrorCode == RFModuleStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], RFModuleStateMachineErrorCodeStrs[(byte)m_RFModuleStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.TEMPERATURE_STATE_MACHINE:
                        if (m_TemperatureStateMachineErrorCode == TemperatureStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], TemperatureStateMachineErrorCodeStrs[(byte)m_TemperatureStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.LOGGING_SYSTEM:
                        if (m_LoggingSystemErrorCode == LoggingSystemErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], LoggingSystemErrorCodeStrs[(byte)m_LoggingSystemErrorCode]);
                        }
                        break;
                    case SubSystemCode.RS485_MESSAGE:
                        if (m_RS485MessageErrorCode == RS485MessageErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageCSV += String.Format("{0},{1},", SubSystemCodeStrs[(byte)m_SubSystemCode], RS485MessageErrorCodeStrs[(byte)m_RS485MessageErrorCode]);
                        }
                        break;
                    case SubSystemCode.RF_MODULE_INTERNAL_SYSTEM:
                        if (m_RFModuleInternalSystemErrorCode == RFModuleInternalSystemErrorCode.UNKNOWN)
                        {
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            // Only this subsystem also writes the numeric code after the text. For
                            // example, value 65 gives "RF module,RFID reader hardware reset
                            // performed (65),".
                            l_LogMessageCSV += String.Format("{0},{1} ({2}),", SubSystemCodeStrs[(byte)m_SubSystemCode], RFModuleInternalSystemErrorCodeStrs[(byte)m_RFModuleInternalSystemErrorCode], (byte)m_RFModuleInternalSystemErrorCode);
                        }
                        break;
                    // Reached for UNKNOWN, whether it came from an undefined subsystem byte or
                    // from an instance never decoded. This branch prints the two raw bytes kept
                    // during decoding instead of any table text.
                    default:
                        l_LogMessageCSV += String.Format("{0} ({1}), {2} ({3}),", UnknownSubSystemCodeStrs, m_iBadSubSystemCode, UnknownErrorCodeStr, m_iBadStateMachineErrorCode);
                        break;
                }
            }
            catch (Exception l_Exception)
            {
                // A failure inside the switch, such as an index past the end of a table, replaces
                // the whole string, base fields included, with a single marker field. The
                // exception message is passed to FrmMessageWindow.WriteLine together with the
                // method name.
                l_LogMessageCSV = String.Format("Log Error = Error data decode,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_Exception.Message), String.Format("ErrorLogMessageRev10::BuildCSVMsg"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_LogMessageCSV;
        }

        /// <summary>
        /// Uses the same switch as BuildCSVMsg, but appends "- Error Code: subsystem - error " to
        /// the base text. For subsystem 5 with error 4 the addition is "- Error Code: Temperature
        /// control state machine - Thermistor error ".
        /// </summary>
        public override string BuildReadableMsg()
        {
            String l_LogMessageStr = null;

            l_LogMessageStr = base.BuildReadableMsg();
            try
            {
                switch (m_SubSystemCode)
                {
                    case SubSystemCode.NO_SUB_SYSTEM:
                        // Subsystem 0 pairs the "No subsystem" entry with the fixed "No error"
                        // text, because no error code was parsed for it.
                        l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], NoSubSystemCodeStrs);
                        break;
                    case SubSystemCode.SYSTEM_STATE_MACHINE:
                        // An UNKNOWN error code appends the raw byte in parentheses; a defined
                        // code appends its table text. The same pattern repeats for every
                        // subsystem below.
                        if (m_SystemStateMachineErrorCode == SystemStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], SystemStateMachineErrorCodeStrs[(byte)m_SystemStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.PARAMETER_STATE_MACHINE:
                        if (m_ParameterStateMachineErrorCode == ParameterStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], ParameterStateMachineErrorCodeStrs[(byte)m_ParameterStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.RFID_READER_STATE_MACHINE:
                        if (m_RFIDReaderStateMachineErrorCode == RFIDReaderStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], RFIDReaderStateMachineErrorCodeStrs[(byte)m_RFIDReaderStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.RF_MODULE_STATE_MACHINE:
                        if (m_RFModuleStateMachineErrorCode == RFModuleStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], RFModuleStateMachineErrorCodeStrs[(byte)m_RFModuleStateMachineErrorCode]);
                        }
                        break;
                    case SubSystemCode.TEMPERATURE_STATE_MACHINE:
                        if (m_TemperatureStateMachineErrorCode == TemperatureStateMachineErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], TemperatureStateMachineErrorCodeStrs[(byte)m_TemperatureStateMachineErrorCode]);
                        }
                        break;

                    case SubSystemCode.LOGGING_SYSTEM:
                        if (m_LoggingSystemErrorCode == LoggingSystemErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], LoggingSystemErrorCodeStrs[(byte)m_LoggingSystemErrorCode]);
                        }
                        break;

                    case SubSystemCode.RS485_MESSAGE:
                        if (m_RS485MessageErrorCode == RS485MessageErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ", SubSystemCodeStrs[(byte)m_SubSystemCode], RS485MessageErrorCodeStrs[(byte)m_RS485MessageErrorCode]);
                        }
                        break;
                    case SubSystemCode.RF_MODULE_INTERNAL_SYSTEM:
                        if (m_RFModuleInternalSystemErrorCode == RFModuleInternalSystemErrorCode.UNKNOWN)
                        {
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], UnknownErrorCodeStr, m_iBadErrorCode);
                        }
                        else
                        {
                            // As in the CSV form, the numeric code follows the text for this
                            // subsystem only; for example, 32 gives "RFID reader diagnostic
                            // threshold expiry error cleared (32)".
                            l_LogMessageStr += String.Format("- Error Code: {0} - {1} ({2}) ", SubSystemCodeStrs[(byte)m_SubSystemCode], RFModuleInternalSystemErrorCodeStrs[(byte)m_RFModuleInternalSystemErrorCode], (byte)m_RFModuleInternalSystemErrorCode);
                        }
                        break;
                    // The default branch prints the raw bytes. For example, subsystem byte 0x0C
                    // with code 0x03 gives "- Error Code: Unknown sub system (12) - Unknown error
                    // code (3) ".
                    default:
                        l_LogMessageStr += String.Format("- Error Code: {0} ({1}) - {2} ({3}) ", UnknownSubSystemCodeStrs, m_iBadSubSystemCode, UnknownErrorCodeStr, m_iBadStateMachineErrorCode);
                        break;
                }
            }
            catch (Exception l_Exception)
            {
                // Unlike the CSV path, a failure here keeps the base text and appends the marker
                // to it, so the readable line still carries the base fields.
                l_LogMessageStr += String.Format("- Log Error = Error data decode ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_Exception.Message), String.Format("ErrorLogMessageRev10::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_LogMessageStr;
        }

        /// <summary>
        /// Decodes the base part, then the subsystem and error-code fields. It returns true only
        /// when the base decode succeeded and the hex fields it needed parsed without throwing. The
        /// attribute marshals the bool as a single byte for interop callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(String l_LogMessage)
        {
            const bool l_TRUE = true;
            int l_Index;
            bool l_Success;

            l_Success = false;
            try
            {
                // This class's fields are set only after the base decode reports success. A false
                // result from the base leaves them untouched, and the method returns false.
                if (base.DecodeLogMessage(l_LogMessage) == l_TRUE)
                {
                    // Characters 14 and 15 are parsed as hexadecimal. A string shorter than 16
                    // characters makes Substring throw, and non-hex text makes Convert.ToByte
                    // throw; both end in the catch block. The enum cast accepts any byte, so
                    // undefined values must be caught by the check that follows.
                    m_SubSystemCode = (SubSystemCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_SUB_SYSTEM_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_SUB_SYSTEM_FS), 16));

                    // For an undefined subsystem such as 0x0C (12), 12 is kept in
                    // m_iBadSubSystemCode and the error byte is read raw into
                    // m_iBadStateMachineErrorCode, because no per-subsystem enum applies to it.
                    if (Enum.IsDefined(typeof(SubSystemCode), m_SubSystemCode) == false)
                    {
                        m_iBadSubSystemCode = (byte)m_SubSystemCode;
                        m_SubSystemCode = SubSystemCode.UNKNOWN;
                        m_iBadStateMachineErrorCode = (Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                    }

                    // Shifts subsystem values 1 to 8 onto cases 0 to 7. Because l_Index is an int,
                    // subsystem 0 becomes -1 rather than wrapping, and UNKNOWN becomes 254;
                    // neither matches a case, so no error field is parsed for them.
                    l_Index = (byte)m_SubSystemCode;
                    l_Index--;

                    switch (l_Index)
                    {
                        // Every case follows one pattern. It parses characters 16 and 17 as hex
                        // into that subsystem's enum; if the value is not defined, it keeps the
                        // raw byte in m_iBadErrorCode and stores UNKNOWN so the build methods
                        // print the raw number.
                        case 0:
                            m_SystemStateMachineErrorCode = (SystemStateMachineErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(SystemStateMachineErrorCode), m_SystemStateMachineErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_SystemStateMachineErrorCode;
                                m_SystemStateMachineErrorCode = SystemStateMachineErrorCode.UNKNOWN;
                            }
                            break;
                        case 1:
                            m_ParameterStateMachineErrorCode = (ParameterStateMachineErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(ParameterStateMachineErrorCode), m_ParameterStateMachineErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_ParameterStateMachineErrorCode;
                                m_ParameterStateMachineErrorCode = ParameterStateMachineErrorCode.UNKNOWN;
                            }
                            break;
                        case 2:
                            m_RFIDReaderStateMachineErrorCode = (RFIDReaderStateMachineErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(RFIDReaderStateMachineErrorCode), m_RFIDReaderStateMachineErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_RFIDReaderStateMachineErrorCode;
                                m_RFIDReaderStateMachineErrorCode = RFIDReaderStateMachineErrorCode.UNKNOWN;
                            }
                            break;
                        case 3:
                            m_RFModuleStateMachineErrorCode = (RFModuleStateMachineErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(RFModuleStateMachineErrorCode), m_RFModuleStateMachineErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_RFModuleStateMachineErrorCode;
                                m_RFModuleStateMachineErrorCode = RFModuleStateMachineErrorCode.UNKNOWN;
                            }
                            break;
                        case 4:
                            m_TemperatureStateMachineErrorCode = (TemperatureStateMachineErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(TemperatureStateMachineErrorCode), m_TemperatureStateMachineErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_TemperatureStateMachineErrorCode;
                                m_TemperatureStateMachineErrorCode = TemperatureStateMachineErrorCode.UNKNOWN;
                            }
                            break;

                        case 5:
                            m_LoggingSystemErrorCode = (LoggingSystemErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(LoggingSystemErrorCode), m_LoggingSystemErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_LoggingSystemErrorCode;
                                m_LoggingSystemErrorCode = LoggingSystemErrorCode.UNKNOWN;
                            }
                            break;

                        case 6:
                            m_RS485MessageErrorCode = (RS485MessageErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(RS485MessageErrorCode), m_RS485MessageErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_RS485MessageErrorCode;
                                m_RS485MessageErrorCode = RS485MessageErrorCode.UNKNOWN;
                            }
                            break;

                        case 7:
                            // This enum is sparse. For example, 0x40 (64) is defined and decodes
                            // to the reader reset error cleared code, while 0x14 (20) is not
                            // defined, so the field becomes UNKNOWN with 20 kept in
                            // m_iBadErrorCode.
                            m_RFModuleInternalSystemErrorCode = (RFModuleInternalSystemErrorCode)(Convert.ToByte(l_LogMessage.Substring((int)ErrorMessageFieldOffsets.ERROR_MESSAGE_CODE_OS, (int)ErrorMessageFieldSizes.ERROR_MESSAGE_CODE_FS), 16));
                            if (Enum.IsDefined(typeof(RFModuleInternalSystemErrorCode), m_RFModuleInternalSystemErrorCode) == false)
                            {
                                m_iBadErrorCode = (byte)m_RFModuleInternalSystemErrorCode;
                                m_RFModuleInternalSystemErrorCode = RFModuleInternalSystemErrorCode.UNKNOWN;
                            }
                            break;
                    }

                    // Reached only when nothing threw. Success means the fields parsed, whatever
                    // their values, so undefined codes still return true and are shown as unknown.
                    l_Success = true;
                }
            }
            catch (Exception l_Exception)
            {
                // Fields assigned before the throw keep their new values. For example,
                // m_SubSystemCode stays set when only the error-code characters are malformed.
                l_Success = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_Exception.Message), String.Format("ErrorLogMessageRev10::DecodeErrorLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_Success;
        }

        /// <summary>
        /// Clears the base state first, then this class's codes, so the instance can take the next
        /// DecodeLogMessage without carrying over an earlier subsystem.
        /// </summary>
        public override void ResetLogMessage()
        {
            base.ResetLogMessage();
            SetDefaults();
        }

        /// <summary>
        /// Sets every enum field to UNKNOWN and clears m_iBadErrorCode and m_iBadSubSystemCode.
        /// Shared by the constructor and ResetLogMessage.
        /// </summary>
        protected void SetDefaults()
        {
            m_SubSystemCode = SubSystemCode.UNKNOWN;
            m_SystemStateMachineErrorCode = SystemStateMachineErrorCode.UNKNOWN;
            m_ParameterStateMachineErrorCode = ParameterStateMachineErrorCode.UNKNOWN;
            m_RFIDReaderStateMachineErrorCode = RFIDReaderStateMachineErrorCode.UNKNOWN;
            m_RFModuleStateMachineErrorCode = RFModuleStateMachineErrorCode.UNKNOWN;
            m_TemperatureStateMachineErrorCode = TemperatureStateMachineErrorCode.UNKNOWN;
            m_LoggingSystemErrorCode = LoggingSystemErrorCode.UNKNOWN;
            m_RS485MessageErrorCode = RS485MessageErrorCode.UNKNOWN;
            m_RFModuleInternalSystemErrorCode = RFModuleInternalSystemErrorCode.UNKNOWN;
            m_iBadErrorCode = 0;

            m_iBadSubSystemCode = 0;

        }

        /// <summary>
        /// Runs once, before the type is first used, and fills the shared tables. Each array
        /// position must match its enum value; for example, SubSystemCodeStrs[8] is "RF module" for
        /// RF_MODULE_INTERNAL_SYSTEM.
        /// </summary>
        static ErrorLogMessageRev10()
        {
            SubSystemCodeStrs = new String[9] { "No subsystem", "System state machine", "Parameter state machine", 
                                                "RFID reader state machine", "RF module state machine", "Temperature control state machine", 
                                                "Logging system", "RS485 message", "RF module" };

            // The order follows SystemStateMachineErrorCode, so value 4 reads "Unknown RFID reader
            // module error".
            SystemStateMachineErrorCodeStrs = new String[5] { "No error", "General error", "State error", "State machine parameter error", 
                                                              "Unknown RFID reader module error" };

            // Nine entries for values 0 to 8. The NVM texts sit at 4 and 5, as in
            // ParameterStateMachineErrorCode.
            ParameterStateMachineErrorCodeStrs = new String[9] { "No error", "General error", "State error", "State machine parameter error", "NVM access error", 
                                                                 "NVM data error", "Invalid parameter number", "Access rights error", "Data error (type or range error)" };

            // Ten entries for values 0 to 9, ending with "Operation unsuccessful" at 9.
            RFIDReaderStateMachineErrorCodeStrs = new String[10] { "No error", "General error", "State error", "State machine parameter error", "Transmitter busy error",
                                                                   "Receiver timeout error", "Receiver message error", "RFID reader error", "RFID reader command error",
                                                                   "Operation unsuccessful" };

            // Seven entries for values 0 to 6.
            RFModuleStateMachineErrorCodeStrs = new String[7] { "No error", "General error", "State error", "State machine parameter error",
                                                                "RF module stopped error", "RF module WDT timeout error", "RF module error" };

            // Six entries for values 0 to 5.
            TemperatureStateMachineErrorCodeStrs = new String[6] { "No error", "General error", "State error", "State machine parameter error",
                                                                   "Thermistor error", "Temperature out of range error" };

            // Two entries for values 0 and 1.
            LoggingSystemErrorCodeStrs = new String[2] { "No Error", "General error" };

            // Four entries for values 0 to 3.
            RS485MessageErrorCodeStrs = new String[4] { "No Error", "General error", "Invalid message error", "Invalid parameter error" };

            // 82 entries cover values 0 to 81, and the trailing comments give the index range of
            // each row. Gaps hold filler text so that every index up to 81 has an entry; a value
            // above 81 would be undefined and decode to UNKNOWN before any lookup.
            RFModuleInternalSystemErrorCodeStrs = new String[82] { "Set parameter error cleared", "RF channel parameter error", "Paired MAC address parameter error", "Reverse input parameter error", // 0-3
                                                                  "Diagnostic threshold parameter error", "Apparel power level parameter error", "Diagnostic power level parameter error", "Multiplexer lines parameter error", // 4-7
                                                                  "Scan holdoff parameter error", "Startup state parameter error", "Initialize SNAP parameter(s) error", "RFID reader not ready error", // 8-11
                                                                  "RFID reader invalid firmware version string error", "RFID reader unknown product code error", "RFID reader modulation depth error", "RFID reader start frequency error", // 12-15
                                                                  "RFID reader stop frequency error", "RFID reader current frequency error", "Set parameter reply timeout error", "Receive buffer overflow error", // 16-19
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 20-23
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 24-27
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 28-31
                                                                  "RFID reader diagnostic threshold expiry error cleared", "RFID reader diagnostic threshold expiry error set", "Unassigned error code", "Unassigned error code",  // 32-35 
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 36-39
                                                                  "RFID reader set power level error cleared", "RFID reader set power level reply timeout", "Unassigned error code", "Unassigned error code", // 40-43
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 44-47
                                                                  "RFID reader select response error cleared", "RFID reader select response reply timeout", "RFID reader select response nak reply", "Unassigned error code", // 48-51
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 52-55
                                                                  "RFID reader temperature range error cleared", "RFID reader invalid temperature range error", "Unassigned error code", "Unassigned error code", // 56-59
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 60-63
                                                                  "RFID reader reset error cleared", "RFID reader hardware reset performed", "RFID reader hardware reset reply timeout", "RFID reader software reset performed", // 64-67
                                                                  "RFID reader software reset reply timeout", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 68-71
                                                                  "Unknown heartbeat message received error cleared", "Unknown heartbeat message received error", "Unassigned error code", "Unassigned error code", // 72-75 
                                                                  "Unassigned error code", "Unassigned error code", "Unassigned error code", "Unassigned error code", // 76-79
                                                                  "Unknown operating mode message error cleared", "Unknown operating mode message received error"}; // 80, 81

            // These three texts are used without an index: the first two appear beside raw
            // numbers, and the last is the error text for subsystem 0.
            UnknownSubSystemCodeStrs = "Unknown sub system";
            UnknownErrorCodeStr = "Unknown error code";

            NoSubSystemCodeStrs = "No error";
        }
    }
}
