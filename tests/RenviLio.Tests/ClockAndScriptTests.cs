using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// Node clock (Node -> Date/Time Configuration) and script upload (Node -> Upload Script)
    /// against the dongle stand-in, then the RTC frame and script CRC rules they rest on.
    /// </summary>
    [Collection("Program")]
    public class ClockAndScriptTests
    {
        private readonly ProgramHarness m_Program;

        public ClockAndScriptTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        private string Text(Control l_Control)
        {
            return m_Program.Ui(() => l_Control.Text);
        }

        [Fact]
        public void SetThenReadTheAntennaClock()
        {
            m_Program.Connect();
            m_Program.Click("m_ToolStripButtonPing");
            Assert.True(ProgramHarness.WaitFor(() => m_Program.Status.StartsWith("Found Node"), 30000), m_Program.Status);
            // select the antenna as a click on it does
            m_Program.Ui(() =>
            {
                foreach (ElriRenNode l_Node in m_Program.Field<OpenGLPanel>("m_OpenGLPanel").PanelNodeList)
                {
                    l_Node.DisableMoveSelect();
                    if (l_Node.OperatingMacAddress.GetHexString(true, '-') == "0A-1B-2C")
                        l_Node.EnableMoveSelect();
                }
            });
            FrmSetDateTime l_Form = m_Program.OpenDialog<FrmSetDateTime>("m_SetDateTimeToolStripMenuItem");
            Label l_Status = ProgramHarness.Private<Label>(l_Form, "FrmSetDateTimeLabelStatusInfo");
            try
            {
                m_Program.Ui(() =>
                {
                    ProgramHarness.Private<TextBox>(l_Form, "FrmSetDateTimeTextBoxMacAddressByteOne").Text = "00";
                    ProgramHarness.Private<TextBox>(l_Form, "FrmSetDateTimeTextBoxMacAddressByteTwo").Text = "1C";
                    ProgramHarness.Private<TextBox>(l_Form, "FrmSetDateTimeTextBoxMacAddressByteThree").Text = "2C";
                    l_Form.DatePickerDateTime = new DateTime(2021, 3, 4, 5, 6, 7);
                });
                m_Program.Ui(() => ProgramHarness.Press(l_Form, "FrmSetDateTimeButtonApply"));
                Assert.True(ProgramHarness.WaitFor(() => Text(l_Status) == "Node clock set.", 15000), Text(l_Status));
                m_Program.Ui(() => ProgramHarness.Press(l_Form, "FrmSetDateTimeButtonRead"));
                Assert.True(ProgramHarness.WaitFor(() => Text(l_Status).StartsWith("Node clock: 04/03/2021, 5:06:"), 15000), Text(l_Status));
            }
            finally
            {
                m_Program.Ui(() => ProgramHarness.Press(l_Form, "FrmSetDateTimeButtonClose"));
            }
        }

        /// <summary>
        /// A refused chunk is sent again from its pair's start (the 6th: the last pair, read short
        /// at the end of the file); a dongle gone during the transfer fails the upload and frees
        /// the form.
        /// </summary>
        [Theory]
        [InlineData("", "Upload Complete!")]
        [InlineData("refusechunk 2", "Upload Complete!")]
        [InlineData("refusechunk 6", "Upload Complete!")]
        [InlineData("refusechunk 1", "Upload Failed!")]
        public void UploadAScriptAndTheNodeCrcMatches(string l_sDongleKey, string l_sResult)
        {
            // 200 bytes: the count 200 big-endian, then 197 ones and a two; CRC 0x05FE
            byte[] l_Image = Enumerable.Repeat((byte)1, 200).ToArray();
            l_Image[0] = 0;
            l_Image[1] = 200;
            l_Image[199] = 2;
            string l_sFile = Path.Combine(m_Program.PortDir, "script.bin");
            File.WriteAllBytes(l_sFile, l_Image);
            string l_sNodes = Path.Combine(ProgramHarness.RepoDir, "stubs", "dongle", "nodes.txt");
            if (l_sDongleKey != "")
            {
                m_Program.Disconnect();
                File.WriteAllText(l_sFile + ".nodes", File.ReadAllText(l_sNodes) + "\n[dongle]\n" + l_sDongleKey + "\n");
                m_Program.StartDongle(l_sFile + ".nodes");
            }
            try
            {
                m_Program.Connect();
                FrmUploadScript l_Form = m_Program.OpenDialog<FrmUploadScript>("m_UploadScriptToolStripMenuItem");
                try
                {
                    m_Program.Ui(() =>
                    {
                        string[] l_Bytes = { "00", "1C", "2C", "00", "00", "0A", "1B", "2C" };
                        string[] l_Boxes = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
                        for (int i = 0; i < 8; i++)
                            ProgramHarness.Private<TextBox>(l_Form, "FrmUploadScriptTextBoxMacAddressByte" + l_Boxes[i]).Text = l_Bytes[i];
                        l_Form.ChannelUpDownValue = 4;
                    });
                    // Open shows the file dialog; pick the file as a user types it there
                    FileDialog l_FileDialog = ProgramHarness.Private<OpenFileDialog>(l_Form, "FrmUploadScriptOpenFileDialog");
                    l_Form.BeginInvoke((Action)(() => ProgramHarness.Private<Button>(l_Form, "FrmUploadScriptButtonOpen").PerformClick()));
                    Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => ProgramHarness.Private<Form>(l_FileDialog, "form").Visible), 10000), "no file dialog");
                    m_Program.Ui(() =>
                    {
                        ProgramHarness.Private<ComboBox>(l_FileDialog, "fileNameComboBox").Text = l_sFile;
                        ProgramHarness.Private<Button>(l_FileDialog, "openSaveButton").PerformClick();
                    });
                    Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Form.CRCLabelInfoText) == "0x05FE", 10000), m_Program.Ui(() => l_Form.CRCLabelInfoText));
                    Assert.Equal("script.bin", m_Program.Ui(() => l_Form.ScriptNameLabelText));
                    Assert.Equal("File length: 200 bytes", m_Program.Ui(() => l_Form.StatusLabelText));

                    m_Program.Ui(() => ProgramHarness.Press(l_Form, "FrmUploadScriptButtonUpload"));
                    if (l_sResult == "Upload Failed!")
                    {
                        // while the first chunk waits for its reply, hold the form until the
                        // worker waits to show the first pair's progress, and unplug the dongle
                        Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Form.StatusLabelText) == "Uploading Image...", 10000));
                        m_Program.Ui(() =>
                        {
                            System.Threading.Thread.Sleep(3000);
                            m_Program.StopDongle();
                            Assert.True(ProgramHarness.WaitFor(() => !m_Program.Field<RPSerialPort>("m_RPSerialPort").DonglePort.IsOpen, 10000));
                        });
                    }
                    Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Form.StatusLabelText.StartsWith("Upload ")), 60000), m_Program.Ui(() => l_Form.StatusLabelText));
                    Assert.StartsWith(l_sResult, m_Program.Ui(() => l_Form.StatusLabelText));
                }
                finally
                {
                    Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Form.ButtonCloseEnabled), 30000));
                    m_Program.Ui(() => ProgramHarness.Press(l_Form, "FrmUploadScriptButtonClose"));
                }
            }
            finally
            {
                if (l_sResult == "Upload Failed!")
                {
                    m_Program.StartDongle(l_sNodes);
                    m_Program.ClickAndWait("m_ToolStripButtonConnect", "Disconnected from USB dongle!", 10000);
                }
                else if (l_sDongleKey != "")
                {
                    m_Program.Disconnect();
                    m_Program.StartDongle(l_sNodes);
                }
            }
        }

        [Theory]
        [InlineData(1, "\x01 @EGA150304050607")]
        [InlineData(0, "\x01 @EG@")]
        public void RtcFrameCarriesTheOperationAndTheSetTime(byte l_Op, string l_sFrame)
        {
            RS485Message l_Message = new RS485Message();
            l_Message.SendDestinationAddress = (byte)RS485Message.RS485MsgNodes.DONGLE;
            l_Message.SendSourceAddress = (byte)RS485Message.RS485MsgNodes.NMS;
            l_Message.SendMessageNumber = 5;
            l_Message.RealTimeClockArgs = new RealTimeClockDataArgs { OpFlag = (RealTimeClockDataArgs.RTCOpFlag)l_Op, RTCYear = 21, RTCMonth = 3, RTCDay = 4, RTCHour = 5, RTCMinute = 6, RTCSecond = 7 };
            l_Message.BuildRTCMessage();
            Assert.Equal(l_sFrame, System.Text.Encoding.ASCII.GetString(l_Message.MessageFrame.RS485MessageFrameBuffer, 0, l_Message.MessageFrame.BuiltMessageInFrameBufferLength));
        }

        [Fact]
        public void RtcReplyGivesTheStatusAndTheClock()
        {
            // the reply after the address is cut out: ACK, header, status 0x40|stopped, YYMMDDhhmmss
            RS485Message l_Message = new RS485Message();
            l_Message.MessageFrame.RS485MessageFrameBuffer = System.Text.Encoding.ASCII.GetBytes("\x06@`EA15030405173BXYZ");
            l_Message.MessageFrame.BuiltMessageInFrameBufferLength = 20;
            RealTimeClockDataArgs l_Clock = new RealTimeClockDataArgs();
            l_Message.RealTimeClockArgs = l_Clock;
            Assert.True(l_Message.UnpackRTCResultsMessage());
            Assert.Equal(RealTimeClockDataArgs.RTCStatusFlag.STOPPED, l_Clock.RTCStatus);
            Assert.Equal(new byte[] { 0x15, 3, 4, 5, 0x17, 0x3B }, new[] { l_Clock.RTCYear, l_Clock.RTCMonth, l_Clock.RTCDay, l_Clock.RTCHour, l_Clock.RTCMinute, l_Clock.RTCSecond });
        }

        /// <summary>
        /// CRC-16 (reflected 0xA001, initial 0) over the count the first two bytes give, bytes
        /// past the end of the file counting as 0.
        /// </summary>
        [Theory]
        [InlineData("000B313233343536373839", 0x5E4C)]
        [InlineData("0005AB", 0x2C71)]
        public void ScriptCrcCoversTheCountedBytes(string l_sHex, int l_iCrc)
        {
            string l_sFile = Path.GetTempFileName();
            byte[] l_Bytes = Enumerable.Range(0, l_sHex.Length / 2).Select(i => Convert.ToByte(l_sHex.Substring(2 * i, 2), 16)).ToArray();
            File.WriteAllBytes(l_sFile, l_Bytes);
            using (FrmUploadScript l_Form = new FrmUploadScript())
            using (FileStream l_Stream = File.OpenRead(l_sFile))
            {
                MethodInfo l_Crc = typeof(FrmUploadScript).GetMethod("Helper_CRC16Calculate", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(l_iCrc, (ushort)(short)l_Crc.Invoke(l_Form, new object[] { l_Stream }));
            }
            File.Delete(l_sFile);
        }
    }
}
