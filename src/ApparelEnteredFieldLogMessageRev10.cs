/*
 * Turns one fixed-width hexadecimal text record, for a tag entering a zone, into a tag ID and a
 * latitude/longitude pair, and renders it as a CSV tail or a readable sentence. DecodeLogMessage
 * lets LogMessageRev10 parse the common part first, then cuts the tag and position out by
 * character offset. BuildCSVMsg and BuildReadableMsg append to the base class text using the
 * fields that decode left behind. Rev14 and Rev16 call down into this decode and then re-read or
 * split its fields, so these fields are state shared along the chain.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviLio
{
    internal class ApparelEnteredFieldLogMessageRev10 : LogMessageRev10
    {
        /// <summary>
        /// Character offsets into the record string, not byte offsets: the tag ID starts at
        /// character 14 and the 16-character position block at character 30.
        /// </summary>
        protected enum AppEnterMessageFieldOffsets : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_OS     = 14,
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_OS    = 30
        }

        protected enum AppEnterMessageFieldSizes : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_FS     = 16,
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_FS     = 16
        }

        /// <summary>
        /// The position block splits into two 8-hex-digit halves, latitude at 30 and longitude at
        /// 38, so a record must be at least 46 characters long or Substring throws and decode
        /// returns false.
        /// </summary>
        protected enum AppEnterMessageGPSPositionFieldOffsets : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_OS    = 30,
            APPAREL_ENTERED_FIELD_MESSAGE_FPS_POS_LONGITUDE_OS   = 38
        }

        protected enum AppEnterMessageGPSPositionFieldSizes : byte
        {            
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_FS    = 8,
            APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LONGITUDE_FS   = 8
        }        

        /// <summary>
        /// Bit pattern 0x80000000 (int.MinValue) in either coordinate means no position was
        /// available; the unchecked cast is needed because the literal is above int.MaxValue.
        /// </summary>
        protected const int m_iInvalidGPSReading    = unchecked((int)0x80000000);
        /// <summary>
        /// Set by decode when either coordinate holds the sentinel; both build methods then print
        /// N/A instead of numbers.
        /// </summary>
        protected bool m_bNoReading;
        /// <summary>
        /// Degrees as doubles, meaningful only when m_bNoReading is false; otherwise they stay 0.0.
        /// </summary>
        protected double m_Latitude;
        protected double m_Longitude;
        /// <summary>
        /// Sixteen raw characters from the record, kept as text without trimming or parsing.
        /// </summary>
        protected string m_sTagID;
        
        public ApparelEnteredFieldLogMessageRev10()
        {
            SetDefaults();
        }

        /// <summary>
        /// Appends tag, latitude and longitude as three comma-terminated columns to the base CSV
        /// text, with coordinates fixed at seven decimals, for example 2.5000000.
        /// </summary>
        public override string BuildCSVMsg()
        {

            string l_sCSV = null;

            l_sCSV = base.BuildCSVMsg();

            try
            {
                l_sCSV = l_sCSV + String.Format("{0},", m_sTagID);

                // N/A fills both coordinate columns, so the column count matches a row that has a
                // reading.
                if (m_bNoReading)
                {
                    l_sCSV = l_sCSV + String.Format("N/A,N/A,");
                }
                else
                {
                    l_sCSV = l_sCSV + String.Format("{0:f7},{1:f7},", m_Latitude, m_Longitude);
                }                              
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sCSV = l_sCSV + String.Format("Log Error - Entered field decode error,");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("ApparelEnteredFieldLogMessageRev10::BuildCSVMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sCSV;
        }

        /// <summary>
        /// Continues the base readable text with the tag and entry position; Rev14 appends its
        /// channel phrase after this, which is why the text ends in a space.
        /// </summary>
        public override string BuildReadableMsg()
        {

            string l_sReadable = null;

            l_sReadable = base.BuildReadableMsg();

            try
            {   
                l_sReadable = l_sReadable + string.Format("- Apparel: {0} ", m_sTagID);

                if (m_bNoReading)
                {
                    l_sReadable = l_sReadable + string.Format("entered zone at lat:N/A, long:N/A ");
                }
                else
                {
                    l_sReadable = l_sReadable + string.Format("entered zone at lat:{0:f7}, long:{1:f7} ", m_Latitude, m_Longitude);
                }                
            }
            catch (Exception eX)
            {
                // Decode error - shouldn't ever get here but just in case...
                l_sReadable = l_sReadable + string.Format("Log Error - Entered field decode error ");
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX.Message), String.Format("ApparelEnteredFieldLogMessageRev10::BuildReadableMsg()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_sReadable;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool DecodeLogMessage(string l_LogMessage)
        {
            // Only used to compare with the base decode result; the value returned is l_bDecoded.
            bool l_bRetVal = true;

            int l_lat;
            int l_long = 0;
            bool l_bDecoded;

            l_bDecoded = false;
            l_lat = 0;
            l_long = 0;
            try
            {
                // Fields change only after the common part decodes; if the base returns false they
                // keep their earlier values and false is returned.
                if (base.DecodeLogMessage(l_LogMessage) == l_bRetVal)
                {
                    // Cleared first so that a Substring or Convert failure below leaves zeros
                    // rather than the previous record's position.
                    m_bNoReading = false;
                    m_Latitude = 0.0;
                    m_Longitude = 0.0;
                    m_sTagID = string.Empty;

                    m_sTagID = l_LogMessage.Substring((int)AppEnterMessageFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_OS, (int)AppEnterMessageFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_TAG_ID_FS);

                    // Convert.ToInt32 with base 16 reads the 8 digits as a two's-complement 32-bit
                    // value, so FF000000 gives -16777216 and 80000000 gives the sentinel; a
                    // non-hex character throws and is caught below.
                    l_lat = Convert.ToInt32(l_LogMessage.Substring((int)AppEnterMessageGPSPositionFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_OS, (int)AppEnterMessageGPSPositionFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LATITUDE_FS), 16);
                    l_long = Convert.ToInt32(l_LogMessage.Substring((int)AppEnterMessageGPSPositionFieldOffsets.APPAREL_ENTERED_FIELD_MESSAGE_FPS_POS_LONGITUDE_OS, (int)AppEnterMessageGPSPositionFieldSizes.APPAREL_ENTERED_FIELD_MESSAGE_GPS_POS_LONGITUDE_FS), 16);

                    if (l_lat == m_iInvalidGPSReading || l_long == m_iInvalidGPSReading)
                    {
                        m_bNoReading = true;
                    }
                    else
                    {
                        // Coordinates are signed fixed point with 23 fraction bits: 01400000 hex
                        // is 20971520, and 20971520 / 8388608 gives 2.5 degrees; the int range
                        // limits values to about plus or minus 256.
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
                FrmMessageWindow.WriteLine(String.Format("Exception - {0}", eX1.Message), String.Format("DecodeApparelEnteredFieldLogMessage()"), FrmMessageWindow.messageType.EXCEPTION);
            }

            return l_bDecoded;
        }

        /// <summary>
        /// Runs the base class SetDefaults, then the one below for the tag and position fields.
        /// </summary>
        public override void ResetLogMessage()
        {
            base.SetDefaults();
            SetDefaults();
        }

        /// <summary>
        /// Not virtual: each class in the chain hides it with its own version, and constructors and
        /// ResetLogMessage call the one in their own class, so this clears only the four fields
        /// declared here.
        /// </summary>
        protected void SetDefaults()
        {
            m_sTagID = string.Empty;
            m_bNoReading = false;
            m_Latitude = 0.0;
            m_Longitude = 0.0;
        }

    }
} // namespace RenviLio
