/*
 * Decodes and formats the log record reporting that a piece of apparel left the reader field,
 * adding one tag ID field to the common record handling in LogMessageRev10. The two Build methods
 * print the empty default tag ID until DecodeLogMessage has succeeded. Each Build method starts
 * from the base output and appends its own part, ending with a comma or space so that a subclass
 * can append more.
 */
using System;

namespace RenviLio
{
    class ApparelExitedFieldLogMessageRev10 : LogMessageRev10
    {
        /// <summary>
        /// Tag ID text cut from the raw message; it is empty after construction or reset.
        /// </summary>
        protected string m_sTagID;

        public ApparelExitedFieldLogMessageRev10()
        {
            SetDefaults();
        }

        public override String BuildCSVMsg()
        {
            string l_Msg = null;
            Exception l_ex = null;

            l_Msg = base.BuildCSVMsg();

            try
            {
                // The trailing comma closes this column so that a subclass, such as the Rev14
                // record, can append further CSV columns.
                l_Msg += String.Format("{0},", m_sTagID);
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_Msg += String.Format("Log Error - Exited field decode error,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ApparelExitedFieldLogMessageRev10::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_Msg;
        }

        public override String BuildReadableMsg()
        {
            string l_Msg = null;
            Exception l_ex = null;

            l_Msg = base.BuildReadableMsg();

            try
            {
                // The trailing space lets a subclass continue the sentence; the Rev14 record adds
                // the multiplexer channel here.
                l_Msg += String.Format("- Apparel: {0} exited zone ", m_sTagID);
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_Msg += String.Format("Log Error - Exited field decode error ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ApparelExitedFieldLogMessageRev10::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_Msg;
        }

        /*
         * DecodeLogMessage
         * 
         * Upon detecting an apparel exited the field, decode the apparel's
         * EPC into the tag ID, storing this value in m_sTagID.
         * 
         * Parameters:
         * l_LogMessage - A copy of the full log message from which to decode
         * the apparel EPC.
         * 
         * Returns:
         * true if the apparel EPC is available for retrieval, false otherwise.
         */
        public override bool DecodeLogMessage(String l_LogMessage)
        {
            bool l_bResult = true;
            bool l_bRC = false;
            Exception l_ex = null;

            l_bRC = false;

            try
            {
                // The tag ID is extracted only when the base decode returns true; otherwise the
                // method returns false and m_sTagID keeps its previous value.
                if (base.DecodeLogMessage(l_LogMessage) == l_bResult)
                {
                    /* Reset the tag ID to make sure there is no residual data in it. */
                    m_sTagID = String.Empty;
                    // The tag ID is the 16 characters starting at index 14, so the message needs
                    // at least 30 characters; a shorter one throws, and the catch turns that into
                    // a false result.
                    m_sTagID = l_LogMessage.Substring((int)AppExitMessageFieldOffsets.APPAREL_EXITED_FIELD_MESSAGE_TAG_ID_OS,
                                                      (int)AppExitMessageFieldSizes.APPAREL_EXITED_FIELD_MESSAGE_TAG_ID_FS);
                    l_bRC = true;
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_bRC = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ApparelExitedFieldLogMessageRev10::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bRC;
        }

        public override void ResetLogMessage()
        {
            // Clears the base fields first, then this class's tag ID.
            base.SetDefaults();
            SetDefaults();
        }

        protected void SetDefaults()
        {
            m_sTagID = String.Empty;
        }

        protected enum AppExitMessageFieldOffsets : byte
        {
            APPAREL_EXITED_FIELD_MESSAGE_TAG_ID_OS = 14
        }

        protected enum AppExitMessageFieldSizes : byte
        {
            APPAREL_EXITED_FIELD_MESSAGE_TAG_ID_FS = 16
        }
    }
}
