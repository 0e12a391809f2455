using System;
using System.Text;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// The checks the log workers make on a forwarded reply line, fed the
    /// line as the serial port pools it: checksum over the whole line, then the node address fields
    /// dropped so the header starts at byte 1, then the header and the payload.
    /// </summary>
    public class RS485ReplyTests
    {
        private static RS485Message Take(string l_sLine, out bool l_bChecksumGood)
        {
            RS485Message l_Message = new RS485Message();
            RS485MessageFrame l_Frame = l_Message.MessageFrame;
            l_Message.LogEntryArgs = new LogEntryDataArgs();
            l_Frame.RS485MessageFrameBuffer = Encoding.UTF8.GetBytes(l_sLine);
            l_Frame.BuiltMessageInFrameBufferLength = l_Frame.AllocatedRS485FrameBufferBytes;
            l_bChecksumGood = l_Frame.DecodeRS485MessageFrame();
            Array.Copy(l_Frame.RS485MessageFrameBuffer, 7, l_Frame.RS485MessageFrameBuffer, 1, l_Frame.BuiltMessageInFrameBufferLength - 7);
            l_Frame.BuiltMessageInFrameBufferLength -= 6;
            l_Message.GetMessageHeaderInfo();
            return l_Message;
        }

        [Theory]
        [InlineData("\u00060A1B2C@`A01060003HfJ", true, RS485MessageFrame.MessageType.ACK, 1)]
        [InlineData("\u00060A1B2C@`A01060004HfJ", false, RS485MessageFrame.MessageType.ACK, 1)]
        [InlineData("\u00060A1B2C@`A01060003HfK", false, RS485MessageFrame.MessageType.ACK, 1)]
        [InlineData("\u00150A1B2C@`Ao}C", true, RS485MessageFrame.MessageType.NAK, 1)]
        [InlineData("\u00060A1B2C@`B01060003~IK", true, RS485MessageFrame.MessageType.ACK, 2)]
        public void ReplyChecksumTypeAndMessageNumber(string l_sLine, bool l_bChecksumGood, RS485MessageFrame.MessageType l_Type, int l_iNumber)
        {
            bool l_bDecoded;
            RS485Message l_Reply = Take(l_sLine, out l_bDecoded);
            Assert.Equal(l_bChecksumGood, l_bDecoded);
            Assert.Equal(l_Type, l_Reply.ReturnMessageType);
            Assert.Equal(l_iNumber, l_Reply.ReturnMessageNumber);
        }

        [Fact]
        public void LogStatusReplyGivesVersionAndEntryCount()
        {
            bool l_bDecoded;
            RS485Message l_Reply = Take("\u00060A1B2C@`A01060003HfJ", out l_bDecoded);
            Assert.True(l_Reply.UnpackGetLogStatusMessage());
            Assert.Equal(0x0106, l_Reply.LogEntryArgs.LogEntryVersion);
            Assert.Equal(3, l_Reply.LogEntryArgs.TotalLogEntries);
        }

        /// <summary>
        /// The status byte of a read entry: bit 0 an entry came back, bit 1 the end of the log.
        /// The download counts entries against the status reply with these ("More logs than
        /// status reply." when the end is not flagged at the count, "Less logs ..." when it comes
        /// early).
        /// </summary>
        [Theory]
        [InlineData("\u00060A1B2C@`AA0078820F0800055363616E207374617274GtF", true, false)]
        [InlineData("\u00060A1B2C@`AC0078820F0800055363616E207374617274~NK", true, true)]
        [InlineData("\u00060A1B2C@`ABNuB", false, true)]
        public void ReadEntryReplyFlagsAndRecord(string l_sLine, bool l_bEntry, bool l_bEnd)
        {
            bool l_bDecoded;
            RS485Message l_Reply = Take(l_sLine, out l_bDecoded);
            Assert.True(l_bDecoded);
            Assert.True(l_Reply.UnpackReadLogEntryMessage());
            LogEntryDataArgs l_Args = l_Reply.LogEntryArgs;
            Assert.Equal(l_bEntry, (l_Args.LogEntryStatus & (byte)LogEntryDataArgs.LogStatusBitMasks.ENTRY_RETURNED_FLAG) != 0);
            Assert.Equal(l_bEnd, (l_Args.LogEntryStatus & (byte)LogEntryDataArgs.LogStatusBitMasks.END_LOG_FLAG) != 0);
            Assert.Equal(l_bEntry ? "0078820F0800055363616E207374617274" : "", Encoding.UTF8.GetString(l_Args.LogEntryBytes, 0, l_Args.LogEntryBytesLength));
        }
    }
}
