using System;
using System.Runtime.InteropServices;

namespace RenviLio
{    
    /// <summary>
    /// Splits the channel byte that Rev14 reads into three packed fields: bits 0 to 3 stay as the
    /// multiplexer channel, bits 4 and 5 become a detection level from 0 to 3, and bit 6 becomes a
    /// detected flag. It reuses the Rev14 build methods, which therefore print only the masked
    /// channel number.
    /// </summary>
    internal class ApparelEnteredFieldLogMessageRev16 : ApparelEnteredFieldLogMessageRev14
    {
        /// <summary>
        /// Each mask is applied after shifting right by the matching position, so all masks sit in
        /// the low bits: 0x03 keeps two bits and 0x01 one.
        /// </summary>
        protected enum AppEnterMessageMasks : byte
        {
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_FLAG_MSK = 0x01,
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_LVL_MSK = 0x03,
            APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_MSK = 0x0F
        }

        protected enum AppEnterMessagePositions : byte
        {
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_FLAG_POS = 6,
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_LVL_POS  = 4,
            APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_POS  = 0
        }

        protected byte m_iTagDetectionLevel;
        protected bool m_bTagDetected;

        /// <summary>
        /// Ordered by the detected flag bit: index 0 is masked and index 1 is detected.
        /// </summary>
        static string[] TagDetectedFlagStrs = {
                                                    "masked",
                                                    "detected"
                                                };

        public ApparelEnteredFieldLogMessageRev16()
        {
            SetDefaults();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(string l_LogMessage)
        {
            bool l_bRetVal = true;

            bool l_bDecoded;

            byte l_TagDetected;
            byte l_TagDetectionLevel;
            byte l_MuxChannel;

            l_bDecoded = false;
            l_TagDetected = 0;
            l_TagDetectionLevel = 0;
            l_MuxChannel = 0;

            try
            {
                // Runs Rev14's decode, which leaves the whole raw byte in m_iMuxChannel for the
                // splitting below.
                if (base.DecodeLogMessage(l_LogMessage) == l_bRetVal)
                {
                    m_iTagDetectionLevel = 0;
                    m_bTagDetected = false;

                    // Worked example: raw byte 0x5A (01011010) gives channel 0x5A & 0x0F = 10,
                    // level (0x5A >> 4) & 3 = 1 and flag (0x5A >> 6) & 1 = 1; bit 7 is not read.
                    l_MuxChannel = (byte)(m_iMuxChannel & (byte)AppEnterMessageMasks.APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_MSK);
                    l_TagDetectionLevel = (byte)((m_iMuxChannel >> (byte)AppEnterMessagePositions.APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_LVL_POS) & (byte)AppEnterMessageMasks.APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_LVL_MSK);
                    l_TagDetected = (byte)((m_iMuxChannel >> (byte)AppEnterMessagePositions.APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_FLAG_POS) & (byte)AppEnterMessageMasks.APPAREL_ENTERED_FIELD_MESSAGE_TAG_DET_FLAG_MSK);

                    // The channel field is overwritten only after all three parts are taken, since
                    // the level and flag shifts need the original byte.
                    m_iMuxChannel = l_MuxChannel;
                    m_iTagDetectionLevel = l_TagDetectionLevel;
                    
                    if (l_TagDetected != 0)
                    {
                        m_bTagDetected = true;
                    }
                    else
                    {
                        m_bTagDetected = false;
                    }
                    
                    l_bDecoded = true;
                }
            }
            catch (Exception eX1)
            {
                l_bDecoded = false;
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX1.Message), String.Format("ApparelEnteredFieldLogMessageRev16::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bDecoded;
        }

        public override void ResetLogMessage()
        {
            base.SetDefaults();
            SetDefaults();
        }

        protected void SetDefaults()
        {
            m_iTagDetectionLevel = 0;
            m_bTagDetected = false;
        }

    }
} // namespace RenviLio
