using System;
using System.Text;

namespace RenviLio
{
    /// <summary>
    /// This class encapsulates all of the data and methods pertinent to the
    /// RS-485 Message.
    /// </summary>
    class RS485Message
    {
        /// <summary>
        /// RS485 addresses of the forwarded frames' ends: the dongle side and this program.
        /// </summary>
        public enum RS485MsgNodes : byte
        {
            DONGLE = 32,
            NMS = 0
        }

        /// <summary>
        /// The build and unpack methods all read and write this one frame buffer. A reply should
        /// therefore be unpacked before the next request is built.
        /// </summary>
        RS485MessageFrame m_MessageFrame;   // the class's encapsulated RS485 message frame object

        #region FIELDS   
        byte m_iDestAddress;        // destination address
        byte m_iLocalAddress;       // the sender address of the message
        byte m_iMessageNumber;      // message index number

        RS485MessageFrame.MessageType m_iRetMessageType;  // the message one byte type code
        byte m_iRetDestAddress;     // the message received destination address
        byte m_iRetSourceAddress;   // the message received source address
        byte m_iRetMessageNumber;   // the message index number received in the message

        byte m_iNumberSelects;      // number of dataspdu selects

        private LogEntryDataArgs m_LogEntryDataArgs;

        // this attribute contains the Real-Time Clock arguments
        private RealTimeClockDataArgs m_RealTimeClockDataArgs;
        #endregion

        #region PROPERTIES
        public RS485MessageFrame MessageFrame
        {
            get { return m_MessageFrame; }
        }
        public byte SendDestinationAddress
        {
            get  { return m_iDestAddress;}
            set  { m_iDestAddress = value; }
        }
        public byte SendSourceAddress
        {
            get { return m_iLocalAddress; }  
            set { m_iLocalAddress = value; }
        }
        public byte SendMessageNumber
        {
            get { return m_iMessageNumber; }
            set 
            { 
                m_iMessageNumber = value;
                // Message numbers wrap from 63 back to 0 because only 6 bits fit in the header
                // byte. For example, setting 64 stores 0, so callers can increment the number
                // without masking it.
                if (m_iMessageNumber > 63)
                    m_iMessageNumber = 0;
            }
        }
        public RS485MessageFrame.MessageType ReturnMessageType
        {
            get { return m_iRetMessageType; }
        }
        public byte ReturnDestinationAddress
        {
            get { return m_iRetDestAddress; }
        }
        public byte ReturnSourceAddress
        {
            get { return m_iRetSourceAddress; }
        }
        public byte ReturnMessageNumber
        {
            get { return m_iRetMessageNumber; }
        }
        public byte NumberSelects
        {
            get { return m_iNumberSelects; }
            set { m_iNumberSelects = value; }
        }
        public LogEntryDataArgs LogEntryArgs
        {
            get { return (LogEntryDataArgs)m_LogEntryDataArgs; }
            set { m_LogEntryDataArgs = value; }
        }
        public RealTimeClockDataArgs RealTimeClockArgs
        {
            get { return (RealTimeClockDataArgs)m_RealTimeClockDataArgs; }
            set { m_RealTimeClockDataArgs = value; }
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Each message owns one frame object for its whole lifetime. The same frame buffer is used
        /// both to build outgoing requests and to hold the replies that get unpacked.
        /// </summary>
        public RS485Message()
        {
            m_MessageFrame = new RS485MessageFrame();
        }

        #endregion

        #region METHODS

        /// <summary>
        /// This method reads the message header info in the returned message.
        /// </summary>
        public void GetMessageHeaderInfo()
        {
            // The type byte is used exactly as received. Only the address and message-number bytes
            // are masked to 6 bits, which strips the 01 pattern carried in bits 6 and 7.
            m_iRetMessageType = (RS485MessageFrame.MessageType)MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGTYPE_OS];

            // message address is the lower 6-bits,  bits 6&7 are always 01
            m_iRetDestAddress = (byte)(MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DESTADDR_OS] & 0x3F);
            m_iRetSourceAddress = (byte)(MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_SRCADDR_OS] & 0x3F);
            m_iRetMessageNumber = (byte)(MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGNUM_OS] & 0x3F);
        }

        /// <summary>
        /// This method checks if the message has valid destination & source
        /// addresses
        /// </summary>
        public bool IsValidMsg(UInt16 l_LocalAddress)
        {
            GetMessageHeaderInfo();
            if (m_iRetMessageType == RS485MessageFrame.MessageType.SOH
                || m_iRetMessageType == RS485MessageFrame.MessageType.ACK
                || m_iRetMessageType == RS485MessageFrame.MessageType.NAK)
            {
                // Address 63 is the highest 6-bit value and is accepted alongside the local
                // address. Frames of any type other than SOH, ACK or NAK are rejected before the
                // address is checked.
                if (m_iRetDestAddress == l_LocalAddress ||
                    m_iRetDestAddress == 63)
                    return true;
                else 
                    return false;
            }
            else 
                return false;
        }

        //------------------------- MESSAGE BUILDING ---------------------------------
        /// <summary>
        /// This method builds a Clear Log Entries message to the remote unit. 
        /// </summary>
        public UInt16 BuildClearLogMessage()
        {
            // 6 bytes long
            UInt16 l_BuiltMsgBufferLength = 6;
            // if the buffer is bigger than minimum we have enough allocated memory
            if (m_MessageFrame.AllocatedRS485FrameBufferBytes >= l_BuiltMsgBufferLength)
            {
                // build the message
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGTYPE_OS] = (byte)RS485MessageFrame.MessageType.SOH;  // message type
                // Unlike the source and number bytes, the destination is written without OR-ing in
                // 0x40. The value from SendDestinationAddress goes out exactly as it is set.
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DESTADDR_OS] = (byte)(m_iDestAddress);  // 6-bit unit Address
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_SRCADDR_OS] = (byte)(m_iLocalAddress | 0x40);
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGNUM_OS] = (byte)((m_iMessageNumber) | 0x40);
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DATA_CMD_OS] = (byte)RS485MessageFrame.RPExtendedCommandType.RP_EXT_CLOG_CMD;   // message ID
                // Log message filter byte, bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[5] = (byte)((byte)m_LogEntryDataArgs.LogTypeSelected | 0x40);

                // once the message is formatted, save message length
                m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;

                // return result is the MESSAGE LENGTH
                m_MessageFrame.IsFrameEncoded = false;
            }
            else
            {
                // A return value of 0 means nothing was built, and the same 0 is stored as the
                // frame length so no stale frame is sent.
                l_BuiltMsgBufferLength = 0;
                m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;
            }
            return l_BuiltMsgBufferLength;
        }


        /// <summary>
        /// This method builds a "get log status" request message to the remote
        /// instrument. 
        /// </summary>
        public UInt16 BuildGetLogStatusMessage()
        {
            // 6 bytes long
            UInt16 l_BuiltMsgBufferLength = 6;
            // if the buffer is bigger than minimum we have enough allocated memory
            if (m_MessageFrame.AllocatedRS485FrameBufferBytes >= l_BuiltMsgBufferLength)
            {
                // build the message
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGTYPE_OS] = (byte)RS485MessageFrame.MessageType.SOH;  // message type
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DESTADDR_OS] = (byte)(m_iDestAddress);  // 6-bit unit Address
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_SRCADDR_OS] = (byte)(m_iLocalAddress | 0x40);
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGNUM_OS] = (byte)((m_iMessageNumber) | 0x40);
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DATA_CMD_OS] = (byte)RS485MessageFrame.RPExtendedCommandType.RP_EXT_GLOG_CMD;   // message ID
                // Log message filter byte, bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[5] = (byte)((byte)m_LogEntryDataArgs.LogTypeSelected | 0x40);

                // once the message is formatted, save message length
                m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;

                // return result is the MESSAGE LENGTH
                m_MessageFrame.IsFrameEncoded = false;
            }
            else
            {
                l_BuiltMsgBufferLength = 0;
                m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;
            }
            return l_BuiltMsgBufferLength;
        }


        /// <summary>
        /// This method builds a "Read Log Entry" request message to the 
        /// remote instrument. 
        /// </summary>
        public UInt16 BuildReadLogMessage()
        {
            // 6 bytes + log index array length
            UInt16 l_ArgsLength = m_LogEntryDataArgs.AssembleLogEntryDataArgs();
            // The total length is the 6-byte header plus whatever AssembleLogEntryDataArgs
            // reports. That call runs before the buffer-size check, so the args are assembled even
            // when the frame does not fit.
            UInt16 l_BuiltMsgBufferLength = (UInt16)(l_ArgsLength + 6);
            // if the buffer is bigger than minimum we have enough allocated memory
            if (m_MessageFrame.AllocatedRS485FrameBufferBytes >= l_BuiltMsgBufferLength)
            {
                // build the message
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGTYPE_OS] = (byte)RS485MessageFrame.MessageType.SOH; 
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DESTADDR_OS] = (byte)(m_iDestAddress);  // 6-bit unit Address
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_SRCADDR_OS] = (byte)(m_iLocalAddress | 0x40);
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGNUM_OS] = (byte)((m_iMessageNumber) | 0x40);
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DATA_CMD_OS] = (byte)RS485MessageFrame.RPExtendedCommandType.RP_EXT_RLOG_CMD;   // message ID
                // Log message filter byte, bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[5] = (byte)((byte)m_LogEntryDataArgs.LogTypeSelected | 0x40);

                // If the copy throws, the recorded frame length is reset to 0. Callers therefore
                // see 0 both when the buffer is too small and when the copy fails.
                try
                {
                    // copy the log index bytes after the message header
                    Array.Copy(m_LogEntryDataArgs.LogIndexBytes, 0,
                        m_MessageFrame.RS485MessageFrameBuffer, 6,
                        m_LogEntryDataArgs.LogIndexBytes.Length);

                    // once the message is formatted, save message length
                    m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;

                    // return result is the MESSAGE LENGTH
                    m_MessageFrame.IsFrameEncoded = false;
                }
                catch (Exception e)
                {
                    l_BuiltMsgBufferLength = 0;
                    m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;

                    object[] args = { };
                    FrmMessageWindow.WriteLine(e.Message, String.Format("BuildReadLogMessage()", args),
                        FrmMessageWindow.messageType.EXCEPTION);
                }
            }
            else
            {
                l_BuiltMsgBufferLength = 0;
                m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;
            }
            return l_BuiltMsgBufferLength;
        }

        /// <summary>
        /// This method builds a Real-Time Clock message to the user selected destination
        /// address.
        /// </summary>
        public UInt16 BuildRTCMessage()
        {
            // 6 bytes +  RTC arguments length
            UInt16 l_ArgsLength, l_ArgsLength2;
            l_ArgsLength = 0;
            // Only a SETTIME operation adds clock data to the frame. For any other flag the args
            // length stays 0 and the frame is 6 bytes, although RTCDataBytes is still copied at
            // offset 6 below.
            if ((RealTimeClockDataArgs.RTCOpFlag)m_RealTimeClockDataArgs.OpFlag
                == RealTimeClockDataArgs.RTCOpFlag.SETTIME)
                l_ArgsLength = m_RealTimeClockDataArgs.AssembleRTCDataArgs();
            else if ((byte)(RealTimeClockDataArgs.RTCOpFlag)m_RealTimeClockDataArgs.OpFlag == (byte)0)
                l_ArgsLength = 0;
            l_ArgsLength2 = (UInt16)(l_ArgsLength + 6);
            UInt16 l_BuiltMsgBufferLength = l_ArgsLength2; 
            // if the buffer is bigger than minimum we have enough allocated memory
            if (m_MessageFrame.AllocatedRS485FrameBufferBytes >= l_BuiltMsgBufferLength)
            {
                // build the message
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGTYPE_OS] = (byte)RS485MessageFrame.MessageType.SOH; 
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DESTADDR_OS] = (byte)(m_iDestAddress);  // 6-bit unit Address
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_SRCADDR_OS] = (byte)(m_iLocalAddress | 0x40);
                // message address is the lower 6-bits,  bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_MSGNUM_OS] = (byte)((m_iMessageNumber) | 0x40);
                m_MessageFrame.RS485MessageFrameBuffer[(int)RS485MessageFrame.AddressOffset.RS485MSG_DATA_CMD_OS] = (byte)RS485MessageFrame.RPExtendedCommandType.RP_EXT_RTC_CMD;   // message ID
                // RTC operation flag byte, bits 6&7 are always 01
                m_MessageFrame.RS485MessageFrameBuffer[5] = (byte)((byte)m_RealTimeClockDataArgs.OpFlag
                    | 0x40);

                try
                {
                    // copy the RTC data bytes after the message header
                    Array.Copy(m_RealTimeClockDataArgs.RTCDataBytes, 0,
                        m_MessageFrame.RS485MessageFrameBuffer, 6,
                        m_RealTimeClockDataArgs.RTCDataBytes.Length);

                    // once the message is formatted, save message length
                    m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;

                    // return result is the MESSAGE LENGTH
                    m_MessageFrame.IsFrameEncoded = false;
                }
                catch (Exception e)
                {
                    l_BuiltMsgBufferLength = 0;
                    m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;

                    object[] args = { };
                    FrmMessageWindow.WriteLine(e.Message, String.Format("BuildRTCMessage()", args),
                        FrmMessageWindow.messageType.EXCEPTION);
                }            
            }
            else
            {
                l_BuiltMsgBufferLength = 0;
                m_MessageFrame.BuiltMessageInFrameBufferLength = l_BuiltMsgBufferLength;
            }

            return l_BuiltMsgBufferLength;
        }

        //------------------------- MESSAGE UNPACKING -------------------------
        /// <summary>
        /// This method unpacks the received get log status response message
        /// from the remote unit.
        /// </summary>
        public bool UnpackGetLogStatusMessage()
        {
            bool l_Result;
            // If the text is not valid hex, Convert throws. The catch then logs the error and
            // returns false, and any field already parsed before the failure keeps its new value.
            try
            {
                // make sure the message is at least 12 bytes
                if (m_MessageFrame.BuiltMessageInFrameBufferLength >= 12)
                {
                    // unpack the version
                    LogEntryArgs.LogEntryVersion = 
                        Convert.ToUInt16(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)LogEntryDataArgs.LogEntryDataFieldOffset.RS485MSG_LOG_ENTRY_VERSION_OS, (int)LogEntryDataArgs.LogEntryDataFieldSize.RS485MSG_LOG_ENTRY_VERSION_FS), 16);
                    // unpack the total entries 
                    LogEntryArgs.TotalLogEntries = 
                        Convert.ToUInt16(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)LogEntryDataArgs.LogEntryDataFieldOffset.RS485MSG_LOG_TOTAL_ENTRIES_OS, (int)LogEntryDataArgs.LogEntryDataFieldSize.RS485MSG_LOG_TOTAL_ENTRIES_FS), 16);
                    l_Result = true;
                }
                else
                    l_Result = false;
            }
            catch (Exception e)
            {
                l_Result = false;
                object[] args = { };
                FrmMessageWindow.WriteLine(e.Message, String.Format("UnpackGetLogStatusMessage()", args),
                    FrmMessageWindow.messageType.EXCEPTION);
            }
            return l_Result;
        }

        /// <summary>
        /// This method unpacks the get log Read Log message response from the remote unit.
        /// </summary>
        public bool UnpackReadLogEntryMessage()
        {
            // The exception handler sets LogEntryBytesLength to 0, so after a failure callers
            // never see a stale length.
            try
            {
                // arguments bytes = message buffer length - header (4) - trailer (3) - entry status (1)
                Int16 l_ArgsLength = (Int16)(MessageFrame.BuiltMessageInFrameBufferLength - 8);
                // The range from 0 to 56 limits the copy into LogEntryBytes. Because the cast to
                // Int16 can go negative, a frame shorter than 8 bytes gives a negative length and
                // is refused here rather than passed to Array.Copy. For example, a 20-byte frame
                // leaves 12 data bytes, copied from offset 5.
                if (l_ArgsLength >= 0 && l_ArgsLength <= (int)LogEntryDataArgs.LogEntryDataFieldSize.RS485MSG_LOG_ENTRY_DATA_MAX_BYTES_FS)
                {
                    // unpack the status
                    LogEntryArgs.LogEntryStatus = MessageFrame.RS485MessageFrameBuffer[(int)LogEntryDataArgs.LogEntryDataFieldOffset.RS485MSG_LOG_STATUS_FLAG_OS];
                    // Bit 6 (0x40) is cleared so the status byte holds only its value bits. Every
                    // byte this protocol sets in the header area carries 0x40, so it has to be
                    // removed before the status is compared.
                    LogEntryArgs.LogEntryStatus = (byte)(LogEntryArgs.LogEntryStatus & ~0x40);

                    // save the data
                    Array.Copy(m_MessageFrame.RS485MessageFrameBuffer, (int)LogEntryDataArgs.LogEntryDataFieldOffset.RS485MSG_LOG_ENTRY_DATA_OS, 
                        m_LogEntryDataArgs.LogEntryBytes, 0, l_ArgsLength);
                    LogEntryArgs.LogEntryBytesLength = (UInt16)l_ArgsLength;

                    return true;
                }
                else
                {
                    LogEntryArgs.LogEntryBytesLength = 0;
                    return false;
                }
            }
            catch(Exception e)
            {
                LogEntryArgs.LogEntryBytesLength = 0;

                object[] args = { };
                FrmMessageWindow.WriteLine(e.Message, String.Format("UnpackReadLogEntryMessage()", args),
                    FrmMessageWindow.messageType.EXCEPTION);
                return false;
            }
        }

        /// <summary>
        /// This method unpacks the Real Time Clock acknowledge message response from the remote unit.
        /// </summary>
        public bool UnpackRTCResultsMessage()
        {
            bool l_Result;
            try
            {
                // make sure the message is at least 17 bytes
                if (m_MessageFrame.BuiltMessageInFrameBufferLength >= 17)
                {
                    // unpack the status
                    RealTimeClockArgs.RTCStatus = 
                        (RealTimeClockDataArgs.RTCStatusFlag)m_MessageFrame.RS485MessageFrameBuffer[(int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_STATUS_FLAG_OS];
                    // Bit 6 is cleared in the same way as in the other status bytes. The six
                    // fields that follow are each two ASCII hex characters, found at offsets 5, 7,
                    // 9, 11, 13 and 15. They end at byte 16, and that is why a frame must be at
                    // least 17 bytes long.
                    RealTimeClockArgs.RTCStatus = (RealTimeClockDataArgs.RTCStatusFlag)(byte)( 
                        (byte)RealTimeClockArgs.RTCStatus & ~0x40);
                    // unpack the Year
                    RealTimeClockArgs.RTCYear = Convert.ToByte(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_YEAR_OS, (int)RealTimeClockDataArgs.RTCDataFieldSize.RS485MSG_RTC_YEAR_FS), 16);
                    // unpack the Month
                    RealTimeClockArgs.RTCMonth = Convert.ToByte(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_MONTH_OS, (int)RealTimeClockDataArgs.RTCDataFieldSize.RS485MSG_RTC_MONTH_FS), 16);
                    // unpack the Day
                    RealTimeClockArgs.RTCDay = Convert.ToByte(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_DAY_OS, (int)RealTimeClockDataArgs.RTCDataFieldSize.RS485MSG_RTC_DAY_FS), 16);
                    // unpack the Hour
                    RealTimeClockArgs.RTCHour = Convert.ToByte(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_HOUR_OS, (int)RealTimeClockDataArgs.RTCDataFieldSize.RS485MSG_RTC_HOUR_FS), 16);
                    // unpack the Minute
                    RealTimeClockArgs.RTCMinute = Convert.ToByte(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_MINUTE_OS, (int)RealTimeClockDataArgs.RTCDataFieldSize.RS485MSG_RTC_MINUTE_FS), 16);
                    // unpack the Second
                    RealTimeClockArgs.RTCSecond = Convert.ToByte(System.Text.Encoding.UTF8.GetString(
                        m_MessageFrame.RS485MessageFrameBuffer, (int)RealTimeClockDataArgs.RTCDataFieldOffset.RS485MSG_RTC_SECOND_OS, (int)RealTimeClockDataArgs.RTCDataFieldSize.RS485MSG_RTC_SECOND_FS), 16);
                    l_Result = true;
                }
                else
                    l_Result = false;
            }
            catch (Exception e)
            {
                l_Result = false;
                object[] args = { };
                FrmMessageWindow.WriteLine(e.Message, String.Format("UnpackRTCResultsMessage()", args),
                    FrmMessageWindow.messageType.EXCEPTION);
            }
            return l_Result;
        }

        #endregion
    }
}
