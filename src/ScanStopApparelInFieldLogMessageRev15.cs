/*
 * Decodes and formats the record reporting that scanning stopped while a piece of apparel was
 * still in the reader field. It derives directly from LogMessageRev10 and handles both the tag ID
 * and the multiplexer channel itself. It uses the same character layout as the Rev14 exited
 * record. Decoding goes through DecodeLogMessageTypeTime15 and CSV output through BuildCSVMsg15,
 * while the readable text starts from the base BuildReadableMsg.
 */
using System;

namespace RenviLio
{
    class ScanStopApparelInFieldLogMessageRev15 : LogMessageRev10
    {
        protected string m_sTagID;
        protected byte m_iMuxChannel;

        public ScanStopApparelInFieldLogMessageRev15()
        {
            SetDefaults();
        }

        public override String BuildCSVMsg()
        {
            string l_Msg = null;
            Exception l_ex = null;

            // The CSV header comes from the helper for this record type rather than from the
            // parent's BuildCSVMsg.
            l_Msg = BuildCSVMsg15();

            try
            {
                // The tag ID and the channel become two CSV columns, each followed by a comma; the
                // channel is written in decimal.
                l_Msg += String.Format("{0},{1},", m_sTagID, m_iMuxChannel);
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_Msg += String.Format("Log Error - Scan stopped with apparel in field decode error,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ScanStopApparelInFieldLogMessageRev15::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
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
                // For example, tag ID "0123456789ABCDEF" with raw channel "0A" appends "- Apparel:
                // 0123456789ABCDEF in zone when scanning stopped on multiplexer channel 10 ".
                l_Msg += String.Format("- Apparel: {0} in zone when scanning stopped on multiplexer channel {1} ", m_sTagID, m_iMuxChannel);
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_Msg += String.Format("Log Error - Scan stopped with apparel in field decode error ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ScanStopApparelInFieldLogMessageRev15::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_Msg;
        }

        public override bool DecodeLogMessage(String l_LogMessage)
        {
            bool l_bResult = true;
            bool l_bRC = false;
            Exception l_ex = null;

            l_bRC = false;

            try
            {
                // Both fields are extracted only when DecodeLogMessageTypeTime15 returns true; a
                // false result leaves them unchanged and the method returns false.
                if (DecodeLogMessageTypeTime15(l_LogMessage) == l_bResult)
                {
                    /* Reset the tag ID to make sure there is no residual data in it. */
                    m_sTagID = String.Empty;
                    // The 16-character tag ID at index 14 is taken first, then the two hex
                    // characters at index 30. A message shorter than 32 characters, or a channel
                    // that is not hex, throws and the catch returns false, by which point the tag
                    // ID may already have been replaced.
                    m_sTagID = l_LogMessage.Substring((int)ScanStopAppInFldMessageFieldOffsets.SCAN_STOP_APP_IN_FLD_MESSAGE_TAG_ID_OS,
                                                      (int)ScanStopAppInFldMessageFieldSizes.SCAN_STOP_APP_IN_FLD_MESSAGE_TAG_ID_FS);
                    /* Convert the hex formatted multiplexer channel number into a byte type variable. */
                    m_iMuxChannel = Convert.ToByte(l_LogMessage.Substring((int)ScanStopAppInFldMessageFieldOffsets.SCAN_STOP_APP_IN_FLD_MESSAGE_MUX_CHAN_OS,
                                                   (int)ScanStopAppInFldMessageFieldSizes.SCAN_STOP_APP_IN_FLD_MESSAGE_MUX_CHAN_FS), 16);
                    l_bRC = true;
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_bRC = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ScanStopApparelInFieldLogMessageRev15::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bRC;
        }

        public override void ResetLogMessage()
        {
            // Only this class's two fields are reset here; no base defaults are restored.
            SetDefaults();
        }

        protected void SetDefaults()
        {
            m_sTagID = String.Empty;
            m_iMuxChannel = 0;
        }

        protected enum ScanStopAppInFldMessageFieldOffsets : byte
        {
            SCAN_STOP_APP_IN_FLD_MESSAGE_TAG_ID_OS = 14,
            SCAN_STOP_APP_IN_FLD_MESSAGE_MUX_CHAN_OS = 30
        }

        protected enum ScanStopAppInFldMessageFieldSizes : byte
        {
            SCAN_STOP_APP_IN_FLD_MESSAGE_TAG_ID_FS = 16,
            SCAN_STOP_APP_IN_FLD_MESSAGE_MUX_CHAN_FS = 2
        }
    }
}
