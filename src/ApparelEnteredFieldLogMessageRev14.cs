/*
 * Decodes a later layout of the zone-entry record in which a 2-hex-digit multiplexer channel sits
 * at character 30 and moves the position block two characters on, to 32 and 40. DecodeLogMessage
 * first lets the Rev10 decode run on the same string, which reads the position at the old offsets,
 * then clears and re-reads tag, channel and position at the offsets declared here. The build
 * methods append the channel after the Rev10 text, so a CSV row ends with tag, latitude,
 * longitude, channel.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    internal class ApparelEnteredFieldLogMessageRev14 : ApparelEnteredFieldLogMessageRev10
    {
        /// <summary>
        /// These enums hide the Rev10 ones of the same name; inside this class the names resolve to
        /// these offsets, while Rev10's methods still use their own.
        /// </summary>
        protected enum AppEnterMessageFieldOffsets : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_OS     = 14,
            APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_OS   = 30, 
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_OS    = 32
        }

        protected enum AppEnterMessageFieldSizes : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_FS     = 16,
            APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_FS   = 2,
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_FS     = 16
        }

        protected enum AppEnterMessageGPSPositionFieldOffsets : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_OS    = 32,
            APPAREL_ENTERED_FIELD_MESSAGE_FPS_POS_LONGITUDE_OS   = 40
        }

        protected enum AppEnterMessageGPSPositionFieldSizes : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_FS    = 8,
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LONGITUDE_FS   = 8
        }

        /// <summary>
        /// Channel byte as read from the record; Rev16 later splits it and overwrites it with only
        /// the low four bits.
        /// </summary>
        protected byte m_iMuxChannel;

        public ApparelEnteredFieldLogMessageRev14()
        {
            SetDefaults();
        }

        /// <summary>
        /// Adds one comma-terminated column holding the channel as a decimal number after the Rev10
        /// columns.
        /// </summary>
        public override string BuildCSVMsg()
        {
            string l_sCSV = null;

            l_sCSV = base.BuildCSVMsg();

            try
            {               
                l_sCSV = l_sCSV + String.Format("{0},", m_iMuxChannel);                                          
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sCSV = l_sCSV + String.Format("Log Error - Entered field decode error,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("ApparelEnteredFieldLogMessageRev14::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sCSV;
        }

        public override string BuildReadableMsg()
        {           
            string l_sReadable = null;

            l_sReadable = base.BuildReadableMsg();

            try
            {               
                // Completes the Rev10 sentence, giving for example entered zone at lat:2.5000000,
                // long:1.0000000 on multiplexer channel 3.
                l_sReadable = l_sReadable + string.Format("on multiplexer channel {0} ", m_iMuxChannel);                
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sReadable = l_sReadable + string.Format("Log Error - Entered field decode error ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("ApparelEnteredFieldLogMessageRev14::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sReadable;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(string l_LogMessage)
        {
            bool l_bRetVal = true;

            int l_lat;
            int l_long = 0;

            bool l_bDecoded;

            l_bDecoded = false;
            l_lat = 0;
            l_long = 0;

            try
            {
                // The call goes to Rev10's decode, which also needs the record to reach character
                // 46; if it returns false or throws, no parsing happens here.
                if (base.DecodeLogMessage(l_LogMessage) == l_bRetVal)
                {
                    // Rev10 has just filled these from offsets 30 and 38, which in this layout
                    // overlap the channel field, so they are cleared and re-read below.
                    m_bNoReading = false;
                    m_Latitude = 0.0;
                    m_Longitude = 0.0;
                    m_sTagID = string.Empty;

                    m_sTagID = l_LogMessage.Substring((int)AppEnterMessageFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_OS, (int)AppEnterMessageFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_FS);

                    // Two hex digits give 0 to 255, for example 5A gives 90; a non-hex pair throws
                    // and the method returns false.
                    m_iMuxChannel = Convert.ToByte(l_LogMessage.Substring((int)AppEnterMessageFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_OS, (int)AppEnterMessageFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_MUX_CHAN_FS), 16);
                    
                    // Same fixed-point conversion and 0x80000000 sentinel as Rev10, now at 32 and
                    // 40, so the record must be at least 48 characters long.
                    l_lat = Convert.ToInt32(l_LogMessage.Substring((int)AppEnterMessageGPSPositionFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_OS, (int)AppEnterMessageGPSPositionFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_FS), 16);
                    l_long = Convert.ToInt32(l_LogMessage.Substring((int)AppEnterMessageGPSPositionFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_FPS_POS_LONGITUDE_OS, (int)AppEnterMessageGPSPositionFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LONGITUDE_FS), 16);

                    if (l_lat == m_iInvalidGPSReading || l_long == m_iInvalidGPSReading)
                    {
                        m_bNoReading = true;
                    }
                    else
                    {
                        m_Latitude = (double)l_lat;
                        m_Latitude = m_Latitude / Math.Pow(2, 23);

                        m_Longitude = (double)l_long;
                        m_Longitude = m_Longitude / Math.Pow(2, 23);
                    }                                                         
                    
                    l_bDecoded = true;
                }
            }
            catch (Exception eX1)
            {
                l_bDecoded = false;                
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX1.Message), String.Format("ApparelEnteredFieldLogMessageRev14::DecodeLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bDecoded;
        }

        /// <summary>
        /// base.SetDefaults here resolves to Rev10's SetDefaults, which clears tag and position;
        /// this class's own then clears the channel.
        /// </summary>
        public override void ResetLogMessage()
        {
            base.SetDefaults();
            SetDefaults();
        }

        protected void SetDefaults()
        {
            m_iMuxChannel = 0;
        }

    }
} // namespace RenviLio
