using System;
using System.Text;

namespace RenviLio
{
    internal abstract partial class LogMessageRev10
    {
        /// <summary>
        /// Each instance holds its own decoded record.
        /// </summary>
        protected LogMessageType m_MessageType;
        protected byte m_iRTCYear;
        protected byte m_iRTCMonth;
        protected byte m_iRTCDay;
        protected byte m_iRTCHour;
        protected byte m_iRTCMinute;
        protected byte m_iRTCSecond;

        protected LogMessageType15 m_MessageType15;
        private LogTimeValid m_TimeValid;

        /// <summary>
        /// Indexed directly by the LogMessageType value, so the order must match the enum numbering
        /// from 0x00 to 0x04.
        /// </summary>
        static private string[] LogMessageTypesStrs = {"Ascii text",
                                                        "Error code",
                                                        "System info code",
                                                        "Apparel entered field",
                                                        "Apparel exited field"};


        // Defects Verion 1.5
        static private string[] LogMessageTypesStrs15 = {"Ascii text",
                                                          "Error code",
                                                          "System info code",
                                                          "Apparel entered field",
                                                          "Apparel exited field",
                                                          "Scanning stopped with apparel in field"};


        /// <summary>
        /// Index 0 is TIME_NOT_VALID and index 1 is TIME_VALID, matching the LogTimeValid values.
        /// </summary>
        static private string[] LogTimeValidStrs =  {"Time invalid",
                                                     "Time valid"};

        static private string UnknownMsgTypeStr = "Unknown message type";
        static private string UnknownTimeValidStr = "Unknown if time valid";

        /// <summary>
        /// Decodes the log message type only, and nothing else based on the message passsed to this function. The message type 
        /// identifier is expected to be the first two bytes of the message.
        /// </summary>
        /// <param name="l_LogMessage">log message string</param>
        /// <returns>the corresponding log message type.</returns>
        static public LogMessageType DecodeMessageType(String l_LogMessage)
        {
            LogMessageType returnLogMessageType;

            Exception formatException = null;

            try
            {
                // The type is two hex characters, so "03" gives APPAREL_ENTERED_FIELD_MESSAGE. A
                // string shorter than 2 or with non-hex text throws and yields UNKNOWN.
                returnLogMessageType = (LogMessageType)Convert.ToByte(l_LogMessage.Substring((int)LogFieldOffsets.LOG_MESSAGE_TYPE_OS, (int)LogFieldSizes.LOG_MESSAGE_TYPE_FS), 16);

                // A value that parses but has no enum member, such as "7A", maps to UNKNOWN so it
                // never indexes past the end of the type string table.
                if (!Enum.IsDefined(typeof(LogMessageType), returnLogMessageType))
                {
                    returnLogMessageType = LogMessageType.UNKNOWN;
                }                    
            }

            catch (Exception exception)
            {
                formatException = exception;
                returnLogMessageType = LogMessageType.UNKNOWN;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::DecodeMessageType()"), FrmMessageWindow.messageType.EXCEPTION);                
            }

            return returnLogMessageType;
        }

        /// <summary>
        /// Decodes the messag type identification and the time within the log message.
        /// Sets the private members holding this information accordingly.
        /// </summary>
        /// <param name="l_sLogMessge">logmessage to process</param>
        /// <returns>true if successful</returns>
        public bool DecodeLogMessageTypeTime10(String l_sLogMessge)
        {
            bool bReturnValue = false;
            Exception formatException = null;
            
            bReturnValue = false;

            try
            {
                // On any exception partway through, fields decoded before the failure keep their
                // new values while later fields keep the previous message's values.
                m_MessageType = (LogMessageType)Convert.ToByte(
                    l_sLogMessge.Substring((int)LogFieldOffsets.LOG_MESSAGE_TYPE_OS, 
                    (int)LogFieldSizes.LOG_MESSAGE_TYPE_FS), 
                    16);

                if (!Enum.IsDefined(typeof(LogMessageType), m_MessageType))
                {
                    m_MessageType = LogMessageType.UNKNOWN;
                }

                //
                // RTCC - year, month, day, hour, minute and second
                //
                m_TimeValid = (LogTimeValid)(((Convert.ToByte(
                    l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_MONTH_OS, 
                    (int)LogTimeFieldSizes.LOG_TIME_MONTH_FS), 
                    16) & (byte)LogTimeMonthBitMask.TIME_VALID_MASK) >> 7));
                    
                // A one-bit result is always 0 or 1, so this fallback to UNKNOWN cannot trigger
                // with the current masks.
                if (!Enum.IsDefined(typeof(LogTimeValid), m_TimeValid))
                {
                        
                    m_TimeValid = LogTimeValid.UNKNOWN;
                }

                // Each time field is two hex characters taken from offsets 2 to 12, so a full
                // header needs at least 14 characters.
                m_iRTCYear = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_YEAR_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_YEAR_FS), 
                                            16);

                // The validity bit is masked off so the month comes out as a plain 1 to 12 value.
                m_iRTCMonth = (byte)(Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_MONTH_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_MONTH_FS), 
                                            16) & (byte)LogTimeMonthBitMask.TIME_MONTH_MASK);

                m_iRTCDay = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_DAY_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_DAY_FS), 
                                            16);
                m_iRTCHour = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_HOUR_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_HOUR_FS), 
                                            16);
                m_iRTCMinute = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_MINUTE_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_MINUTE_FS), 
                                            16);
                m_iRTCSecond = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_SECOND_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_SECOND_FS), 
                                            16);

                bReturnValue = true;
            }

            catch (Exception exception)
            {
                formatException = exception;
                bReturnValue = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::DecodeLogMessageTypeTime10()"), FrmMessageWindow.messageType.EXCEPTION);                
            }
            
            return bReturnValue;
        }

        /// <summary>
        /// Decodes the log message type only, and nothing else based on the message passsed to this function. The message type
        /// identifier is expected to be the first two bytes of the message.
        /// </summary>
        /// <param name="l_LogMessage">log message string</param>
        /// <returns>the corresponding log message type.</returns>
        static public LogMessageType15 DecodeMessageType15(String l_LogMessage)
        {
            LogMessageType15 returnLogMessageType;

            Exception formatException = null;

            try
            {
                returnLogMessageType = (LogMessageType15)Convert.ToByte(l_LogMessage.Substring((int)LogFieldOffsets.LOG_MESSAGE_TYPE_OS, (int)LogFieldSizes.LOG_MESSAGE_TYPE_FS), 16);

                if (!Enum.IsDefined(typeof(LogMessageType15), returnLogMessageType))
                {
                    returnLogMessageType = LogMessageType15.UNKNOWN;
                }
            }

            catch (Exception exception)
            {
                formatException = exception;
                returnLogMessageType = LogMessageType15.UNKNOWN;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::DecodeMessageType15()"), FrmMessageWindow.messageType.EXCEPTION);                
            }

            return returnLogMessageType;
        }

        /// <summary>
        /// Decodes the message type identification and the time within the log message. (Version 1.5)
        /// Sets the private members holding this information accordingly.
        /// </summary>
        /// <param name="l_sLogMessge">logmessage to process</param>
        /// <returns>true if successful</returns>
        public bool DecodeLogMessageTypeTime15(String l_sLogMessge)
        {
            bool bReturnValue = false;
            Exception formatException = null;
            
            bReturnValue = false;

            try
            {
                // Same layout as the revision 1.0 decode; only the type enum differs, which allows
                // 0x05.
                m_MessageType15 = (LogMessageType15)Convert.ToByte(l_sLogMessge.Substring((int)LogFieldOffsets.LOG_MESSAGE_TYPE_OS,
                    (int)LogFieldSizes.LOG_MESSAGE_TYPE_FS), 16);

                if (!Enum.IsDefined(typeof(LogMessageType15), m_MessageType15))
                {
                    m_MessageType15 = LogMessageType15.UNKNOWN;
                }

                //
                // RTCC - year, month, day, hour, minute and second
                //
                m_TimeValid = (LogTimeValid)(((Convert.ToByte(
                    l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_MONTH_OS, 
                    (int)LogTimeFieldSizes.LOG_TIME_MONTH_FS), 
                    16) & (byte)LogTimeMonthBitMask.TIME_VALID_MASK) >> 7));
                    
                if (!Enum.IsDefined(typeof(LogTimeValid), m_TimeValid))
                {
                        
                    m_TimeValid = LogTimeValid.UNKNOWN;
                }

                m_iRTCYear = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_YEAR_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_YEAR_FS), 
                                            16);

                m_iRTCMonth = (byte)(Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_MONTH_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_MONTH_FS), 
                                            16) & (byte)LogTimeMonthBitMask.TIME_MONTH_MASK);

                m_iRTCDay = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_DAY_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_DAY_FS), 
                                            16);
                m_iRTCHour = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_HOUR_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_HOUR_FS), 
                                            16);
                m_iRTCMinute = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_MINUTE_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_MINUTE_FS), 
                                            16);
                m_iRTCSecond = Convert.ToByte(l_sLogMessge.Substring((int)LogTimeFieldOffsets.LOG_TIME_SECOND_OS, 
                                            (int)LogTimeFieldSizes.LOG_TIME_SECOND_FS), 
                                            16);

                bReturnValue = true;
            }

            catch (Exception exception)
            {
                formatException = exception;
                bReturnValue = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::DecodeLogMessageTypeTime15()"), FrmMessageWindow.messageType.EXCEPTION);                
            }
            
            return bReturnValue;
        }

        /// <summary>
        /// generic routine to create the entire csv log message statements from this log message record.
        /// </summary>
        /// <returns>a string with the csv message</returns>
        public string BuildCSVMsg10()
        {
            String sReturnValue = null;
            Exception formatException = null;

            try
            {
                // The year is stored as an offset from 1900, so a year byte of 0x7A (122) prints
                // as 2022. Output is day/month/year followed by a trailing comma for the next
                // column.
                sReturnValue += String.Format("{0:D2}/{1:D2}/{2:D} {3:D2}:{4:D2}:{5:D2},",
                m_iRTCDay, m_iRTCMonth, m_iRTCYear + 1900, m_iRTCHour, m_iRTCMinute, m_iRTCSecond);

                if (m_TimeValid == LogTimeValid.UNKNOWN)
                {
                    sReturnValue += String.Format("{0},", UnknownTimeValidStr);
                }

                else
                {
                    // Reached only for TIME_NOT_VALID or TIME_VALID, which are indexes 0 and 1 of
                    // the table.
                    sReturnValue += String.Format("{0},", LogTimeValidStrs[(byte)m_TimeValid]);
                }

                if (m_MessageType == LogMessageType.UNKNOWN)
                {
                    sReturnValue += String.Format("{0},", UnknownMsgTypeStr);
                }

                else
                {
                    // Any defined non-UNKNOWN type lies within 0 to 4, so the index stays inside
                    // LogMessageTypesStrs.
                    sReturnValue += String.Format("{0},", LogMessageTypesStrs[(byte)m_MessageType]);
                }
                
            }

            catch (Exception exception)
            {
                formatException = exception;
                // On failure the partly built row is replaced by one error column, so the row
                // keeps a comma-terminated shape.
                sReturnValue = String.Format("Error - Time data decode,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::BuildCSVMsg10()"), FrmMessageWindow.messageType.EXCEPTION);                
            }
            
            return sReturnValue;
        }

        /// <summary>
        /// generic routine to provide a human intelligent date/time
        /// </summary>
        /// <returns>human intelligent date/time string</returns>
        public string BuildReadableMsg10()
        {
            String sReturnValue = null;

            Exception formatException = null;

            try
            {
                // The readable form ends in a space rather than a comma so the caller can append
                // message text.
                sReturnValue += String.Format("{0:D2}/{1:D2}/{2:D} {3:D2}:{4:D2}:{5:D2} ",
                m_iRTCDay, m_iRTCMonth, m_iRTCYear + 1900, m_iRTCHour, m_iRTCMinute, m_iRTCSecond);
                
                if (m_TimeValid == LogTimeValid.UNKNOWN)
                {
                    sReturnValue += String.Format("({0}) ", UnknownTimeValidStr);
                }

                else if (m_TimeValid == (LogTimeValid.TIME_NOT_VALID))
                {
                    sReturnValue += String.Format("({0}) ", LogTimeValidStrs[(byte)m_TimeValid]);
                }
            }

            catch (Exception exception)
            {
                formatException = exception;
                sReturnValue = String.Format("Error - Time data decode ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::BuildReadableMsg10()"), FrmMessageWindow.messageType.EXCEPTION);                
            }
            
            return sReturnValue;
        }

        /// <summary>
        /// generic routine to create the entire csv log message statements from this log message record. (Version 1.5)
        /// </summary>
        /// <returns>a string with the csv message</returns>
        public string BuildCSVMsg15()
        {
            String sReturnValue = null;
            Exception formatException = null;

            try
            {
                sReturnValue += String.Format("{0:D2}/{1:D2}/{2:D} {3:D2}:{4:D2}:{5:D2},",
                m_iRTCDay, m_iRTCMonth, m_iRTCYear + 1900, m_iRTCHour, m_iRTCMinute, m_iRTCSecond);

                if (m_TimeValid == LogTimeValid.UNKNOWN)
                {
                    sReturnValue += String.Format("{0},", UnknownTimeValidStr);
                }

                else
                {
                    sReturnValue += String.Format("{0},", LogTimeValidStrs[(byte)m_TimeValid]);
                }

                if (m_MessageType15 == LogMessageType15.UNKNOWN)
                {
                    sReturnValue += String.Format("{0},", UnknownMsgTypeStr);
                }

                else
                {
                    // Uses the 1.5 table, whose sixth entry covers type 0x05, which the 1.0 table
                    // lacks.
                    sReturnValue += String.Format("{0},", LogMessageTypesStrs15[(byte)m_MessageType15]);
                }

            }

            catch (Exception exception)
            {
                formatException = exception;
                sReturnValue = String.Format("Error - Time data decode,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", formatException.Message), String.Format("LogMessageRev10::BuildCSVMsg15()"), FrmMessageWindow.messageType.EXCEPTION);                
            }

            return sReturnValue;
        }


        /// <summary>
        /// constructor - call that corresponds with no initial values.
        /// </summary>
        public LogMessageRev10()
        {
            SetDefaults();
        }

        /// <summary>
        /// generic routine to create the entire csv log message statements from this log message record.
        /// </summary>
        /// <returns>a string with the csv message</returns>
        virtual public String BuildCSVMsg()
        {
            String sReturnValue = null;
                            
            /* This method should be overridden in the derived classes */
            sReturnValue = BuildCSVMsg10();

            return sReturnValue;
        }

        /// <summary>
        /// generic routine to provide a human intelligent date/time
        /// </summary>
        /// <returns>human intelligent date/time string</returns>
        virtual public String BuildReadableMsg()
        {
            String sReturnValue = null;
                            
            /* This method should be overridden in the derived classes */
            sReturnValue = BuildReadableMsg10();

            return sReturnValue;
        }

        /// <summary>
        /// Decodes the each of the parts of the log message from its string format to the member
        /// variables by complete reads of the message
        /// </summary>
        /// <param name="l_sLogMessage">String log messgae to decode</param>
        /// <returns>true if successful</returns>
        virtual public bool DecodeLogMessage(String l_sLogMessage)
        {
            bool bReturnValue = false;

            /* This method should be overridden in the derived classes */
            bReturnValue = DecodeLogMessageTypeTime10(l_sLogMessage);

            return bReturnValue;
        }

        /// <summary>
        /// generic routine to reset the log message state to the defaults.
        /// </summary>
        virtual public void ResetLogMessage()
        {
            /* This method should be overridden in the derived classes */
            
            SetDefaults();
        }

        /// <summary>
        /// generic routine to reset the log message state to the defaults.
        /// </summary>
        protected void SetDefaults()
        {
            // The UNKNOWN defaults make the CSV builders print the unknown strings instead of
            // indexing the tables before any decode.
            m_MessageType = LogMessageType.UNKNOWN;
            m_TimeValid = LogTimeValid.UNKNOWN;
            m_iRTCYear = 0;
            m_iRTCMonth = 0;
            m_iRTCDay = 0;
            m_iRTCHour = 0;
            m_iRTCMinute = 0;
            m_iRTCSecond = 0;
            m_MessageType15 = LogMessageType15.UNKNOWN;
        }

        /// <summary>
        /// Offsets count hex characters, not bytes: the type sits at 0 to 1, the 12-character time
        /// at 2 to 13, and data begins at 14.
        /// </summary>
        public enum LogFieldOffsets : byte
        {
            LOG_MESSAGE_TIME_OS = 2,
            LOG_MESSAGE_TYPE_OS = 0,

            LOG_MESSAGE_DATA_OS = 14
        };

        public enum LogFieldSizes : byte
        {
            LOG_MESSAGE_TIME_FS = 12,
                                        
            LOG_MESSAGE_TYPE_FS = 2
        };


        /// <summary>
        /// Nested class that defines enummerated values for the various message type fields of the log message.
        /// </summary>
        public enum LogMessageType : byte
        {
            TEXT_MESSAGE = 0x00,
            ERROR_MESSAGE = 0x01,
            INFO_CODE_MESSAGE = 0x02,
            APPAREL_ENTERED_FIELD_MESSAGE = 0x03,
            APPAREL_EXITED_FIELD_MESSAGE = 0x04,

            UNKNOWN = 0xFF
        };

        /// <summary>
        /// Nested class that defines enummerated values for the various message type fields of the log message. (Version 1.5)
        /// </summary>
        public enum LogMessageType15 : byte
        {
            TEXT_MESSAGE = 0x00,
            ERROR_MESSAGE = 0x01,
            INFO_CODE_MESSAGE = 0x02,
            APPAREL_ENTERED_FIELD_MESSAGE = 0x03,
            APPAREL_EXITED_FIELD_MESSAGE = 0x04,
            SCAN_STOP_APPAREL_IN_FIELD_MESSAGE = 0x05,

            UNKNOWN = 0xFF
        };

        /// <summary>
        /// The decoder's names for the LogMessageType15 values.
        /// </summary>
        public enum LogMsgType : byte
        {
            TEXT = LogMessageType15.TEXT_MESSAGE,
            ERR = LogMessageType15.ERROR_MESSAGE,
            INFO = LogMessageType15.INFO_CODE_MESSAGE,
            ENTERED_AIF = LogMessageType15.APPAREL_ENTERED_FIELD_MESSAGE,
            EXITED_AIF = LogMessageType15.APPAREL_EXITED_FIELD_MESSAGE,
            SCAN_STOP_W_AIF = LogMessageType15.SCAN_STOP_APPAREL_IN_FIELD_MESSAGE,
            UNKNOWN = LogMessageType15.UNKNOWN
        };

        enum LogTimeFieldOffsets : byte
        {
            LOG_TIME_YEAR_OS = 2,
            LOG_TIME_MONTH_OS = 4,
            LOG_TIME_DAY_OS = 6,
            LOG_TIME_HOUR_OS = 8,
            LOG_TIME_MINUTE_OS = 10,
            LOG_TIME_SECOND_OS = 12
        };

        enum LogTimeFieldSizes : byte
        {
            LOG_TIME_YEAR_FS = 2,
            LOG_TIME_MONTH_FS = 2,
            LOG_TIME_DAY_FS = 2,
            LOG_TIME_HOUR_FS = 2,
            LOG_TIME_MINUTE_FS = 2,
            LOG_TIME_SECOND_FS = 2
        };

        enum LogTimeMonthBitMask : byte
        {
            TIME_MONTH_MASK = 0x7F,
            TIME_VALID_MASK = 0x80
        };

        enum LogTimeValid : byte
        {
            TIME_NOT_VALID = 0x00,
            TIME_VALID = 0x01,
            /// <summary>
            /// 0xFF lies outside the one-bit range, so it cannot be confused with a decoded flag.
            /// </summary>
            UNKNOWN = 0xFF // flag this invalid if it isn't defined
        };
    }
}
