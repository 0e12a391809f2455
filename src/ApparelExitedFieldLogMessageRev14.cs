/*
 * Extends the apparel-exited record with the multiplexer channel on which the tag left the field.
 * Every step runs the Rev10 logic first and then handles the extra field. Decoding stores the tag
 * ID and then reads a two-digit hex channel that follows it. Both output methods append the
 * channel after the tag ID text.
 */
using System;

namespace RenviLio
{
    class ApparelExitedFieldLogMessageRev14 : ApparelExitedFieldLogMessageRev10
    {
        /// <summary>
        /// The channel is parsed from hex but printed in decimal by both Build methods, so a raw
        /// "1A" shows as 26.
        /// </summary>
        protected byte m_iMuxChannel;

        public ApparelExitedFieldLogMessageRev14()
        {
            // The base constructor has already reset the tag ID; this call only zeroes the
            // channel, because SetDefaults here hides rather than overrides the base method.
            SetDefaults();
        }

        public override String BuildCSVMsg()
        {
            string l_Msg = null;
            Exception l_ex = null;

            l_Msg = base.BuildCSVMsg();

            try
            {
                l_Msg += String.Format("{0},", m_iMuxChannel);
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_Msg += String.Format("Log Error - Exited field decode error,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ApparelExitedFieldLogMessageRev14::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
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
                l_Msg += String.Format("on multiplexer channel {0} ", m_iMuxChannel);
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_Msg += String.Format("Log Error - Exited field decode error ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("ApparelExitedFieldLogMessageRev14::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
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
                // Here base is the Rev10 decoder, so the tag ID is already stored before the
                // channel is read; if the channel then fails to parse, the method returns false
                // while that tag ID stays set.
                if (base.DecodeLogMessage(l_LogMessage) == l_bResult)
                {
                    /* Convert the hex formatted multiplexer channel number into a byte type variable. */
                    m_iMuxChannel = Convert.ToByte(l_LogMessage.Substring((int)AppExitMessageFieldOffsets.APPAREL_EXISTED_FIELD_MESSAGE_MUX_CHAN_OS,
                                                   (int)AppExitMessageFieldSizes.APPAREL_EXITED_FIELD_MESSAGE_MUX_CHAN_FS), 16);
                    l_bRC = true;
                }
            }
            catch (Exception ex)
            {
                l_ex = ex;
                l_bRC = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", l_ex.Message), String.Format("DecodeApparelExitedFieldLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bRC;
        }

        public override void ResetLogMessage()
        {
            // Resolves to the Rev10 SetDefaults, which clears the tag ID before this class zeroes
            // the channel.
            base.SetDefaults();
            SetDefaults();
        }

        protected void SetDefaults()
        {
            m_iMuxChannel = 0;
        }

        protected enum AppExitMessageFieldOffsets : byte
        {
            APPAREL_EXITED_FIELD_MESSAGE_TAG_ID_OS = 14,
            /// <summary>
            /// The channel starts at index 30, right after the 16-character tag ID at index 14, so
            /// the message must be at least 32 characters long.
            /// </summary>
            APPAREL_EXISTED_FIELD_MESSAGE_MUX_CHAN_OS = 30
        }

        protected enum AppExitMessageFieldSizes : byte
        {
            APPAREL_EXITED_FIELD_MESSAGE_TAG_ID_FS = 16,
            APPAREL_EXITED_FIELD_MESSAGE_MUX_CHAN_FS = 2
        }
    }
}
