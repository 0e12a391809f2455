using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramHarness m_Program;

        public StartTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        [Fact]
        public void MainFormOpensDisconnectedWithItsMenusAndChannelFilter()
        {
            Assert.Equal("Disconnected from USB dongle!", m_Program.StatusAtStart);
            Assert.Equal(new[] { "File", "Dongle", "Node", "Options", "Help" },
                m_Program.Ui(() => m_Program.Field<MenuStrip>("m_MenuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")).ToArray()));
            ToolStripComboBox l_Filter = m_Program.Field<ToolStripComboBox>("m_ToolStripComboBoxChannelFilter");
            Assert.Equal(new[] { "All" }.Concat(Enumerable.Range(0, 16).Select(i => i.ToString())),
                m_Program.Ui(() => l_Filter.Items.Cast<object>().Select(o => o.ToString()).ToArray()));
            Assert.Equal("4", m_Program.Ui(() => l_Filter.Text));
            // Started with -adminstatus, the Node menu keeps Upload Script.
            Assert.Contains(m_Program.Field<ToolStripMenuItem>("m_UploadScriptToolStripMenuItem"),
                m_Program.Ui(() => m_Program.Field<ToolStripMenuItem>("m_NodeToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().ToArray()));
        }
    }

    public class RS485ReplyTests
    {
        /// <summary>
        /// Reads a forwarded reply as the log workers do: check the checksum over the whole line,
        /// drop the node address, then read the header.
        /// </summary>
        private static RS485Message Read(byte[] l_Reply, out bool l_bChecksumGood)
        {
            RS485Message l_Message = new RS485Message();
            RS485MessageFrame l_Frame = l_Message.MessageFrame;
            l_Frame.RS485MessageFrameBuffer = l_Reply;
            l_Frame.BuiltMessageInFrameBufferLength = l_Frame.AllocatedRS485FrameBufferBytes;
            l_bChecksumGood = l_Frame.DecodeRS485MessageFrame();
            Array.Copy(l_Reply, 7, l_Reply, 1, l_Reply.Length - 7);
            l_Frame.BuiltMessageInFrameBufferLength -= 6;
            l_Message.GetMessageHeaderInfo();
            l_Message.LogEntryArgs = new LogEntryDataArgs();
            return l_Message;
        }

        [Fact]
        public void GoodLogStatusReplyIsAcceptedAndItsPayloadRead()
        {
            bool l_bChecksumGood;
            RS485Message l_Reply = Read(Encoding.UTF8.GetBytes("\x06" + "0A1B2C@`A01060003HfJ"), out l_bChecksumGood);
            Assert.True(l_bChecksumGood);
            Assert.Equal(RS485MessageFrame.MessageType.ACK, l_Reply.ReturnMessageType);
            Assert.Equal(1, l_Reply.ReturnMessageNumber);
            Assert.True(l_Reply.UnpackGetLogStatusMessage());
            Assert.Equal(0x0106, l_Reply.LogEntryArgs.LogEntryVersion);
            Assert.Equal(3, l_Reply.LogEntryArgs.TotalLogEntries);
        }

        [Fact]
        public void CorruptedChecksumAndNakAreRefused()
        {
            bool l_bChecksumGood;
            Read(Encoding.UTF8.GetBytes("\x06" + "0A1B2C@`A01060004HfJ"), out l_bChecksumGood);
            Assert.False(l_bChecksumGood);

            // A NAK with a good checksum (made by the program's own encoder) is not an ACK.
            RS485MessageFrame l_Frame = new RS485MessageFrame();
            byte[] l_Nak = Encoding.UTF8.GetBytes("\x15" + "0A1B2C@`A");
            Array.Copy(l_Nak, l_Frame.RS485MessageFrameBuffer, l_Nak.Length);
            l_Frame.BuiltMessageInFrameBufferLength = (ushort)l_Nak.Length;
            int l_iLength = l_Frame.EncodeRS485Message() - 2;
            RS485Message l_Reply = Read(l_Frame.RS485MessageFrameBuffer.Take(l_iLength).ToArray(), out l_bChecksumGood);
            Assert.True(l_bChecksumGood);
            Assert.Equal(RS485MessageFrame.MessageType.NAK, l_Reply.ReturnMessageType);
        }
    }
}
