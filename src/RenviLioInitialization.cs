/*
 * Defines shared pieces of an RS485 serial link tool: form-level delegate types, state enums and
 * timing constants; default serial port settings; a frame buffer class; and two argument classes
 * for log and clock requests. RS485MessageFrame holds a 256-byte buffer and a length counter.
 * EncodeRS485Message appends a footer after the counted bytes and advances the length: a two-sum
 * modulo-255 checksum packed into three bytes in the 0x40–0x7F range, then CR LF.
 * DecodeRS485MessageFrame expects the counted bytes to end at those three checksum bytes, and
 * recomputes both sums over the whole span, which must come out zero. LogEntryDataArgs and
 * RealTimeClockDataArgs write their numeric fields as ASCII hex characters into fixed arrays.
 * Exceptions in these methods are caught, written to FrmMessageWindow and reported through the
 * return value instead of being rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Media;

namespace RenviLio
{
    public partial class FrmRenviLio : Form
    {

        #region local variables
        /// <summary>
        /// Static, so one counter is shared by every FrmRenviLio instance; as a byte it holds only
        /// 0–255.
        /// </summary>
        private static byte m_iSequenceNumber = 0x00;
        /// <summary>
        /// Delegate types for setting or reading form controls; an instance of one can be passed to
        /// Control.Invoke or BeginInvoke so the call runs on the thread that owns the form.
        /// </summary>
        delegate void UpdateComboBoxDelegate(String l_sChannel);
        delegate void UpdateTimerEnableDelegate(bool l_bEnableStatus);
        delegate void UpdateRenviLioFormMenuItemControlsDelegate(bool l_bEnableStatus);
        /// <summary>
        /// Takes an enable flag and an image for each of six buttons in a fixed order (connect,
        /// ping, update, stop, add node, remove node), then one flag for the connect/disconnect
        /// menu item.
        /// </summary>
        delegate void UpdateRenviLioFormButtonControlsDelegate(bool l_bConnectEnableStatus, Bitmap l_ConnectButtonImage,
                                                                bool l_bPingEnableStatus, Bitmap l_sPingButtonImage,
                                                                bool l_bUpdateEnableStatus, Bitmap l_sUpdateButtonImage,
                                                                bool l_bStopEnableStatus, Bitmap l_StopButtonImage,
                                                                bool l_bAddNodeEnableStatus, Bitmap l_AddNodeButtonImage,
                                                                bool l_bRemoveNodeEnableStatus, Bitmap l_RemoveNodeButtonImage,
                                                                bool l_bConnectDisconnectMenuItemEnabled);
        delegate void UpdateRenviLioFormProgressBarStepDelegate(UInt16 l_iStatusStripProgressBarStep);
        /// <summary>
        /// The flag selects whether the bar is stepped instead of set to the given value.
        /// </summary>
        delegate void UpdateRenviLioFormProgressBarValueDelegate(UInt16 l_iStatuStripProgressBarValue, bool l_bUseProgressBarStep);
        delegate void UpdateRenviLioFormStatusLabelDelegate(string l_sStatusBarTextValue);
        /// <summary>
        /// Takes three cursors: one each for the main form, the sub form and the OpenGL panel.
        /// </summary>
        delegate void UpdateRenviLioFormMouseCursorsDelegate(Cursor l_iRenviLioFormCursorType, 
                                                              Cursor l_iRenviLioSubFormCursorType, 
                                                              Cursor l_iOpenGLPanelCursorType);
        /// <summary>
        /// The two getters return the control's text as a string, and the setter takes the new
        /// text.
        /// </summary>
        delegate string GetComboBoxText();
        delegate string GetTextBoxText();
        delegate void SetTextBoxText(string l_sText);
        #endregion local declarations

        #region local enums
        /// <summary>
        /// UInt16-backed, so its values cast directly to and from UInt16.
        /// </summary>
        enum mainState : UInt16
        {
            READY = 0,
            DISCONNECTED = 1,
            BUSY = 2,
            BUSYMULTIPING = 3
        }
        /// <summary>
        /// UInt16-backed like mainState, with three values numbered 0 to 2.
        /// </summary>
        enum iconState : UInt16
        {
            GREEN = 0,
            GRAY = 1,
            RED = 2
        }
        #endregion local enums

        /// <summary>
        /// Destruct() runs inside try so that base.Dispose still runs if it throws. Only the disposing
        /// path calls it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }



        #region local static variables
        /// <summary>
        /// Static array with five slots shared by all form instances; every slot is null until
        /// something assigns a Bitmap to it.
        /// </summary>
        static Bitmap[] m_InitGraphics = new Bitmap[5];
        #endregion

        #region enums
        /// <summary>
        /// Milliseconds: the wait for one forwarded RS485 reply, and the pause that lets the form
        /// show a status update from another thread.
        /// </summary>
        enum CONST_SLDCFG
        {
            CONST_RSRSP_TIMEOUT = 3000,
            THREAD_EVENT_PROCESS_TIME = 250
        }

        /// <summary>
        /// Each RS485 message is attempted at most three times.
        /// </summary>
        enum CONST_RS485_MSG_PARAM
        {
            MSG_RETRY_LIMIT = 3
        }
        #endregion

    }


    /// <summary>
    /// Every member is static, so the empty constructor creates nothing of use and a change made
    /// through any code is seen by all readers. The defaults describe 38400 baud, 8 data bits, no
    /// parity, one stop bit and no handshake.
    /// </summary>
    public class RS485COMSettings
    {
        #region constructors
        public RS485COMSettings()
        {
        }
        #endregion

        public static string m_sRS485COMPort = "COM1:";
        public static int m_iRS485BaudRate = 38400;
        public static Parity m_RS485Parity = Parity.None;
        public static int m_iRS485DataBits = 8;
        public static StopBits m_RS485StopBits = StopBits.One;
        public static Handshake m_RS485HandShake = Handshake.None;
        /// <summary>
        /// Matches the 256-byte buffer that RS485MessageFrame allocates.
        /// </summary>
        public static UInt16 m_iRS485BufferSize = 256;



    }

    /// <summary>
    /// Holds one outgoing or incoming frame. The byte array, the count of meaningful bytes in it
    /// and the encoded flag are the only state, and the encode and decode methods read and update
    /// all three.
    /// </summary>
    public class RS485MessageFrame
    {
        #region constructors
        public RS485MessageFrame()
        {
            m_iRS485MessageInBufferLength = 0x00;
            m_bIsEncoded = false;
            // The runtime zero-fills the new 256-byte array, and the length starts at zero, so a
            // new frame counts no bytes.
            m_iRS485MessageFrameBufferBytes = new byte[m_iRS485MessageFrameBufferLength];
        }
        #endregion

        #region accessors
        /// <summary>
        /// Reports the real array length, which can differ from 256 once the setter of
        /// RS485MessageFrameBuffer has swapped in another array.
        /// </summary>
        public UInt16 AllocatedRS485FrameBufferBytes
        {
            get
            {
                UInt16 l_iAllocatedBufferSpace = (UInt16)m_iRS485MessageFrameBufferBytes.Length;
                return (l_iAllocatedBufferSpace);
            }
        }
        /// <summary>
        /// EncodeRS485Message reads this as the footer's start and adds 5 to it.
        /// DecodeRS485MessageFrame expects it to stop right after the three checksum bytes, so any
        /// CR LF must not be counted.
        /// </summary>
        public UInt16 BuiltMessageInFrameBufferLength
        {
            get
            {
                UInt16 l_iBuiltMessageLength = (UInt16)m_iRS485MessageInBufferLength;
                return (l_iBuiltMessageLength);
            }
            set
            {
                m_iRS485MessageInBufferLength = value;
            }
        }
        /// <summary>
        /// The array itself is handed out and taken in, so writes through either side change the
        /// frame. The setter checks neither null nor length.
        /// </summary>
        public byte[] RS485MessageFrameBuffer
        {
            get
            {
                return (m_iRS485MessageFrameBufferBytes);
            }
            set
            {
                m_iRS485MessageFrameBufferBytes = value;
            }
        }
        /// <summary>
        /// EncodeRS485Message sets this true on success and false on failure.
        /// DecodeRS485MessageFrame sets it false only when the checksum matches.
        /// </summary>
        public bool IsFrameEncoded
        {
            get
            {
                return (m_bIsEncoded);
            }
            set
            {
                m_bIsEncoded = value;
            }
        }
        /// <summary>
        /// Reads offset 3 and clears bit 6 (0x40) with the 0xBF mask; for example 0x45 becomes
        /// 0x05, while bit 7 is kept.
        /// </summary>
        public byte MessageNumber
        {
            get
            {
                return((byte)(m_iRS485MessageFrameBufferBytes[(byte)AddressOffset.RS485MSG_MSGNUM_OS] & 0xBF));
            }
        }
        public bool IsAckMsg
        {
            get
            {
                bool l_bIsAckMsg;
                // Compares offset 0, the message type field, with 0x06.
                if(m_iRS485MessageFrameBufferBytes[0] == (byte)RS485MessageFrame.MessageType.ACK)
                {
                    l_bIsAckMsg = true;
                }
                else
                {
                    l_bIsAckMsg = false;
                }
                return(l_bIsAckMsg);
            }
        }


        public bool IsNakMsg
        {
            get
            {
                bool l_bIsNakMsg;
                // Same test as IsAckMsg, against 0x15.
                if (m_iRS485MessageFrameBufferBytes[0] == (byte)RS485MessageFrame.MessageType.NAK)
                {
                    l_bIsNakMsg = true;
                }
                else
                {
                    l_bIsNakMsg = false;
                }
                return (l_bIsNakMsg);
            }
        }

        /// <summary>
        /// The high NAK code shares offset 4 with the data/command field and the low one uses
        /// offset 5; both clear bit 6 as MessageNumber does.
        /// </summary>
        public byte NakCodeHigh
        {
            get
            {
                return ((byte)(m_iRS485MessageFrameBufferBytes[(byte)AddressOffset.RS485_NAK_CODE_HIGH_OS] & 0xBF));
            }
        }
        public byte NakCodeLow
        {
            get
            {
                return ((byte)(m_iRS485MessageFrameBufferBytes[(byte)AddressOffset.RS485_NAK_CODE_LOW_OS] & 0xBF));
            }
        }

        #endregion

        #region local enums
        /// <summary>
        /// C# lets enum members refer to members declared after them, so the footer size resolves
        /// to 3 checksum bytes plus 2 terminator bytes, which is 5.
        /// </summary>
        public enum FieldSize : byte
        {
            RS485MSG_FOOTER_FS = (byte)FieldSize.RS485MSG_CHKSUM_FS + (byte)FieldSize.RS485MSG_TERM_FS,
            RS485MSG_TERM_FS = 2,
            RS485MSG_CHKSUM_FS = 3,
            RS485MSG_SRCADDR_FS = 1,
            RS485MSG_DESTADDR_FS = 1,
            RS485MSG_MSGTYPE_FS = 1,
            RS485MSG_DATACMD_FS = 1,
            RS485_NUMSELECTS_FS = 1,
            RS485MSG_MSGNUM_FS = 1,
            RS485_MACADDR_FS = 6,
            RS485_NAK_CODE_HIGH_FS = 1,
            RS485_NAK_CODE_LOW_FS = 1
        }

        //'public enum for the message type field, what the type of message we are sending
        public enum MessageType : byte
        {
            SOH = 0x01,
            ACK = 0x06,
            NAK = 0x15
        }

        //'public enum for the message type field, what the type of command we are sending
        public enum CommandType : byte
        {
            /// <summary>
            /// The derived commands resolve to FWD 0x4B, SBT 0x49 and SMT 0x4A.
            /// </summary>
            ST_CMD = 0x44,
            RT_CMD = 0x45,
            FWD_CMD = (byte)CommandType.ST_CMD + 0x07,
            SBT_CMD = (byte)CommandType.ST_CMD + 0x05,
            SMT_CMD = (byte)CommandType.ST_CMD + 0x06
        }

        //the offsets to the872 beginning of each message header field
        public enum AddressOffset : byte
        {
            /// <summary>
            /// Resolves to: type 0, destination 1, source 2, message number 3, data/command 4. NAK
            /// high is also 4, NAK low, select count and tag start are all 5.
            /// </summary>
            RS485MSG_MSGSTART_OS = 0x00,
            RS485MSG_MSGTYPE_OS = (byte)AddressOffset.RS485MSG_MSGSTART_OS,
            RS485MSG_DESTADDR_OS = (byte)AddressOffset.RS485MSG_MSGTYPE_OS + 0x01,
            RS485MSG_SRCADDR_OS = (byte)AddressOffset.RS485MSG_DESTADDR_OS + 0x01,
            RS485MSG_MSGNUM_OS = (byte)AddressOffset.RS485MSG_SRCADDR_OS + 0x01,
            RS485MSG_DATA_CMD_OS = (byte)AddressOffset.RS485MSG_MSGNUM_OS + 0x01,
            RS485_NAK_CODE_HIGH_OS = (byte)AddressOffset.RS485MSG_DATA_CMD_OS,
            RS485_NAK_CODE_LOW_OS = (byte)AddressOffset.RS485MSG_DATA_CMD_OS + 0x01,
            RS485MSG_NUMSELECTS_OS = (byte)AddressOffset.RS485MSG_DATA_CMD_OS + 0x01,
            RS485MSG_TAGSTART_OS = (byte)AddressOffset.RS485MSG_NUMSELECTS_OS
        }

        //the sizes of the different headers
        public enum MessageHeaderSize : int
        {
            /// <summary>
            /// FWD and RT headers come to 5 bytes (offset 4 plus a 1-byte command). SMT, SBT and ST
            /// add a 1-byte select count and come to 6.
            /// </summary>
            FWD_MSG_HEADER_SZ = (int)AddressOffset.RS485MSG_DATA_CMD_OS + (int)FieldSize.RS485MSG_DATACMD_FS,
            SMT_MSG_HEADER_SZ = (int)MessageHeaderSize.RT_MSG_HEADER_SZ + (int)FieldSize.RS485_NUMSELECTS_FS,
            SBT_MSG_HEADER_SZ = (int)MessageHeaderSize.RT_MSG_HEADER_SZ + (int)FieldSize.RS485_NUMSELECTS_FS,
            RT_MSG_HEADER_SZ = (int)AddressOffset.RS485MSG_DATA_CMD_OS + (int)FieldSize.RS485MSG_DATACMD_FS,
            ST_MSG_HEADER_SZ = (int)AddressOffset.RS485MSG_NUMSELECTS_OS + (int)FieldSize.RS485_NUMSELECTS_FS
        }

        /// <summary>
        /// Positions in a forwarded reply: the ACK, the node address as three two-character hex
        /// fields, then the frame from its TO address on.
        /// </summary>
        public enum FrameBufferIndices : int
        {
            DEVICE_ADDR1_RS485_SERIAL_PORT_INDEX = 1,
            DEVICE_ADDR2_RS485_SERIAL_PORT_INDEX = 3,
            DEVICE_ADDR3_RS485_SERIAL_PORT_INDEX = 5,
            TO_ADDR1_RS485_SERIAL_PORT_INDEX = 7
        }

        //public enum for the termination bytes
        public enum TermBytes : byte 
        { 
            /// <summary>
            /// EncodeRS485Message writes these two bytes last, after the checksum.
            /// </summary>
            CR = 0x0D,
            LF = 0x0A 
        }


        public enum RPExtendedMessageHeaderSize : int
        {
            /// <summary>
            /// All four extended headers come to 6 bytes: the 5-byte RT header plus one byte.
            /// </summary>
            RP_EXT_RLOG_MSG_HEADER_SZ = (int)MessageHeaderSize.RT_MSG_HEADER_SZ + 0x01,
            RP_EXT_GLOG_MSG_HEADER_SZ = (int)MessageHeaderSize.RT_MSG_HEADER_SZ + 0x01,
            RP_EXT_CLOG_MSG_HEADER_SZ = (int)MessageHeaderSize.RT_MSG_HEADER_SZ + 0x01,
            RP_EXT_RTC_MSG_HEADER_SZ = (int)MessageHeaderSize.RT_MSG_HEADER_SZ + 0x01
        }

        public enum RPExtendedCommandType : byte
        {
            /// <summary>
            /// Resolves to 0x4A, 0x49, 0x48 and 0x47. RLOG and GLOG have the same byte values as
            /// SMT_CMD and SBT_CMD, so a command byte alone does not tell those pairs apart.
            /// </summary>
            RP_EXT_RLOG_CMD = 0x4A,
            RP_EXT_GLOG_CMD = (byte)RPExtendedCommandType.RP_EXT_RLOG_CMD - 0x01,
            RP_EXT_CLOG_CMD = (byte)RPExtendedCommandType.RP_EXT_RLOG_CMD - 0x02,
            RP_EXT_RTC_CMD = (byte)RPExtendedCommandType.RP_EXT_RLOG_CMD - 0x03
        }

        #endregion

        #region local variables
        byte[] m_iRS485MessageFrameBufferBytes;
        UInt16 m_iRS485MessageInBufferLength;
        bool m_bIsEncoded;
        const UInt16 m_iRS485MessageFrameBufferLength = 256;
        /// <summary>
        /// Public static and not const, so any code can reassign it for every frame.
        /// </summary>
        public static byte RS485MSG_BCADDR = 0x3F;
        #endregion

        #region public methods

        /// <summary>
        /// Returns false and leaves the buffer untouched when the recorded length is longer than
        /// the array. Otherwise it zeroes the whole array.
        /// </summary>
        public bool ClearRS485MessageFrame()
        {
            bool l_bSuccess = true;
            Exception l_FrameException = null;

            //check to see if the length of the message frame is valid
            l_bSuccess = true;
            if (m_iRS485MessageInBufferLength > m_iRS485MessageFrameBufferBytes.Length)
            {
                l_bSuccess = false;
            }

            if (l_bSuccess == true)
            {
                try
                {
                    // Clears the full array, not just the counted bytes. The length and the
                    // encoded flag are not reset, so a cleared frame can still report its old
                    // length.
                    Array.Clear(m_iRS485MessageFrameBufferBytes, 0x00, m_iRS485MessageFrameBufferBytes.Length);
                }
                catch (Exception l_ClearFrameException)
                {
                    l_FrameException = l_ClearFrameException;
                    l_bSuccess = false;
                    FrmMessageWindow.WriteLine(l_FrameException.Message,
                                                            String.Format("ClearRS485MessageFrame()"),
                                                            FrmMessageWindow.messageType.EXCEPTION);
                }
            }



            return (l_bSuccess);
        }
        /// <summary>
        /// Verifies the checksum at the end of the counted bytes and returns true only when both
        /// running sums reach zero. A mismatch leaves the length and the encoded flag as they were,
        /// while a bad length or an exception also resets the length to 0.
        /// </summary>
        public bool DecodeRS485MessageFrame()
        {
            bool l_bSuccess = true;
            int l_iFrameIndex;
            int l_iSum1;
            int l_iSum2;
            int l_iDecodeStartIndex;
            byte l_iEncodedData;
            byte l_iEncodedData1;
            byte l_iEncodedData2;
            byte l_iDecodedData1;
            byte l_iDecodedData2;
            Exception l_FrameException = null;

            //initialize variables
            l_iDecodeStartIndex = 0;
            l_iFrameIndex = l_iDecodeStartIndex;
            l_iSum1 = l_iFrameIndex;
            l_iSum2 = l_iSum1;
            l_iEncodedData = 0x00;
            l_iEncodedData1 = l_iEncodedData;
            l_iEncodedData2 = l_iEncodedData;
            l_bSuccess = true;

            // The subtraction runs in int, so a length below 3 gives a negative value and is
            // rejected rather than wrapping; a length past the array end is rejected too.
            try
            {
                //check to see if the length of the message frame is valid
                if ((m_iRS485MessageInBufferLength - (byte)FieldSize.RS485MSG_CHKSUM_FS) < 0 ||  
                    m_iRS485MessageInBufferLength > m_iRS485MessageFrameBufferBytes.Length)
                {
                    l_bSuccess = false;
                    m_iRS485MessageInBufferLength = 0x00;
                }

                if (l_bSuccess == true)
                {
                    //grab the encoded data from the frame buffer
                    l_iDecodeStartIndex = (int)m_iRS485MessageInBufferLength - (int)FieldSize.RS485MSG_CHKSUM_FS;
                    // The three checksum bytes are taken as the last three counted bytes; for a
                    // length of 10 they sit at indices 7, 8 and 9, and the sums cover indices 0–6.
                    l_iFrameIndex = l_iDecodeStartIndex;
                    // The 0xBF mask removes the 0x40 bit that EncodeRS485Message sets on every
                    // checksum byte.
                    l_iEncodedData = (byte)(m_iRS485MessageFrameBufferBytes[l_iFrameIndex] & 0xBF);
                    l_iFrameIndex++;
                    l_iEncodedData1 = (byte)(m_iRS485MessageFrameBufferBytes[l_iFrameIndex] & 0xBF);
                    l_iFrameIndex++;
                    l_iEncodedData2 = (byte)(m_iRS485MessageFrameBufferBytes[l_iFrameIndex] & 0xBF);

                    
                    //decode the data
                    l_iDecodedData1 = (byte)(((byte)(l_iEncodedData1 << 0x06) & 0xC0) | l_iEncodedData);
                    // The first check byte is rebuilt from the low six bits of the first encoded
                    // byte, plus the low two bits of the second moved to bits 6–7. The second
                    // check byte takes bits 2–5 of the second encoded byte as its low nibble and
                    // the low nibble of the third as its high nibble.
                    l_iDecodedData2 = (byte)(((byte)(l_iEncodedData1 >> 0x02) & 0x0F) | ((byte)(l_iEncodedData2 << 0x04) & 0xF0));
                    

                    //compute the modular sums
                    for (l_iFrameIndex = 0; l_iFrameIndex < l_iDecodeStartIndex; l_iFrameIndex++)
                    {
                        // Same modulo-255 running sums as the encoder, both starting at 0.
                        l_iSum1 = (l_iSum1 + m_iRS485MessageFrameBufferBytes[l_iFrameIndex]) % 0xFF;
                        l_iSum2 = (l_iSum2 + l_iSum1) % 0xFF;
                    }
                    
                    // Adding the two check bytes to a valid frame drives both sums to zero. For
                    // message bytes 0x01 0x02 the sums are 3 and 4; check byte 248 makes them 251
                    // and 0, and check byte 4 makes them 0 and 0.
                    l_iSum1 = (l_iSum1 + l_iDecodedData1) % 0xFF;
                    l_iSum2 = (l_iSum2 + l_iSum1) % 0xFF;

                    l_iSum1 = (l_iSum1 + l_iDecodedData2) % 0xFF;
                    l_iSum2 = (l_iSum2 + l_iSum1) % 0xFF;

                    if ((l_iSum1 != 0x00) || (l_iSum2 != 0x00))
                    {
                        l_bSuccess = false;
                    }
                    else
                    {
                        // Only the flag changes on success; the length still counts the checksum
                        // bytes.
                        m_bIsEncoded = false;
                    }
                }
            }
            catch (Exception l_BuildException)
            {
                l_FrameException = l_BuildException;
                l_bSuccess = false;
                // Any exception resets the count, so the frame holds no usable message afterwards.
                m_iRS485MessageInBufferLength = 0x00;
                FrmMessageWindow.WriteLine(l_FrameException.Message,
                                                        String.Format("DecodeRS485Message()"),
                                                        FrmMessageWindow.messageType.EXCEPTION);
                                                                    }

            return (l_bSuccess);
        }

        /// <summary>
        /// Appends the 5-byte footer after the counted bytes and returns the new length, or -1 if
        /// there was no room or an exception occurred. It does not consult IsFrameEncoded, so each
        /// call appends another footer after the current length.
        /// </summary>
        public int EncodeRS485Message()
            {
                int l_iFrameIndex;
                int l_iSum1;
                int l_iSum2;
                bool l_bSuccess;
                int l_iEncodeStartIndex;
                byte l_iEncodedData;
                byte l_iUnEncodedData;
                byte l_iWorkingCopy;
                byte l_iWorkingCopy2;
                Exception l_FrameException = null;

                //initialize variables
                l_iWorkingCopy = 0x00;
                l_iWorkingCopy2 = l_iWorkingCopy;
                l_iFrameIndex = l_iWorkingCopy2;
                l_iSum1 = l_iFrameIndex;
                l_iSum2 = l_iSum1;
                l_iEncodedData = l_iWorkingCopy;
                l_iUnEncodedData = l_iEncodedData;
                l_iWorkingCopy = l_iUnEncodedData;
                l_bSuccess = false;

                //the footer starts right after the message in the frame buffer
                l_iEncodeStartIndex = m_iRS485MessageInBufferLength;

                //make sure we have enough space for the footer
                if ((l_iEncodeStartIndex + (int)FieldSize.RS485MSG_FOOTER_FS ) > m_iRS485MessageFrameBufferBytes.Length)
                {
                    // The footer needs 5 bytes past the length; a length of 252 needs 257 bytes
                    // and is refused, while 251 fits and ends exactly at 256.
                    l_iEncodeStartIndex = -1;
                    l_bSuccess = true;
                    m_bIsEncoded = false;
                }

                // In this method l_bSuccess is set on the paths that skip or abandon encoding, so
                // false here means encoding proceeds.
                if (!l_bSuccess)
                {
                    try
                    {
                        //Compute the modular check Sum
                        for (l_iFrameIndex = 0; l_iFrameIndex < m_iRS485MessageInBufferLength; l_iFrameIndex++)
                        {
                            // Both sums start at 0 and stay in 0–254. For bytes 0x01 0x02 they end
                            // at 3 and 4.
                            l_iSum1 = (l_iSum1 + (int)m_iRS485MessageFrameBufferBytes[l_iFrameIndex]) % 0xFF;
                            l_iSum2 = (l_iSum2 + l_iSum1) % 0xFF;
                        }

                        // The two check bytes are chosen so the decoder's sums return to zero.
                        // With sums 3 and 4, the first is 255 - 7 = 248 (0xF8) and the second is
                        // 255 - (3 + 248) % 255 = 4. For an empty message both come out 255.
                        l_iWorkingCopy = (byte)(0xFF - ((l_iSum1 + l_iSum2) % 0xFF));
                        l_iWorkingCopy2 = (byte)(0xFF - (l_iSum1 + (int)l_iWorkingCopy) % 0xFF);

                        // The two check bytes are spread over three bytes of six, six and four
                        // bits, each with 0x40 set, which keeps all three in 0x40–0x7F and away
                        // from the CR, LF and message type values. For 0xF8 and 0x04 the bytes are
                        // 0x78, 0x53 and 0x40.
                        l_iUnEncodedData = (byte)((l_iWorkingCopy & 0x3F) | 0x40);
                        l_iEncodedData = (byte)(((l_iWorkingCopy & 0xC0) >> 0x06) | ((l_iWorkingCopy2 & 0x0F) << 0x02) | 0x40);
                        l_iWorkingCopy = (byte)(((l_iWorkingCopy2 & 0xF0) >> 0x04) | 0x40);

                        // Write order is the checksum bytes, then CR, then LF, which is the order
                        // DecodeRS485MessageFrame reads the checksum in.
                        m_iRS485MessageFrameBufferBytes[l_iEncodeStartIndex] = l_iUnEncodedData;
                        l_iEncodeStartIndex++;
                        m_iRS485MessageFrameBufferBytes[l_iEncodeStartIndex] = l_iEncodedData;
                        l_iEncodeStartIndex++;
                        m_iRS485MessageFrameBufferBytes[l_iEncodeStartIndex] = l_iWorkingCopy;
                        l_iEncodeStartIndex++;
                        m_iRS485MessageFrameBufferBytes[l_iEncodeStartIndex] = (byte)TermBytes.CR;
                        l_iEncodeStartIndex++;
                        m_iRS485MessageFrameBufferBytes[l_iEncodeStartIndex] = (byte)TermBytes.LF;
                        l_iEncodeStartIndex++;
                        
                        // The new length includes CR LF and equals the returned index; a 10-byte
                        // message becomes 15.
                        m_iRS485MessageInBufferLength = (UInt16)l_iEncodeStartIndex;
                        m_bIsEncoded = true;
                    }
                    catch (Exception l_BuildException)
                    {
                        l_FrameException = l_BuildException;
                        // On an exception, -1 is returned. The length is not advanced, though some
                        // footer bytes may already be in the buffer.
                        l_iEncodeStartIndex = -1;
                        l_bSuccess = true;
                        m_bIsEncoded = false;
                        FrmMessageWindow.WriteLine(l_FrameException.Message,
                                                                String.Format("EncodeRS485Message()"),
                                                                FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                return(l_iEncodeStartIndex);
            }
        #endregion

    }

    /// <summary>
    /// Holds the fields of one log entry request or reply. Only the entry index is turned into wire
    /// bytes, as four ASCII hex characters in LogIndexBytes.
    /// </summary>
    class LogEntryDataArgs
    {
        #region local enums
        public enum LogEntryDataFieldSize: byte
        {
            RS485MSG_LOG_ENTRY_DATA_MAX_BYTES_FS = 56,
            RS485MSG_LOG_TOTAL_ENTRIES_FS = 4,
            RS485MSG_LOG_ENTRY_INDEX_FS = 4,
            RS485MSG_LOG_ENTRY_VERSION_FS = 4,
            RS485MSG_LOG_STATUS_FLAG_FS = 1,
            RS485MSG_LOG_TYPE_FS = 1
        }

        //the offsets to the872 beginning of each message header field
        public enum LogEntryDataFieldOffset : byte
        {
            /// <summary>
            /// Resolves to: status flag and entry version at 4, entry data and log type at 5, entry
            /// index at 6, total entries at 8.
            /// </summary>
            RS485MSG_LOG_TYPE_OS = (byte)LogEntryDataFieldOffset.RS485MSG_LOG_ENTRY_DATA_OS,
            RS485MSG_LOG_ENTRY_INDEX_OS = (byte)LogEntryDataFieldOffset.RS485MSG_LOG_TYPE_OS + (byte)LogEntryDataFieldSize.RS485MSG_LOG_TYPE_FS,  
            RS485MSG_LOG_ENTRY_VERSION_OS = (byte)LogEntryDataFieldOffset.RS485MSG_LOG_STATUS_FLAG_OS, 
            RS485MSG_LOG_STATUS_FLAG_OS = (byte)RS485MessageFrame.AddressOffset.RS485MSG_DATA_CMD_OS,
            RS485MSG_LOG_TOTAL_ENTRIES_OS = (byte)LogEntryDataFieldOffset.RS485MSG_LOG_STATUS_FLAG_OS + (byte)LogEntryDataFieldSize.RS485MSG_LOG_TOTAL_ENTRIES_FS,
            RS485MSG_LOG_ENTRY_DATA_OS = (byte)LogEntryDataFieldOffset.RS485MSG_LOG_STATUS_FLAG_OS + (byte)LogEntryDataFieldSize.RS485MSG_LOG_STATUS_FLAG_FS,
        }

        /// <summary>
        /// Bit masks for the status byte: bit 0 for an entry returned, bit 1 for the end of the
        /// log.
        /// </summary>
        public enum LogStatusBitMasks : byte
        {
            ENTRY_RETURNED_FLAG = 0x01,
            END_LOG_FLAG = 0x02
        }

        public enum ReturnEntryStatusFlag : byte
        {
            ENTRY_RETURNED = 0x01,
            ENTRY_NOT_RETURNED = 0x00

        }

        public enum EndLogStatusFlag : byte
        {
            END_LOG = 0x01,
            NOT_END_LOG = 0x00
        }

        public enum LogType : byte
        {
            SYSTEM_LOG = 0x00,
            DETECTION_LOG = 0x01
        }


        #endregion

        #region local variables
        LogType m_LogType;
        /// <summary>
        /// Maps a value 0–15 to its uppercase hex digit.
        /// </summary>
        string m_NibbleLookup;
        UInt16 m_iLogEntryIndex;
        UInt16 m_iTotalLogEntries;
        UInt16 m_iLogEntryVersion;
        byte m_iLogEntryStatus;
        byte[] m_LogEntryDataBytes;
        /// <summary>
        /// The constructor does not set this, so it starts at 0.
        /// </summary>
        UInt16 m_iLogEntryDataBytesLength;
        byte[] m_LogIndexDataBytes;
        #endregion

        #region constructors
        /// <summary>
        /// Allocates a 4-byte index array (one ASCII digit per nibble of the UInt16 index) and a
        /// 56-byte entry data array, both zero-filled.
        /// </summary>
        public LogEntryDataArgs()
        {
            m_LogType = LogType.SYSTEM_LOG;
            m_iLogEntryIndex = 0x00;
            m_iTotalLogEntries = 0x00;
            m_iLogEntryVersion = 0x00;
            m_iLogEntryStatus = 0x00;
            m_LogIndexDataBytes = new byte[(byte)LogEntryDataFieldSize.RS485MSG_LOG_ENTRY_INDEX_FS];
            m_LogEntryDataBytes = new byte[(byte)LogEntryDataFieldSize.RS485MSG_LOG_ENTRY_DATA_MAX_BYTES_FS];
            m_NibbleLookup = "0123456789ABCDEF";
        }
        #endregion 

        #region accessors
        public LogType LogTypeSelected
        {
            get
            {
                return (m_LogType);
            }
            set
            {
                m_LogType = value;
            }

        }
        public UInt16 LogEntryIndex
        {
            get
            {
                return (m_iLogEntryIndex);
            }
            set
            {
                m_iLogEntryIndex = value;
            }

        }
        public UInt16 TotalLogEntries
        {
            get
            {
                return (m_iTotalLogEntries);
            }
            set
            {
                m_iTotalLogEntries = value;
            }

        }
        public UInt16 LogEntryVersion
        {
            get
            {
                return (m_iLogEntryVersion);
            }
            set
            {
                m_iLogEntryVersion = value;
            }

        }
        public byte LogEntryStatus
        {
            get
            {
                return (m_iLogEntryStatus);
            }
            set
            {
                m_iLogEntryStatus = value;
            }

        }

        /// <summary>
        /// Both arrays are returned by reference, so callers read and fill the same storage this
        /// object holds.
        /// </summary>
        public byte[] LogIndexBytes
        {
            get
            {
                return (m_LogIndexDataBytes);
            }
        }

        public byte[] LogEntryBytes
        {
            get
            {
                return(m_LogEntryDataBytes);
            }

        }

        public UInt16 LogEntryBytesLength
        {
            get
            {
                return (m_iLogEntryDataBytesLength);
            }
            set
            {
                m_iLogEntryDataBytesLength = value;
            }

        }
        #endregion

        #region public methods
        /// <summary>
        /// Writes the index as four ASCII hex digits, most significant first, and returns 4, or 0
        /// if an exception occurred. For example, index 300 (0x012C) becomes the characters 0, 1,
        /// 2, C.
        /// </summary>
        public UInt16 AssembleLogEntryDataArgs()
        {
            UInt16 l_iDataLength;
            byte l_Nibble;
            Exception l_LogEntryException = null;

            //initialize the variables
            l_iDataLength = 0x00;
            l_Nibble = 0x00;

            try
            {
                //retreive the log entry index
                l_Nibble = (byte)((m_iLogEntryIndex & 0xF000) >> 0x0C);
                // Each mask and shift yields a value in 0–15, so the lookup index stays in range.
                m_LogIndexDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex(l_Nibble);
                l_iDataLength = (UInt16)(l_iDataLength + 0x01);
                l_Nibble = (byte)((m_iLogEntryIndex & 0x0F00) >> 0x08);
                m_LogIndexDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex(l_Nibble);
                l_iDataLength = (UInt16)(l_iDataLength + 0x01);
                l_Nibble = (byte)((m_iLogEntryIndex & 0x00F0) >> 0x04);
                m_LogIndexDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex(l_Nibble);
                l_iDataLength = (UInt16)(l_iDataLength + 0x01);
                l_Nibble = (byte)(m_iLogEntryIndex & 0x000F);
                m_LogIndexDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex(l_Nibble);
                l_iDataLength = (UInt16)(l_iDataLength + 0x01);
            }
            catch (Exception l_RTCException)
            {
                l_LogEntryException = l_RTCException;
                // On an exception the return is 0, though earlier digits may already be written.
                l_iDataLength = 0x00;
                FrmMessageWindow.WriteLine(l_LogEntryException.Message,
                                String.Format("AssembleLogEntryDataArgs()"),
                                FrmMessageWindow.messageType.EXCEPTION);
            }

            return (l_iDataLength);
        }

        /// <summary>
        /// Indexes the lookup string and casts the char to its ASCII code. A nibble above 15 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte ConvertNibbleToASCIIHex(byte l_Nibble)
        {
            byte l_Hex;
            l_Hex = (byte)m_NibbleLookup[l_Nibble];
            return (l_Hex);
        }




        #endregion
        

    }


    /// <summary>
    /// Holds a clock get/set request. Only the six time bytes are turned into wire bytes, as 12
    /// ASCII hex characters; the operation and status flags are kept as fields only.
    /// </summary>
    class RealTimeClockDataArgs
    {
        #region local enums
        public enum RTCDataFieldSize : byte
        {
            RS485MSG_RTC_OP_FLAG_FS = 1,
            RS485MSG_RTC_STATUS_FLAG_FS = 1,
            RS485MSG_RTC_YEAR_FS = 2,
            RS485MSG_RTC_MONTH_FS = 2,
            RS485MSG_RTC_DAY_FS = 2,
            RS485MSG_RTC_HOUR_FS = 2,
            RS485MSG_RTC_MINUTE_FS = 2,
            RS485MSG_RTC_SECOND_FS = 2
        }

        //the offsets to the872 beginning of each message header field
        public enum RTCDataFieldOffset : byte
        {
            /// <summary>
            /// Resolves to: status flag 4, operation flag and year 5, month 7, day 9, hour 11,
            /// minute 13, second 15.
            /// </summary>
            RS485MSG_RTC_OP_FLAG_OS = (byte)RS485MessageFrame.AddressOffset.RS485MSG_NUMSELECTS_OS,
            RS485MSG_RTC_STATUS_FLAG_OS = (byte)RS485MessageFrame.AddressOffset.RS485MSG_DATA_CMD_OS,
            RS485MSG_RTC_YEAR_OS = (byte)RTCDataFieldOffset.RS485MSG_RTC_STATUS_FLAG_OS + (byte)RTCDataFieldSize.RS485MSG_RTC_STATUS_FLAG_FS,
            RS485MSG_RTC_MONTH_OS = (byte)RTCDataFieldOffset.RS485MSG_RTC_YEAR_OS + (byte)RTCDataFieldSize.RS485MSG_RTC_YEAR_FS,
            RS485MSG_RTC_DAY_OS = (byte)RTCDataFieldOffset.RS485MSG_RTC_MONTH_OS + (byte)RTCDataFieldSize.RS485MSG_RTC_MONTH_FS,
            RS485MSG_RTC_HOUR_OS = (byte)RTCDataFieldOffset.RS485MSG_RTC_DAY_OS + (byte)RTCDataFieldSize.RS485MSG_RTC_DAY_FS,
            RS485MSG_RTC_MINUTE_OS = (byte)RTCDataFieldOffset.RS485MSG_RTC_HOUR_OS + (byte)RTCDataFieldSize.RS485MSG_RTC_HOUR_FS,
            RS485MSG_RTC_SECOND_OS = (byte)RTCDataFieldOffset.RS485MSG_RTC_MINUTE_OS + (byte)RTCDataFieldSize.RS485MSG_RTC_MINUTE_FS
        }

        public enum RTCOpFlag : byte
        {
            GETTIME = 0x00,
            SETTIME = 0x01
        }

        public enum RTCStatusFlag : byte
        {
            UNSTOPPED = 0x00,
            STOPPED = 0x01
        }

        #endregion

        #region local variables

        RTCOpFlag m_iOpFlag;
        RTCStatusFlag m_iRTCStatus;
        byte m_iRTCYear;
        byte m_iRTCMonth;
        byte m_iRTCDay;
        byte m_iRTCHour;
        byte m_iRTCMinute;
        byte m_iRTCSecond;
        string m_NibbleLookup;
        byte[] m_RTCDataBytes;
        /// <summary>
        /// Six time fields at two characters each make 12, the exact size of the output array.
        /// </summary>
        const UInt16 m_RTCDataLength = 0x0C;
        #endregion

        #region constructors
        public RealTimeClockDataArgs()
        {
            m_iOpFlag = RTCOpFlag.GETTIME;
            m_iRTCStatus = RTCStatusFlag.UNSTOPPED;
            m_iRTCYear = 0x00;
            m_iRTCMonth = 0x00;
            m_iRTCDay = 0x00;
            m_iRTCHour = 0x00;
            m_iRTCMinute = 0x00;
            m_iRTCSecond = 0x00;
            // Zero-filled, so it reads as all zero bytes until AssembleRTCDataArgs runs.
            m_RTCDataBytes = new byte[m_RTCDataLength];
            m_NibbleLookup = "0123456789ABCDEF";
        }
        #endregion 

        #region accessors
        public RTCOpFlag OpFlag
        {
            get
            {
                return (m_iOpFlag);
            }
            set
            {
                m_iOpFlag = value;
            }
        }

        public RTCStatusFlag RTCStatus
        {
            get
            {
                return (m_iRTCStatus);
            }
            set
            {
                m_iRTCStatus = value;
            }
        }

        public byte RTCYear
        {
            get
            {
                return (m_iRTCYear);
            }
            set
            {
                m_iRTCYear= value;
            }
        }
        public byte RTCMonth
        {
             get
            {
                return (m_iRTCMonth);
            }
            set
            {
                m_iRTCMonth= value;
            }
       }
       public byte RTCDay
        {
             get
             {
                 return (m_iRTCDay);
             }
             set
             {
                 m_iRTCDay = value;
             }
       }
       public byte RTCHour
        {
            get
            {
                return (m_iRTCHour);
            }
            set
            {
                m_iRTCHour = value;
            }
       }
       public byte RTCMinute
        {
             get
             {
                 return (m_iRTCMinute);
             }
             set
             {
                 m_iRTCMinute = value;
             }
       }
       public byte RTCSecond
        {
            get
            {
                return (m_iRTCSecond);
            }
            set
            {
                m_iRTCSecond = value;
            }
       }
       /// <summary>
       /// Returned by reference; the content is valid only after AssembleRTCDataArgs has filled it.
       /// </summary>
       public byte[] RTCDataBytes
        {
            get
            {
                return (m_RTCDataBytes);
            }
        }

        #endregion




    #region public methods

    /// <summary>
    /// Same lookup as in LogEntryDataArgs; a value above 15 throws, which the caller catches.
    /// </summary>
    public byte ConvertNibbleToASCIIHex(byte l_Nibble)
    {
        byte l_Hex;
        l_Hex = (byte)m_NibbleLookup[l_Nibble];
        return (l_Hex);
    }

    /// <summary>
    /// Writes each time byte as two hex digits, high nibble first, and returns 12, or 0 after an
    /// exception. The digits are hex, so decimal-looking output needs BCD input: a minute of 0x45
    /// gives "45", but 45 stored as 0x2D gives "2D".
    /// </summary>
    public UInt16 AssembleRTCDataArgs()
    {
        UInt16 l_iDataLength;
        int l_Nibble;
        Exception l_RTCException = null;

        //initialize the variables
        l_iDataLength = 0x00;
        l_Nibble = 0x00;

        try
        {
            //convert the year, RapidTag indicates year up to last two digits
            l_Nibble = (m_iRTCYear & 0xF0) >> 0x04;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            l_Nibble = m_iRTCYear & 0x0F;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            //convert the month
            l_Nibble = (m_iRTCMonth & 0xF0) >> 0x04;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            l_Nibble = m_iRTCMonth & 0x0F;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);


            //convert the day
            l_Nibble = (m_iRTCDay & 0xF0) >> 0x04;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            l_Nibble = m_iRTCDay & 0x0F;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);


            //convert the hour
            l_Nibble = (m_iRTCHour & 0xF0) >> 0x04;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            l_Nibble = m_iRTCHour & 0x0F;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            //convert the minute
            l_Nibble = (m_iRTCMinute & 0xF0) >> 0x04;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            l_Nibble = m_iRTCMinute & 0x0F;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            //convert the second
            l_Nibble = (m_iRTCSecond & 0xF0) >> 0x04;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);

            l_Nibble = m_iRTCSecond & 0x0F;
            m_RTCDataBytes[l_iDataLength] = ConvertNibbleToASCIIHex((byte)l_Nibble);
            l_iDataLength = (UInt16)(l_iDataLength + 0x01);
        }
        catch (Exception l_RTCException2)
        {
            l_RTCException = l_RTCException2;
            // Digits written before the exception stay in the array, but the returned 0 marks the
            // data unusable.
            l_iDataLength = 0x00;
            FrmMessageWindow.WriteLine(l_RTCException.Message,
                            String.Format("AssembleRTCDataArgs()"),
                            FrmMessageWindow.messageType.EXCEPTION);
        }

        // On success this is 12, the full array length.
        return (l_iDataLength);
    }


    #endregion
        
    
    }

}
