/*
 * Extends the revision 10 error log entry with one more byte, which is parsed from the raw entry
 * text once the base decode succeeds and shown as a multiplexer channel. DecodeLogMessage must run
 * first so the byte is set. The two Build methods take the base output and append the channel only
 * when the inherited subsystem and RF module error codes name one of seven multiplexer faults. The
 * constructor and ResetLogMessage clear the byte to zero through SetDefaults.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    #region ErrorLogMessageRev14 class

    // -------------------------------------------------------------------
    // RenviLio Error Log Message class (enhanced) 
    // -------------------------------------------------------------------
    internal class ErrorLogMessageRev14 : ErrorLogMessageRev10
    {
        #region ErrorMessageFieldOffsets enum

        /// <summary>
        /// Character offsets into the raw entry text; each field is two hex characters wide, so the
        /// extra info byte spans characters 18 and 19.
        /// </summary>
        protected enum ErrorMessageFieldOffsets : byte
        {
            ERROR_MESSAGE_SUB_SYSTEM_OS = 14,
            ERROR_MESSAGE_CODE_OS = 16,
            ERROR_MESSAGE_EXTRA_INFO_OS = 18
        };

        #endregion

        #region ErrorMessageFieldSizes enum

        protected enum ErrorMessageFieldSizes : byte
        {
            ERROR_MESSAGE_SUB_SYSTEM_FS = 2,
            ERROR_MESSAGE_CODE_FS = 2,
            ERROR_MESSAGE_EXTRA_INFO_FS = 2
        };

        #endregion

        /// <summary>
        /// Channel byte parsed from characters 18 and 19; zero until a decode succeeds, and left at
        /// its previous value when the base decode fails.
        /// </summary>
        protected byte m_iExtraInfo;

        /// <summary>
        /// Base constructors run before this one, so SetDefaults here only has to clear the extra
        /// info byte.
        /// </summary>
        public ErrorLogMessageRev14()
        {
            SetDefaults();
        }

        #region BulildCSVMsg method

        public override string BuildCSVMsg()
        {
            string l_sBuf = null;

            Exception l_ex = null;

            // Called outside the try, so an exception thrown by the base call is not handled by
            // this method.
            l_sBuf = base.BuildCSVMsg();

            try
            {
                // Add error specific fields
                if (m_SubSystemCode == SubSystemCode.RF_MODULE_INTERNAL_SYSTEM)
                {
                    // Only these seven error codes carry a channel; e.g. an extra info byte of
                    // 0x0A appends "multiplexer channel 10, " to the base row, and any other code
                    // leaves the row as the base built it.
                    switch (m_RFModuleInternalSystemErrorCode)
                    {
                        case RFModuleInternalSystemErrorCode.MUL_UNRESOLVED_SELECT:
                        case RFModuleInternalSystemErrorCode.MUL_UNRESOLVED_DESELECT:
                        case RFModuleInternalSystemErrorCode.MUL_UNEXPECTED_SELECT:
                        case RFModuleInternalSystemErrorCode.MUL_UNEXPECTED_DESELECT:
                        case RFModuleInternalSystemErrorCode.MUL_MCU_COMM_FAIL:
                        case RFModuleInternalSystemErrorCode.MUL_I2C_COMM_FAIL:
                        case RFModuleInternalSystemErrorCode.MUL_BAD_ADDRESS:
                            l_sBuf = l_sBuf + String.Format("multiplexer channel {0}, ", m_iExtraInfo);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the whole row, base columns included, is replaced by the error marker
                // rather than appended to.
                l_ex = ex;

                l_sBuf = String.Format("Log Error = Error data decode,");

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("ErrorLogMessageRev14::BuildCSVMsg()"),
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
                // Build error specific log message
                if (m_SubSystemCode == SubSystemCode.RF_MODULE_INTERNAL_SYSTEM)
                {
                    // Same gating as BuildCSVMsg, worded to continue the base sentence, e.g. "on
                    // multiplexer channel 3 ".
                    switch (m_RFModuleInternalSystemErrorCode)
                    {
                        case RFModuleInternalSystemErrorCode.MUL_UNRESOLVED_SELECT:
                        case RFModuleInternalSystemErrorCode.MUL_UNRESOLVED_DESELECT:
                        case RFModuleInternalSystemErrorCode.MUL_UNEXPECTED_SELECT:
                        case RFModuleInternalSystemErrorCode.MUL_UNEXPECTED_DESELECT:
                        case RFModuleInternalSystemErrorCode.MUL_MCU_COMM_FAIL:
                        case RFModuleInternalSystemErrorCode.MUL_I2C_COMM_FAIL:
                        case RFModuleInternalSystemErrorCode.MUL_BAD_ADDRESS:
                            l_sBuf = l_sBuf + String.Format("on multiplexer channel {0} ", m_iExtraInfo);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                l_sBuf = String.Format("Log Error = Error data decode ");

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("ErrorLogMessageRev14::BuildReadableMsg()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sBuf;
        }

        #endregion

        #region DecodeLogMessage method

        /// <summary>
        /// U1 marshals the bool result as a single byte when the method is called through interop.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(string l_LogMessage)
        {
            bool l_bStatus = false;

            Exception l_ex = null;

            l_bStatus = false;

            try
            {
                // Decode message fields we want to keep
                if (base.DecodeLogMessage(l_LogMessage) == true)
                {
                    // Runs only after the base decode succeeds. Two hex characters from offset 18
                    // are parsed, e.g. "1F" gives 31. An entry shorter than 20 characters makes
                    // Substring throw, and non-hex text makes Convert.ToByte throw; both land in
                    // the catch and give false.
                    m_iExtraInfo = Convert.ToByte(l_LogMessage.Substring((int) ErrorMessageFieldOffsets.ERROR_MESSAGE_EXTRA_INFO_OS,
                                                                         (int) ErrorMessageFieldSizes.ERROR_MESSAGE_EXTRA_INFO_FS), 16);
                    l_bStatus = true;
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;

                l_bStatus = false;

                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message),
                                           String.Format("ErrorLogMessageRev14::DecodeErrorLogMessage()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bStatus;
        }

        #endregion

        #region ResetLogMessage method

        /// <summary>
        /// Base attributes are reset first, then this class's extra info byte.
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
        /// Non-virtual; a derived class that declares its own SetDefaults hides this one, so each
        /// level clears only its own fields.
        /// </summary>
        protected void SetDefaults()
        {
            m_iExtraInfo = 0;
        }

        #endregion
    }

    #endregion
}
