using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;

namespace RenviLio
{
    #region Custom Types...
    //=========================================================================
    // Log Decoder type...
    //
    // -By decoding these log entries here on the PC, this speeds up the
    //    log download process since it removes unnecessary decoding time
    //    that the scanner would have to do while communicating with the PC.
    // -When a log is downloaded from the scanner, the log of hex string
    //    messages is accumulated in this log decoder. Then this log 
    //    decoder will take care of writing out to a log file, a csv
    //    file, and a readable file based on how the download process
    //    was configured. These three output files will all contain
    //    the decoded version of the log of hex string messages.
    //-------------------------------------------------------------------------
    internal class LogMessageDecoder
    {
        // Supported Log Versions...
        private enum SupportedLogVersions : byte
        {
            /// <summary>
            /// The member names must match the "V{major}_{minor}" text built in
            /// SetLogMessageVersion, or Enum.Parse will not find them.
            /// </summary>
            V1_0                = 0,
            V1_1                = 1,
            V1_2                = 2,
            V1_3	            = 3,
            V1_4                = 4,
            V1_5                = 5,
            V1_6                = 6,
            /// <summary>
            /// This member is only assigned after a failure, and no branch of the switch selects
            /// it.
            /// </summary>
            UNSUPPORTED         = 255
        }

        // Log Decoder revision supported by PC GUI...
        private const string           m_sSupportedLogMessageRevStr = "1.6.0";
        /// <summary>
        /// Every accepted log version is compared against this value, and every output header
        /// prints it.
        /// </summary>
        private static System.Version  m_SupportedLogMessageRev;

        // Data structure for log of decoded messages...
        private DataTable               m_LogEntryDataTable;

        // Column name constants for version 1.0...
        private const ushort NumLogVersionArgs_1_0 = 2;
        /// <summary>
        /// Column names are positional. Argument 0 of an entry goes to "Index" and argument 1 goes
        /// to "Record".
        /// </summary>
        private static string[] ColumnNamesVersion1_0 = new string[] 
            { "Index", "Record"};
        /// <summary>
        /// Captions pair with the names by index, so both arrays must stay the same length and
        /// order.
        /// </summary>
        private static string[] ColumnCaptionsVersion1_0 = new string[] 
            { "Log Entry Index", "Log Entry Records"};

        // Last error log decoder encountered...
        private string m_sLastErrorStr;

        // MAC Address obtained in log message...
        private string m_sMacAddr;

        // Reference to log decoder function that will add log entries to
        // the data table for logging...
        [return: MarshalAs(UnmanagedType.U1)]
        private delegate bool AddLogEntryDelegate(string[] l_LogEntryArgs);
        /// <summary>
        /// This is null until SetLogMessageVersion binds a version, and AddLogEntry checks for
        /// that.
        /// </summary>
        private AddLogEntryDelegate m_AddLogEntryDelegate;
        
        // Reference to function that can create a log file from the 
        // log entries...
        [return: MarshalAs(UnmanagedType.U1)]
        private delegate bool CreateOutputFileDelegate(string l_sFilePath);
        /// <summary>
        /// The three writer delegates are bound together with the entry delegate. Each Output
        /// method checks only its own delegate.
        /// </summary>
        private CreateOutputFileDelegate m_CreateLogFileDelegate;
        private CreateOutputFileDelegate m_CreateCSVFileDelegate;
        private CreateOutputFileDelegate m_CreateReadableFileDelegate;

        //*************************************************************************
        //  Properties
        //*************************************************************************
        public  string LastError
        {
            // Reading the property clears the stored text. A second read right after returns an
            // empty string, so read it once per failure.
            get
            {
                string sTemp = null;
                sTemp = m_sLastErrorStr;
                // Clearing here means each error is reported only once.
                m_sLastErrorStr = string.Empty;
                return sTemp;
            }
        }
        public DataTable LogEntryTable
        {
            get
            {
                // This returns the live table, not a copy. Rows the caller adds or removes change
                // what the writers output.
                DataTable TempTable = m_LogEntryDataTable;

                return TempTable;
            }
        }

        //*************************************************************************
        //
        // Description:  Constructor of class.
        //
        //       Params:  N/A
        //      Returns:  N/A
        //
        //  *************************************************************************
        public LogMessageDecoder()
        {
            // Initialize...
            m_sMacAddr = string.Empty;
            // Starting with an empty string means LastError never returns null before the first
            // failure.
            m_sLastErrorStr = string.Empty;
        }

        static LogMessageDecoder()
        {
            // The supported revision is parsed once from the constant. The header's "{2}.{3}"
            // prints its Major.Minor, which is 1.6 whatever version the log itself carries.
            m_SupportedLogMessageRev = new System.Version(m_sSupportedLogMessageRevStr);
        }

        //*************************************************************************
        //
        // Description:  Adds the next log entry to the data table. The log
        //               decoder will use this function to add the log entries
        //               for logging.
        //
        //       Params:  IN: 
        //                       l_LogEntryArgs = Array of strings representing
        //                                        log entry info. This information
        //                                        is specific to a supported version
        //                                        (I.e. - supported log revisions)
        //
        //      Returns:  TRUE if log entry was added successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddLogEntry(string[] l_LogEntryArgs)
        {
            bool bRC = false;

            // Check that this log version has been initialized...
            if (m_AddLogEntryDelegate != null)
            {
                // The version-specific method decides what counts as a valid entry. The 1.x
                // methods require exactly two strings.
                bRC = m_AddLogEntryDelegate(l_LogEntryArgs);
            }
            else
            {
                // Calling this before any version is set returns false with this text and adds no
                // row.
                m_sLastErrorStr = string.Format("Error - Log decoder has not been initialized.");
            }

            return bRC;
        }


        //*************************************************************************
        //
        // Description:  Creates a log file from the decoder log.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateLogFile_1_0(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = null;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The raw log header order is name, time, revision, MAC. The readable writers put
                // the MAC before the revision, because their format text has a different order.
                oHeaderFmtArg = 
                    new Object[] 
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                // If the name or MAC contains a comma, the fields of this header line shift,
                // because the header values are not quoted.
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                // An empty table still produces the header line and nothing else, and the method
                // returns true.
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // If column data is not null...
                        if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                        {
                            // Write out next column data
                            sInfoMsg = (string)oNextDataRow[iRecordIndex];

                            // If the log message contains a ',', we have to decode first 
                            // then add a quote at the front and back...
                            if (sInfoMsg.Contains(","))
                            {
                                sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                            }
                            oFile.Write(sInfoMsg);
                        }

                        // If not last column, add a ',' to end of log message...
                        if (iRecordIndex < iColumnCount - 1)
                        {
                           oFile.Write(",");
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // Any failure in opening, casting or writing ends here. The file keeps what was
                // written before the failure, and the finally block closes it.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                // The exception message goes to the message window, and LastError holds only the
                // generic text.
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                // The writer is null only if the constructor threw, and in that case there is
                // nothing to close.
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            // The result is false only on an exception.
            return bRC;
        }



        
        
        
        
        //*************************************************************************
        //
        // Description:  Creates a log file from the decoder log.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateLogFile_1_4(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = null;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The header has the same field order and format as the 1.0 raw log.
                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                // Each table row becomes one output line, in the order the rows were added.
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // If column data is not null...
                        if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                        {
                            // Write out next column data
                            sInfoMsg = (string)oNextDataRow[iRecordIndex];

                            // If the log message contains a ',', we have to decode first 
                            // then add a quote at the front and back...
                            if (sInfoMsg.Contains(","))
                            {
                                sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                            }
                            oFile.Write(sInfoMsg);
                        }

                        // If not last column, add a ',' to end of log message...
                        if (iRecordIndex < iColumnCount - 1)
                        {
                            oFile.Write(",");
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // This is reported the same way as in the other writers, and the partial file is
                // closed by the finally block.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }
          
        
        
        //*************************************************************************
        //
        // Description:  Creates a log file from the decoder log.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateLogFile_1_5(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = null;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The header again prints the decoder's supported revision, not the log's version.
                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                // If the table has no rows, only the header line is written.
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // If column data is not null...
                        if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                        {
                            // Write out next column data
                            sInfoMsg = (string)oNextDataRow[iRecordIndex];

                            // If the log message contains a ',', we have to decode first 
                            // then add a quote at the front and back...
                            if (sInfoMsg.Contains(","))
                            {
                                sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                            }
                            oFile.Write(sInfoMsg);
                        }

                        // If not last column, add a ',' to end of log message...
                        if (iRecordIndex < iColumnCount - 1)
                        {
                            oFile.Write(",");
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception leaves a partial file and returns false.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }


        
        //*************************************************************************
        //
        // Description:  Creates a CSV file from the log decoder strings.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateCSVFile_1_0(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            TextLogMessageRev10 oTextLogMessage                             = new TextLogMessageRev10();
            ErrorLogMessageRev10 oErrorLogMessage                           = new ErrorLogMessageRev10();
            SystemInfoLogMessageRev10 oInfoLogMessage                       = new SystemInfoLogMessageRev10();
            ApparelEnteredFieldLogMessageRev10 oApparelEnteredFieldMessage  = new ApparelEnteredFieldLogMessageRev10();
            ApparelExitedFieldLogMessageRev10 oApparelExitedFieldMessage    = new ApparelExitedFieldLogMessageRev10();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The CSV header has the same five fields in the same order as the raw log.
                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == "Record")
                        {
                            // The cast throws if the Record cell is DBNull. That ends the whole
                            // file through the catch below, so no more rows are written.
                            switch ((byte)LogMessageRev10.DecodeMessageType((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    // Resetting clears any fields left from an earlier row that
                                    // used this same decoder.
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        // The decoder builds the whole CSV text for this message,
                                        // including any commas and quoting it needs.
                                        oFile.Write(oTextLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        // A failed decode still writes a placeholder so the line
                                        // is not empty. The file result stays true, and only
                                        // LastError records the failure.
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    // This is the same reset, decode and fallback pattern as the
                                    // text case.
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    // Info records go to the SystemInfo decoder for this revision.
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    // Entered-field records are decoded by the Rev10 class here.
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    // Exited-field records are decoded by the Rev10 class here.
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    // The text overwrites any earlier decode error, so LastError
                                    // keeps only the last problem in the file.
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Write out next column data
                                sInfoMsg = (string)oNextDataRow[iRecordIndex];

                                // If the log message contains a ',', we have to decode first 
                                // then add a quote at the front and back...
                                if (sInfoMsg.Contains(","))
                                {
                                    sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                                }
                                oFile.Write(sInfoMsg);
                            }

                            // If not last column, add a ',' to end of log message...
                            if (iRecordIndex < iColumnCount - 1)
                            {
                                oFile.Write(",");
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // Any exception ends the CSV output. Lines already written stay in the file.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }

        

        
        
        
        
        
        //*************************************************************************
        //
        // Description:  Creates a CSV file from the log decoder strings.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateCSVFile_1_4(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            TextLogMessageRev14 oTextLogMessage                             = new TextLogMessageRev14();
            ErrorLogMessageRev14 oErrorLogMessage                           = new ErrorLogMessageRev14();
            SystemInfoLogMessageRev14 oInfoLogMessage                       = new SystemInfoLogMessageRev14();
            ApparelEnteredFieldLogMessageRev14 oApparelEnteredFieldMessage = new ApparelEnteredFieldLogMessageRev14();
            ApparelExitedFieldLogMessageRev14 oApparelExitedFieldMessage = new ApparelExitedFieldLogMessageRev14();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == "Record")
                        {
                            // This is the Rev10 type lookup. The scan-stop case is handled only by
                            // the 1.5 and 1.6 writers.
                            switch ((byte)LogMessageRev10.DecodeMessageType((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    // The reused decoder is reset before each row.
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        // A failed decode leaves a placeholder, and the method
                                        // still returns true.
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Write out next column data
                                sInfoMsg = (string)oNextDataRow[iRecordIndex];

                                // If the log message contains a ',', we have to decode first 
                                // then add a quote at the front and back...
                                if (sInfoMsg.Contains(","))
                                {
                                    sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                                }
                                oFile.Write(sInfoMsg);
                            }

                            // If not last column, add a ',' to end of log message...
                            if (iRecordIndex < iColumnCount - 1)
                            {
                                oFile.Write(",");
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception ends the file early and returns false.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }





      
        
        
        
        
        //*************************************************************************
        //
        // Description:  Creates a CSV file from the log decoder strings.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateCSVFile_1_5(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            ScanStopApparelInFieldLogMessageRev15 oScanStopApparelInFieldMessage = new ScanStopApparelInFieldLogMessageRev15();
            ApparelExitedFieldLogMessageRev14 oApparelExitedFieldMessage         = new ApparelExitedFieldLogMessageRev14();
            ApparelEnteredFieldLogMessageRev14 oApparelEnteredFieldMessage       = new ApparelEnteredFieldLogMessageRev14();
            SystemInfoLogMessageRev15 oInfoLogMessage                            = new SystemInfoLogMessageRev15();
            ErrorLogMessageRev15 oErrorLogMessage                                = new ErrorLogMessageRev15();
            TextLogMessageRev14 oTextLogMessage                                  = new TextLogMessageRev14();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow) DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == "Record")
                        {
                            // DecodeMessageType15 is used so that the SCAN_STOP_W_AIF code can be
                            // returned and matched below.
                            switch ((byte)LogMessageRev10.DecodeMessageType15((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    // The decoder is reused, so it is reset first.
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Scanning Stopped with Apparel in Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.SCAN_STOP_W_AIF:
                                    oScanStopApparelInFieldMessage.ResetLogMessage();
                                    if (oScanStopApparelInFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oScanStopApparelInFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        // A failed decode still writes a placeholder, and the
                                        // overall result stays true.
                                        m_sLastErrorStr = string.Format("Error - Scanning stopped with apparel in field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode scanning stopped with apparel in field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    // This keeps only the latest error text for the whole file.
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Write out next column data
                                sInfoMsg = (string)oNextDataRow[iRecordIndex];

                                // If the log message contains a ',', we have to decode first 
                                // then add a quote at the front and back...
                                if (sInfoMsg.Contains(","))
                                {
                                    sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                                }
                                oFile.Write(sInfoMsg);
                            }

                            // If not last column, add a ',' to end of log message...
                            if (iRecordIndex < iColumnCount - 1)
                            {
                                oFile.Write(",");
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception leaves a partial file.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }


        
        
        
        
        
        
        
        
        
        //*************************************************************************
        //
        // Description:  Creates a CSV file from the log decoder strings.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateCSVFile_1_6(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            ScanStopApparelInFieldLogMessageRev15 oScanStopApparelInFieldMessage = new ScanStopApparelInFieldLogMessageRev15();
            ApparelExitedFieldLogMessageRev14 oApparelExitedFieldMessage = new ApparelExitedFieldLogMessageRev14();
            ApparelEnteredFieldLogMessageRev16 oApparelEnteredFieldMessage = new ApparelEnteredFieldLogMessageRev16();
            SystemInfoLogMessageRev15 oInfoLogMessage = new SystemInfoLogMessageRev15();
            ErrorLogMessageRev15 oErrorLogMessage = new ErrorLogMessageRev15();
            TextLogMessageRev14 oTextLogMessage = new TextLogMessageRev14();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                      , m_sMacAddr
                    };
                oFile.Write(string.Format("{0},{1},{2}.{3},{4}",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == "Record")
                        {
                            // The 1.5 type lookup is shared with version 1.6.
                            switch ((byte)LogMessageRev10.DecodeMessageType15((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    // Version 1.6 differs from 1.5 only here, where the Rev16
                                    // decoder builds the entered-field text.
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Scanning Stopped with Apparel in Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.SCAN_STOP_W_AIF:
                                    oScanStopApparelInFieldMessage.ResetLogMessage();
                                    if (oScanStopApparelInFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oScanStopApparelInFieldMessage.BuildCSVMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Scanning stopped with apparel in field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode scanning stopped with apparel in field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Write out next column data
                                sInfoMsg = (string)oNextDataRow[iRecordIndex];

                                // If the log message contains a ',', we have to decode first 
                                // then add a quote at the front and back...
                                if (sInfoMsg.Contains(","))
                                {
                                    sInfoMsg = string.Format("\"{0}\"", sInfoMsg);
                                }
                                oFile.Write(sInfoMsg);
                            }

                            // If not last column, add a ',' to end of log message...
                            if (iRecordIndex < iColumnCount - 1)
                            {
                                oFile.Write(",");
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception returns false and leaves the partial CSV.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }

        




        
        //*************************************************************************
        //
        // Description:  Creates a textfile that is more readable then a normal csv
        //               file by discarding many of the commas in the output.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateReadableFile_1_0(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            TextLogMessageRev10 oTextLogMessage                             = new TextLogMessageRev10();
            ErrorLogMessageRev10 oErrorLogMessage                           = new ErrorLogMessageRev10();
            SystemInfoLogMessageRev10 oInfoLogMessage                       = new SystemInfoLogMessageRev10();
            ApparelEnteredFieldLogMessageRev10 oApparelEnteredFieldMessage  = new ApparelEnteredFieldLogMessageRev10();
            ApparelExitedFieldLogMessageRev10 oApparelExitedFieldMessage    = new ApparelExitedFieldLogMessageRev10();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The order here differs from the CSV header: name, time, MAC, then revision, to
                // fit the sentence format below.
                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_sMacAddr
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                    };
                // This gives a line like "Log1 downloaded on dd/MM/yyyy H:mm:ss from unit address
                // <mac> (message version 1.6)".
                oFile.Write(string.Format("{0} downloaded on {1} from unit address {2} (message version {3}.{4})",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);
                // The second newline leaves a blank line between the header and the first entry.
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == string.Format("Record"))
                        {
                            // The Rev10 type lookup means scan-stop records are not matched in 1.0
                            // output.
                            switch ((byte)LogMessageRev10.DecodeMessageType((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    // The reused decoder is reset for every row.
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        // A failed decode writes a placeholder after the index
                                        // prefix, and the result stays true.
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Prepend the index number since the readable file does not have commas...
                                string sIndex = string.Format("{0}: ", oNextDataRow[iRecordIndex]);
                                oFile.Write(sIndex);
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception leaves the readable file partial and returns false.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }




        
        //*************************************************************************
        //
        // Description:  Creates a textfile that is more readable then a normal csv
        //               file by discarding many of the commas in the output.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateReadableFile_1_4(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            TextLogMessageRev14 oTextLogMessage                             = new TextLogMessageRev14();
            ErrorLogMessageRev14 oErrorLogMessage                           = new ErrorLogMessageRev14();
            SystemInfoLogMessageRev14 oInfoLogMessage                       = new SystemInfoLogMessageRev14();
            ApparelEnteredFieldLogMessageRev14 oApparelEnteredFieldMessage  = new ApparelEnteredFieldLogMessageRev14();
            ApparelExitedFieldLogMessageRev14 oApparelExitedFieldMessage    = new ApparelExitedFieldLogMessageRev14();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The readable header puts the MAC before the revision.
                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_sMacAddr
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                    };
                oFile.Write(string.Format("{0} downloaded on {1} from unit address {2} (message version {3}.{4})",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);
                // This writes a blank separator line after the header.
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == string.Format("Record"))
                        {
                            // Only the five 1.0 type codes can match in this writer.
                            switch ((byte)LogMessageRev10.DecodeMessageType((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    // The decoder is reset before each row that reuses it.
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        // The placeholder keeps the line, and the return value is
                                        // not changed.
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Prepend the index number since the readable file does not have commas...
                                string sIndex = string.Format("{0}: ", oNextDataRow[iRecordIndex]);
                                oFile.Write(sIndex);
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception ends the output early.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }




       
        //*************************************************************************
        //
        // Description:  Creates a textfile that is more readable then a normal csv
        //               file by discarding many of the commas in the output.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateReadableFile_1_5(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            ScanStopApparelInFieldLogMessageRev15 oScanStopApparelInFieldMessage = new ScanStopApparelInFieldLogMessageRev15();
            ApparelExitedFieldLogMessageRev14 oApparelExitedFieldMessage = new ApparelExitedFieldLogMessageRev14();
            ApparelEnteredFieldLogMessageRev14 oApparelEnteredFieldMessage = new ApparelEnteredFieldLogMessageRev14();
            SystemInfoLogMessageRev15 oInfoLogMessage = new SystemInfoLogMessageRev15();
            ErrorLogMessageRev15 oErrorLogMessage = new ErrorLogMessageRev15();
            TextLogMessageRev14 oTextLogMessage = new TextLogMessageRev14();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                // The sentence header puts the MAC first, then the revision.
                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_sMacAddr
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                    };
                oFile.Write(string.Format("{0} downloaded on {1} from unit address {2} (message version {3}.{4})",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == string.Format("Record"))
                        {
                            // The 1.5 type lookup is used so that scan-stop records are
                            // recognised.
                            switch ((byte)LogMessageRev10.DecodeMessageType15((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Scanning Stopped with Apparel in Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.SCAN_STOP_W_AIF:
                                    oScanStopApparelInFieldMessage.ResetLogMessage();
                                    if (oScanStopApparelInFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oScanStopApparelInFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        // A failed decode writes a placeholder, and the result
                                        // stays true.
                                        m_sLastErrorStr = string.Format("Error - Scanning stopped with apparel in field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode scanning stopped with apparel in field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Prepend the index number since the readable file does not have commas...
                                string sIndex = string.Format("{0}: ", oNextDataRow[iRecordIndex]);
                                oFile.Write(sIndex);
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception returns false and leaves the partial file.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }


          
        
        
        //*************************************************************************
        //
        // Description:  Creates a textfile that is more readable then a normal csv
        //               file by discarding many of the commas in the output.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if log file was created successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateReadableFile_1_6(string l_sFilePath)
        {
            StreamWriter oFile = null;
            bool bRC = false;
            int iRecordIndex;
            object[] oHeaderFmtArg;
            string sInfoMsg = string.Empty;
            IEnumerator DataRowEnum = null;
            int iColumnCount = 0;
            DataRow oNextDataRow = null;

            // Declare our message objects...
            ScanStopApparelInFieldLogMessageRev15 oScanStopApparelInFieldMessage = new ScanStopApparelInFieldLogMessageRev15();
            ApparelExitedFieldLogMessageRev14 oApparelExitedFieldMessage = new ApparelExitedFieldLogMessageRev14();
            // This is the same set as 1.5 except for the Rev16 entered-field decoder.
            ApparelEnteredFieldLogMessageRev16 oApparelEnteredFieldMessage = new ApparelEnteredFieldLogMessageRev16();
            SystemInfoLogMessageRev15 oInfoLogMessage = new SystemInfoLogMessageRev15();
            ErrorLogMessageRev15 oErrorLogMessage = new ErrorLogMessageRev15();
            TextLogMessageRev14 oTextLogMessage = new TextLogMessageRev14();

            try
            {
                // Get an instance to the output file to create...
                oFile = new System.IO.StreamWriter(l_sFilePath, false);

                oHeaderFmtArg =
                    new Object[]
                    { m_LogEntryDataTable.TableName
                      , DateTime.Now.ToString("dd/MM/yyyy H:mm:ss")
                      , m_sMacAddr
                      , m_SupportedLogMessageRev.Major
                      , m_SupportedLogMessageRev.Minor
                    };
                oFile.Write(string.Format("{0} downloaded on {1} from unit address {2} (message version {3}.{4})",
                    oHeaderFmtArg));
                oFile.Write(oFile.NewLine);
                // This writes a blank line after the header.
                oFile.Write(oFile.NewLine);

                // Get column count so I can iterate through rows correctly...
                iColumnCount = m_LogEntryDataTable.Columns.Count;

                // If we have a next row, and the next row is valid, continue...
                DataRowEnum = m_LogEntryDataTable.Rows.GetEnumerator();
                while (DataRowEnum.MoveNext())
                {
                    oNextDataRow = (DataRow)DataRowEnum.Current;

                    // Build a row of log entries...
                    for (iRecordIndex = 0; iRecordIndex < iColumnCount; ++iRecordIndex)
                    {
                        // Determine next message type...
                        if (m_LogEntryDataTable.Columns[iRecordIndex].ColumnName == string.Format("Record"))
                        {
                            // The 1.5 type lookup is shared by version 1.6.
                            switch ((byte)LogMessageRev10.DecodeMessageType15((string)oNextDataRow[iRecordIndex]))
                            {
                                // Text Log Message...
                                case (byte)LogMessageRev10.LogMsgType.TEXT:
                                    oTextLogMessage.ResetLogMessage();
                                    if (oTextLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oTextLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Text log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode text message)"));
                                    }
                                    break;

                                // Error Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ERR:
                                    oErrorLogMessage.ResetLogMessage();
                                    if (oErrorLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oErrorLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Error log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode error message)"));
                                    }
                                    break;

                                // Info Log Message...
                                case (byte)LogMessageRev10.LogMsgType.INFO:
                                    oInfoLogMessage.ResetLogMessage();
                                    if (oInfoLogMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oInfoLogMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Info log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode info message)"));
                                    }
                                    break;

                                // Apparel Entered Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.ENTERED_AIF:
                                    // Entered-field readable text comes from the Rev16 decoder.
                                    oApparelEnteredFieldMessage.ResetLogMessage();
                                    if (oApparelEnteredFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelEnteredFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel entered field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel entered field message)"));
                                    }
                                    break;

                                // Apparel Exited Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.EXITED_AIF:
                                    oApparelExitedFieldMessage.ResetLogMessage();
                                    if (oApparelExitedFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oApparelExitedFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Apparel exited field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode apparel exited field message)"));
                                    }
                                    break;

                                // Scanning Stopped with Apparel in Field Log Message...
                                case (byte)LogMessageRev10.LogMsgType.SCAN_STOP_W_AIF:
                                    // Scan-stop records are decoded as in 1.5.
                                    oScanStopApparelInFieldMessage.ResetLogMessage();
                                    if (oScanStopApparelInFieldMessage.DecodeLogMessage((string)oNextDataRow[iRecordIndex]))
                                    {
                                        oFile.Write(oScanStopApparelInFieldMessage.BuildReadableMsg());
                                    }
                                    else
                                    {
                                        m_sLastErrorStr = string.Format("Error - Scanning stopped with apparel in field log message did not decode properly.");
                                        oFile.Write(string.Format("Log Error (Could not decode scanning stopped with apparel in field message)"));
                                    }
                                    break;

                                // Unknown Log Message...
                                case (byte)LogMessageRev10.LogMsgType.UNKNOWN:
                                    m_sLastErrorStr = string.Format("Error - Unknown Message Type, Cannot Decode Message.");
                                    oFile.Write(string.Format("Unknown Message Type, Cannot Decode Message"));
                                    break;
                            }
                        }
                        // Otherwise, just copy the data into the csv file...
                        else
                        {
                            // If column data is not null...
                            if (!Convert.IsDBNull(oNextDataRow[iRecordIndex]))
                            {
                                // Prepend the index number since the readable file does not have commas...
                                string sIndex = string.Format("{0}: ", oNextDataRow[iRecordIndex]);
                                oFile.Write(sIndex);
                            }
                        }
                    }

                    // Add a newline to log message...
                    oFile.Write(oFile.NewLine);
                }

                // Return the result of the file creation...
                bRC = true;
            }
            catch (Exception LogDecoderException)
            {
                // An exception leaves the partial file.
                m_sLastErrorStr = string.Format("Error - Log decoder failed unexpectedly.");
                FrmMessageWindow.WriteLine(LogDecoderException.Message, string.Format("CreateCSVFile()"), FrmMessageWindow.messageType.EXCEPTION);
                bRC = false;
            }
            // Close the file instance...
            finally
            {
                if (oFile != null)
                {
                    oFile.Close();
                }
            }

            return bRC;
        }


        
        
        
        
        
        //*************************************************************************
        //
        // Description:  log file.
        //
        //       Params:  IN: 
        //                       l_LogEntryArgs = Array of strings representing
        //                                        log entry info.
        //
        //      Returns:  TRUE if log entry was added successfully, FALSE
        //                otherwise.
        //
        //
        // Version 1.0 Decoding
        //
        // -Column Names:
        //      1.  Index
        //      2.  Log Messages
        //
        // -Arguments expected:
        //      1.  Column Index Number
        //      2.  Log Message String
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EnterLogEntry_1_0(string[] l_LogEntryArgs)
        {
            ushort iNextLogArg;
            bool bRC;
            DataRow Log_NewRow = null;
            Exception oLogEx = null;
            DataColumn LogColumn = null;

            // Return if log args not valid...
            if (l_LogEntryArgs != null && l_LogEntryArgs.Length == NumLogVersionArgs_1_0)
            {
                try
                {
                    // If no version was ever set, the table is null and this line throws. The
                    // catch below turns that into false with the exception message.
                    Log_NewRow = m_LogEntryDataTable.NewRow();
                    for (iNextLogArg = 0; iNextLogArg < l_LogEntryArgs.Length; ++iNextLogArg)
                    {
                        // Each argument is looked up by position in the 1.0 name list. For
                        // example, {"12", "<hex>"} gives Index="12" and Record="<hex>".
                        LogColumn = m_LogEntryDataTable.Columns[ColumnNamesVersion1_0[iNextLogArg]];
                        Log_NewRow[LogColumn.ColumnName] = l_LogEntryArgs[iNextLogArg];
                    }
                    // The row is added only after both cells are filled, so a failure midway
                    // leaves the table unchanged.
                    m_LogEntryDataTable.Rows.Add(Log_NewRow);
                    bRC = true;
                }
                catch (Exception oLogException1)
                {
                    oLogEx = oLogException1;
                    bRC = false;
                    // The exception text is kept in LastError, and only the most recent failure is
                    // kept.
                    m_sLastErrorStr = string.Format("Error - {0}", oLogEx.Message);
                }
            }
            else
            {
                bRC = false;
                m_sLastErrorStr = string.Format("Error - Invalid number of arguments.");
            }

            return bRC;
        }
        
        
        //*************************************************************************
        //
        // Description:  log file.
        //
        //       Params:  IN: 
        //                       l_LogEntryArgs = Array of strings representing
        //                                        log entry info.
        //
        //      Returns:  TRUE if log entry was added successfully, FALSE
        //                otherwise.
        //
        //
        // Version 1.0 Decoding
        //
        // -Column Names:
        //      1.  Index
        //      2.  Log Messages
        //
        // -Arguments expected:
        //      1.  Column Index Number
        //      2.  Log Message String
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EnterLogEntry_1_4(string[] l_LogEntryArgs)
        {
            ushort iNextLogArg;
            bool bRC;
            DataRow Log_NewRow = null;
            Exception oLogEx = null;
            DataColumn LogColumn = null;

            // Return if log args not valid...
            if (l_LogEntryArgs != null && l_LogEntryArgs.Length == NumLogVersionArgs_1_0)
            {
                try
                {
                    Log_NewRow = m_LogEntryDataTable.NewRow();
                    for (iNextLogArg = 0; iNextLogArg < l_LogEntryArgs.Length; ++iNextLogArg)
                    {
                        // The 1.0 name list is used because version 1.4 tables are built with the
                        // same two columns.
                        LogColumn = m_LogEntryDataTable.Columns[ColumnNamesVersion1_0[iNextLogArg]];
                        Log_NewRow[LogColumn.ColumnName] = l_LogEntryArgs[iNextLogArg];
                    }
                    m_LogEntryDataTable.Rows.Add(Log_NewRow);
                    bRC = true;
                }
                catch (Exception oLogException1)
                {
                    oLogEx = oLogException1;
                    bRC = false;
                    m_sLastErrorStr = string.Format("Error - {0}", oLogEx.Message);
                }
            }
            else
            {
                bRC = false;
                m_sLastErrorStr = string.Format("Error - Invalid number of arguments.");
            }

            return bRC;
        }
        
        
        //*************************************************************************
        //
        // Description:  log file.
        //
        //       Params:  IN: 
        //                       l_LogEntryArgs = Array of strings representing
        //                                        log entry info.
        //
        //      Returns:  TRUE if log entry was added successfully, FALSE
        //                otherwise.
        //
        //
        // Version 1.0 Decoding
        //
        // -Column Names:
        //      1.  Index
        //      2.  Log Messages
        //
        // -Arguments expected:
        //      1.  Column Index Number
        //      2.  Log Message String
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool EnterLogEntry_1_5(string[] l_LogEntryArgs)
        {
            ushort iNextLogArg;
            bool bRC;
            DataRow Log_NewRow = null;
            Exception oLogEx = null;
            DataColumn LogColumn = null;

            // Return if log args not valid...
            if (l_LogEntryArgs != null && l_LogEntryArgs.Length == NumLogVersionArgs_1_0)
            {
                try
                {
                    Log_NewRow = m_LogEntryDataTable.NewRow();
                    for (iNextLogArg = 0; iNextLogArg < l_LogEntryArgs.Length; ++iNextLogArg)
                    {
                        // Position maps to the column name exactly as in 1.0.
                        LogColumn = m_LogEntryDataTable.Columns[ColumnNamesVersion1_0[iNextLogArg]];
                        Log_NewRow[LogColumn.ColumnName] = l_LogEntryArgs[iNextLogArg];
                    }
                    // The row becomes visible to the writers only once it is added here.
                    m_LogEntryDataTable.Rows.Add(Log_NewRow);
                    bRC = true;
                }
                catch (Exception oLogException1)
                {
                    oLogEx = oLogException1;
                    bRC = false;
                    m_sLastErrorStr = string.Format("Error - {0}", oLogEx.Message);
                }
            }
            else
            {
                bRC = false;
                m_sLastErrorStr = string.Format("Error - Invalid number of arguments.");
            }

            return bRC;
        }


        //*************************************************************************
        //
        // Description:  Writes out the log file to a CSV file.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if file was output to CSV file successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OutputCSVFile(string l_sFilePath)
        {
            bool bRC = false;

            // Check that this log version has been initialized...
            if (m_CreateCSVFileDelegate != null)
            {
                // Which version's CSV writer runs depends on the last successful
                // SetLogMessageVersion call.
                bRC = m_CreateCSVFileDelegate(l_sFilePath);
            }
            else
            {
                // This sets the same text as AddLogEntry does when no version has been set.
                m_sLastErrorStr = string.Format("Error - Log decoder has not been initialized.");
            }

            return bRC;
        }


        //*************************************************************************
        //
        // Description:  Writes out the log file to a valid log file.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if file was output to log file successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OutputLogFile(string l_sFilePath)
        {
            bool bRC = false;

            // Check that this log version has been initialized...
            if (m_CreateLogFileDelegate != null)
            {
                // The raw log copies the hex records without decoding them.
                bRC = m_CreateLogFileDelegate(l_sFilePath);
            }
            else
            {
                m_sLastErrorStr = string.Format("Error - Log decoder has not been initialized.");
            }

            return bRC;
        }


        //*************************************************************************
        //
        // Description:  Writes out the log file to a readable file.
        //
        //       Params:  IN: 
        //                       l_sFilePath = File path of where to store log.
        //
        //      Returns:  TRUE if file was output to log file successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OutputReadableFile(string l_sFilePath)
        {
            bool bRC = false;

            // Check that this log version has been initialized...
            if (m_CreateReadableFileDelegate != null)
            {
                // The readable writer bound for the current version runs here.
                bRC = m_CreateReadableFileDelegate(l_sFilePath);
            }
            else
            {
                m_sLastErrorStr = string.Format("Error - Log decoder has not been initialized.");
            }

            return bRC;
        }


        //*************************************************************************
        //
        // Description:  Sets the log version that this log decoder will use to
        //               parse individual log entries.
        //
        //       Params:  IN: 
        //                       l_iMajorVersion - Major version of log message
        //                       l_iMinorVersion - Minor version of log message
        //                       l_sLogName      - Name of log from scanner
        //                       l_sMacAddr      - MAC of device that sent log
        //
        //      Returns:  TRUE if log version was supported successfully, FALSE
        //                otherwise.
        //
        //*************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetLogMessageVersion(string  l_sLogName
                                       , string l_sMacAddr
                                       , ushort l_iMajorVersion
                                       , ushort l_iMinorVersion)
        {
            // The result starts true, and only the two unsupported paths clear it.
            bool bRC = true;
            string sLogVersion = null;
            ushort iNextColumnName;
            DataColumn ColumnVersion1_0 = null;
            DataColumn ColumnVersion1_4 = null;
            DataColumn ColumnVersion1_5 = null;
            DataColumn ColumnVersion1_6 = null;
            // LogVersion is assigned on every path but is only used to pick the switch branch.
            SupportedLogVersions LogVersion;
            byte iLogVersion;
            System.Version Version = null;

            // Check if this version is supported...
            Version = new System.Version((int)l_iMajorVersion, (int)l_iMinorVersion);
            // System.Version(1,6) has no build part, so it compares below the constant 1.6.0 and
            // is accepted. Any version from 1.0 through 1.6 passes this test, and 1.7 or 2.0 are
            // refused here. Accepted versions below 1.4 still need a matching enum name further
            // down.
            if (Version <= m_SupportedLogMessageRev)
            {
                // Set MAC Address of device that sent the log...
                m_sMacAddr = l_sMacAddr;
                // Create data table for this log type...
                m_LogEntryDataTable = new DataTable(l_sLogName);
                try
                {
                    // Major and minor are both needed to form the enum member name. The build part
                    // is not used, so 1.6 and 1.6.3 map to the same member.
                    sLogVersion = string.Format("V{0}_{1}"
                                              , Version.Major
                                              , Version.Minor);
                    // The name is built as "V{major}_{minor}", so 1.5 parses to V1_5. A pair with
                    // no enum member, such as 0.9, makes Enum.Parse throw. That exception is
                    // handled by the catch below as an unsupported format.
                    LogVersion = (SupportedLogVersions)Enum.Parse(typeof(SupportedLogVersions), sLogVersion);
                    iLogVersion = (byte) LogVersion;

                    // Only 1.4, 1.5 and 1.6 get their own branches. V1_0 through V1_3 parse
                    // without error and fall to the default, which binds the 1.0 functions.
                    switch (iLogVersion)
                    {
                        // Version 1.4 keeps the 1.0 column names and captions but binds the Rev14
                        // message decoders.
                        case (byte)SupportedLogVersions.V1_4:
                            // Every branch builds the same two string columns, "Index" then
                            // "Record", in that order. The writers find the message column by the
                            // name "Record" and assume it is the last column.
                            for (iNextColumnName = 0; iNextColumnName < ColumnNamesVersion1_0.Length; ++iNextColumnName)
                            {
                                ColumnVersion1_4 = new DataColumn(ColumnNamesVersion1_0[iNextColumnName]);
                                ColumnVersion1_4.Caption = ColumnCaptionsVersion1_0[iNextColumnName];
                                // The columns hold strings, so the writers can cast each cell to
                                // string. Only a DBNull cell would fail that cast.
                                ColumnVersion1_4.DataType = System.Type.GetType("System.String");
                                ColumnVersion1_4.DefaultValue = null;
                                m_LogEntryDataTable.Columns.Add(ColumnVersion1_4);
                            }

                            // Save version 1.4 functions...
                            m_AddLogEntryDelegate = EnterLogEntry_1_4;
                            m_CreateLogFileDelegate = CreateLogFile_1_4;
                            m_CreateCSVFileDelegate = CreateCSVFile_1_4;
                            m_CreateReadableFileDelegate = CreateReadableFile_1_4;
                            break;

                        // Version 1.5 switches to DecodeMessageType15 in its CSV and readable
                        // writers. That call is the only shown path to the
                        // scan-stop-with-apparel-in-field case.
                        case (byte)SupportedLogVersions.V1_5:
                            for (iNextColumnName = 0; iNextColumnName < ColumnNamesVersion1_0.Length; ++iNextColumnName)
                            {
                                ColumnVersion1_5 = new DataColumn(ColumnNamesVersion1_0[iNextColumnName]);
                                ColumnVersion1_5.Caption = ColumnCaptionsVersion1_0[iNextColumnName];
                                ColumnVersion1_5.DataType = System.Type.GetType("System.String");
                                ColumnVersion1_5.DefaultValue = null;
                                m_LogEntryDataTable.Columns.Add(ColumnVersion1_5);
                            }

                            // Save version 1.5 functions...
                            m_AddLogEntryDelegate = EnterLogEntry_1_5;
                            m_CreateLogFileDelegate = CreateLogFile_1_5;
                            m_CreateCSVFileDelegate = CreateCSVFile_1_5;
                            m_CreateReadableFileDelegate = CreateReadableFile_1_5;
                            break;

                        // Version 1.6 binds the 1.5 entry intake and raw log writer. Only the CSV
                        // and readable writers change, and they use the Rev16 entered-field
                        // decoder.
                        case (byte)SupportedLogVersions.V1_6:
                            for (iNextColumnName = 0; iNextColumnName < ColumnNamesVersion1_0.Length; ++iNextColumnName)
                            {
                                ColumnVersion1_6 = new DataColumn(ColumnNamesVersion1_0[iNextColumnName]);
                                ColumnVersion1_6.Caption = ColumnCaptionsVersion1_0[iNextColumnName];
                                ColumnVersion1_6.DataType = System.Type.GetType("System.String");
                                ColumnVersion1_6.DefaultValue = null;
                                m_LogEntryDataTable.Columns.Add(ColumnVersion1_6);
                            }

                            // Save version 1.6 functions...
                            m_AddLogEntryDelegate = EnterLogEntry_1_5;
                            m_CreateLogFileDelegate = CreateLogFile_1_5;
                            m_CreateCSVFileDelegate = CreateCSVFile_1_6;
                            m_CreateReadableFileDelegate = CreateReadableFile_1_6;
                            break;

                        // Versions 1.0 to 1.3 arrive here, and every one of them shares the 1.0
                        // column layout and the 1.0 decoders.
                        default:
                            for (iNextColumnName = 0; iNextColumnName < ColumnNamesVersion1_0.Length; ++iNextColumnName)
                            {
                                ColumnVersion1_0 = new DataColumn(ColumnNamesVersion1_0[iNextColumnName]);
                                ColumnVersion1_0.Caption = ColumnCaptionsVersion1_0[iNextColumnName];
                                ColumnVersion1_0.DataType = System.Type.GetType("System.String");
                                ColumnVersion1_0.DefaultValue = null;
                                m_LogEntryDataTable.Columns.Add(ColumnVersion1_0);
                            }

                            // Save version 1.0 functions...
                            m_AddLogEntryDelegate = EnterLogEntry_1_0;
                            m_CreateLogFileDelegate = CreateLogFile_1_0;
                            m_CreateCSVFileDelegate = CreateCSVFile_1_0;
                            m_CreateReadableFileDelegate = CreateReadableFile_1_0;
                            break;
                    }
                }
                catch (Exception)
                {
                    bRC = false;
                    LogVersion = SupportedLogVersions.UNSUPPORTED;
                    m_sLastErrorStr = string.Format("Error - Unsupported Log Format.");
                }
            }
            // Unsupported log revision...
            else
            {
                bRC = false;
                LogVersion = SupportedLogVersions.UNSUPPORTED;
                m_sLastErrorStr = string.Format("Error - Unsupported Log Format.");
            }

            return bRC;
        }
    }
    #endregion
}
