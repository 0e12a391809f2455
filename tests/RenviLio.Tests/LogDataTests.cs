using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// Node -> Log Data Manager against the dongle stand-in: the sample antenna 0A-1B-2C (10-27-44)
    /// on channel 4 has five log records of version 1.6; 0A-1B-2D (10-27-45) is an indicator.
    /// </summary>
    [Collection("Program")]
    public class LogDataTests : IDisposable
    {
        private readonly ProgramHarness m_Program;
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "renvilio-log-" + Guid.NewGuid().ToString("N"));

        public LogDataTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
            Directory.CreateDirectory(m_sDir);
        }

        public void Dispose()
        {
            // a failed test leaves no dialog behind for the next one
            m_Program.Ui(() =>
            {
                foreach (Form l_Form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    l_Form.DialogResult = DialogResult.Cancel;
            });
            Directory.Delete(m_sDir, true);
        }

        [Fact]
        public void DownloadWritesTheLogDecodedThenClearLogEmptiesIt()
        {
            FrmDownloadLogData l_Dialog = OpenLogDataManager("10-27-44");
            Assert.Equal(4m, m_Program.Ui(() => l_Dialog.ChannelUpDownValue));
            Assert.Equal("0A1B2C", m_Program.Ui(() => l_Dialog.MacAddressByteSix + l_Dialog.MacAddressByteSeven + l_Dialog.MacAddressByteEight));
            FillAddressAndOutputs(l_Dialog);
            string l_sLog = Path.Combine(m_sDir, "node.log");
            Save(l_Dialog, l_sLog, "Create File?");
            Click(l_Dialog, "FrmDownloadLogDataButtonDownload");
            Assert.True(WaitForDialogStatus(l_Dialog, "Log entries downloaded successfully.", 30000), DialogStatus(l_Dialog));

            Assert.Equal(new string[] { "0,0278820F0800000600", "1,0078820F0800055363616E207374617274",
                "2,0378820F081E00E28011606000020A4116C00000DB400000", "3,0478820F081E14E28011606000020A01", "4,0178820F082000030500" },
                File.ReadAllLines(l_sLog).Skip(1));
            Assert.StartsWith("SYSTEM_LOG(0),", File.ReadAllLines(l_sLog)[0]);
            Assert.Equal(new string[] { "",
                "0: 15/02/2020 08:00:00 - System Info: System ready ",
                "1: 15/02/2020 08:00:05 - Text Data: Scan start",
                "2: 15/02/2020 08:30:00 - Apparel: E28011606000020A entered zone at lat:45.5000000, long:-73.5000000 on multiplexer channel 1 ",
                "3: 15/02/2020 08:30:20 - Apparel: E28011606000020A exited zone on multiplexer channel 1 ",
                "4: 15/02/2020 08:32:00 - Error Code: RFID reader state machine - Receiver timeout error " },
                File.ReadAllLines(Path.Combine(m_sDir, "node.txt")).Skip(1));
            Assert.Equal(new string[] { "0,15/02/2020 08:00:00,Time valid,System info code,System ready,",
                "1,15/02/2020 08:00:05,Time valid,Ascii text,Scan start,",
                "2,15/02/2020 08:30:00,Time valid,Apparel entered field,E28011606000020A,45.5000000,-73.5000000,1,",
                "3,15/02/2020 08:30:20,Time valid,Apparel exited field,E28011606000020A,1,",
                "4,15/02/2020 08:32:00,Time valid,Error code,RFID reader state machine,Receiver timeout error," },
                File.ReadAllLines(Path.Combine(m_sDir, "node.csv")).Skip(1));

            Click(l_Dialog, "FrmDownloadLogDataButtonClear", false);
            Answer("Clear Log Data", DialogResult.Yes);
            Assert.True(WaitForDialogStatus(l_Dialog, "Log Cleared.", 30000), DialogStatus(l_Dialog));
            Save(l_Dialog, Path.Combine(m_sDir, "after.log"), "Create File?");
            Click(l_Dialog, "FrmDownloadLogDataButtonDownload");
            Assert.True(WaitForDialogStatus(l_Dialog, "No available log entries to download!", 30000), DialogStatus(l_Dialog));
            Assert.Equal(0, new FileInfo(Path.Combine(m_sDir, "after.log")).Length);
            Click(l_Dialog, "FrmDownloadLogDataButtonClose");
        }

        [Fact]
        public void CancelStopsTheDownloadWithNothingWritten()
        {
            // the sample nodes, the antenna with a log long enough to cancel in
            string l_sSample = Path.Combine(ProgramHarness.RepoDir, "stubs", "dongle", "nodes.txt");
            string l_sNodes = Path.Combine(m_sDir, "nodes.txt");
            string[] l_Lines = File.ReadAllLines(l_sSample);
            int l_iNext = Array.IndexOf(l_Lines, "[node 0A-1B-2D]");
            File.WriteAllLines(l_sNodes, l_Lines.Take(l_iNext).Concat(Enumerable.Repeat("log 0078820F0800055363616E207374617274", 20000)).Concat(l_Lines.Skip(l_iNext)));
            RestartDongle(l_sNodes);
            try
            {
                FrmDownloadLogData l_Dialog = OpenLogDataManager("10-27-44");
                FillAddressAndOutputs(l_Dialog);
                Save(l_Dialog, Path.Combine(m_sDir, "cancel.log"), "Create File?");
                Click(l_Dialog, "FrmDownloadLogDataButtonDownload");
                Assert.True(ProgramHarness.WaitFor(() => DialogStatus(l_Dialog).StartsWith("Downloading log entry"), 30000), DialogStatus(l_Dialog));
                Click(l_Dialog, "FrmDownloadLogDataButtonCancel");
                Assert.True(WaitForDialogStatus(l_Dialog, "Log entry download cancelled.", 30000), DialogStatus(l_Dialog));
                Assert.Equal(0, new FileInfo(Path.Combine(m_sDir, "cancel.log")).Length);
                Assert.Equal(new string[] { "cancel.log", "nodes.txt" }, Directory.GetFiles(m_sDir).Select(Path.GetFileName).OrderBy(n => n));
                Click(l_Dialog, "FrmDownloadLogDataButtonClose");
            }
            finally
            {
                RestartDongle(l_sSample);
            }
        }

        [Fact]
        public void DownloadAndClearWithTheDongleGoneReportIt()
        {
            FrmDownloadLogData l_Dialog = OpenLogDataManager("10-27-44");
            try
            {
                FillAddressAndOutputs(l_Dialog);
                Save(l_Dialog, Path.Combine(m_sDir, "gone.log"), "Create File?");
                m_Program.UnplugDongle();
                Click(l_Dialog, "FrmDownloadLogDataButtonDownload");
                Assert.True(WaitForDialogStatus(l_Dialog, "Error - Channel not changed!", 30000), DialogStatus(l_Dialog));
                Click(l_Dialog, "FrmDownloadLogDataButtonClear", false);
                Answer("Clear Log Data", DialogResult.Yes);
                Assert.True(WaitForDialogStatus(l_Dialog, "Error - Dongle not connected!", 30000), DialogStatus(l_Dialog));
                Click(l_Dialog, "FrmDownloadLogDataButtonClose");
            }
            finally
            {
                m_Program.StartDongle(Path.Combine(ProgramHarness.RepoDir, "stubs", "dongle", "nodes.txt"));
                // the form still counts as connected, so its Connect button disconnects
                m_Program.ClickAndWait("m_ToolStripButtonConnect", "Disconnected from USB dongle!", 10000);
            }
        }

        [Theory]
        [InlineData(null, "Select Node")]
        [InlineData("10-27-45", "Invalid Node")]
        public void LogDataManagerWantsASelectedAntenna(string l_sNode, string l_sMessageCaption)
        {
            SelectNode(l_sNode);
            m_Program.Form.BeginInvoke((Action)(() => m_Program.Field<ToolStripItem>("m_DownloadLogDataToolStripMenuItem").PerformClick()));
            Answer(l_sMessageCaption, DialogResult.OK);
            Assert.Empty(m_Program.Ui(() => Application.OpenForms.OfType<FrmDownloadLogData>().ToArray()));
        }

        [Theory]
        [InlineData("node.txt", "Invalid File")]
        [InlineData(".log", "Invalid File Name")]
        public void SaveRefusesANameThatIsNotALogFile(string l_sName, string l_sMessageCaption)
        {
            FrmDownloadLogData l_Dialog = OpenLogDataManager("10-27-44");
            Save(l_Dialog, m_sDir + "/" + l_sName, l_sMessageCaption);
            Assert.Equal("", m_Program.Ui(() => l_Dialog.FilePath));
            Assert.False(m_Program.Ui(() => Control(l_Dialog, "FrmDownloadLogDataButtonDownload").Enabled));
            Click(l_Dialog, "FrmDownloadLogDataButtonClose");
        }

        /// <summary>Disconnects, restarts the dongle stand-in with this node file and connects again.</summary>
        private void RestartDongle(string l_sNodeFile)
        {
            m_Program.Disconnect();
            m_Program.StartDongle(l_sNodeFile);
            m_Program.Connect();
        }

        /// <summary>Clicks the node with this decimal address on the panel, or empty space (null).</summary>
        private void SelectNode(string l_sNode)
        {
            m_Program.Connect();
            OpenGLPanel l_Panel = m_Program.Field<OpenGLPanel>("m_OpenGLPanel");
            if (m_Program.Ui(() => !l_Panel.PanelNodeList.Exists(n => n.OperatingMacAddress.GetDecString('-') == "10-27-44")))
            {
                m_Program.Ui(() => m_Program.Field<ToolStripComboBox>("m_ToolStripComboBoxChannelFilter").SelectedIndex = 5);
                m_Program.Click("m_ToolStripButtonPing");
                Assert.True(m_Program.WaitForStatus("Found Nodes Successfully!", 30000), m_Program.Status);
            }
            m_Program.Ui(() =>
            {
                // a point of the node that no node drawn over it covers (the panel's y runs up)
                float l_fX = 1, l_fY = l_Panel.Height - 1;
                int i = l_Panel.PanelNodeList.FindIndex(n => n.OperatingMacAddress.GetDecString('-') == l_sNode);
                for (int d = 0; i >= 0 && d <= 128 * 128; d += 8)
                {
                    l_fX = l_Panel.PanelNodeList[i].XOffset + d % 128;
                    l_fY = l_Panel.PanelNodeList[i].YOffset + d / 128;
                    if (!l_Panel.PanelNodeList.Skip(i + 1).Any(n => n.CheckClick(l_fX, l_fY)))
                        break;
                }
                MouseEventArgs l_Click = new MouseEventArgs(MouseButtons.Left, 1, (int)l_fX, l_Panel.Height - (int)l_fY, 0);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_Panel, new object[] { l_Click });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_Panel, new object[] { l_Click });
            });
        }

        private FrmDownloadLogData OpenLogDataManager(string l_sNode)
        {
            SelectNode(l_sNode);
            m_Program.Form.BeginInvoke((Action)(() => m_Program.Field<ToolStripItem>("m_DownloadLogDataToolStripMenuItem").PerformClick()));
            FrmDownloadLogData l_Dialog = null;
            Assert.True(ProgramHarness.WaitFor(() => (l_Dialog = m_Program.Ui(() => Application.OpenForms.OfType<FrmDownloadLogData>().FirstOrDefault(f => f.Visible))) != null, 10000), "no Log Data Manager");
            return l_Dialog;
        }

        /// <summary>
        /// The first three address boxes, which the program leaves empty, and both output formats.
        /// </summary>
        private void FillAddressAndOutputs(FrmDownloadLogData l_Dialog)
        {
            m_Program.Ui(() =>
            {
                foreach (string l_sBox in new string[] { "One", "Two", "Three" })
                    Control(l_Dialog, "FrmDownloadLogDataTextBoxMacAddressByte" + l_sBox).Text = "00";
                ((CheckBox)Control(l_Dialog, "FrmDownloadLogDataCheckBoxReadable")).Checked = true;
                ((CheckBox)Control(l_Dialog, "FrmDownloadLogDataCheckBoxCSV")).Checked = true;
            });
        }

        /// <summary>Save, the file name given in the save dialog, then the message box that follows.</summary>
        private void Save(FrmDownloadLogData l_Dialog, string l_sPath, string l_sMessageCaption)
        {
            SaveFileDialog l_Save = (SaveFileDialog)typeof(FrmDownloadLogData).GetField("FrmDownloadLogDataSaveFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_Dialog);
            Click(l_Dialog, "FrmDownloadLogDataButtonSave", false);
            Assert.True(ProgramHarness.WaitFor(() => OpenForm(f => f.Visible && f.Text == "Save Log File") != null, 10000), "no save dialog");
            // the name typed into the dialog's file name box, then its Save button
            m_Program.Ui(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_Save)).Text = l_sPath;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_Save)).PerformClick();
            });
            bool l_bCreate = l_sMessageCaption == "Create File?";
            Answer(l_sMessageCaption, l_bCreate ? DialogResult.Yes : DialogResult.OK);
            // the handler goes on after the box: a taken file enables Download, a refused one is dropped
            Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_bCreate ? Control(l_Dialog, "FrmDownloadLogDataButtonDownload").Enabled : l_Dialog.FilePath == ""), 10000), "Save did not finish");
        }

        private Form OpenForm(Func<Form, bool> l_Match)
        {
            return m_Program.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(l_Match));
        }

        /// <summary>Waits for the message box with this caption and answers it.</summary>
        private void Answer(string l_sCaption, DialogResult l_Result)
        {
            Form l_Box = null;
            Assert.True(ProgramHarness.WaitFor(() => (l_Box = OpenForm(f => f.Visible && f.Text == l_sCaption)) != null, 10000), "no message box " + l_sCaption);
            m_Program.Ui(() => l_Box.DialogResult = l_Result);
        }

        private static Control Control(FrmDownloadLogData l_Dialog, string l_sName)
        {
            return (Control)typeof(FrmDownloadLogData).GetField(l_sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_Dialog);
        }

        /// <summary>Clicks a button of the dialog; a click that opens a modal box is posted instead.</summary>
        private void Click(FrmDownloadLogData l_Dialog, string l_sButton, bool l_bWait = true)
        {
            Button l_Button = (Button)Control(l_Dialog, l_sButton);
            if (l_bWait)
                m_Program.Ui(() => l_Button.PerformClick());
            else
                m_Program.Form.BeginInvoke((Action)(() => l_Button.PerformClick()));
        }

        private string DialogStatus(FrmDownloadLogData l_Dialog)
        {
            return m_Program.Ui(() => Control(l_Dialog, "FrmDownloadLogDataLabelStatusInfo").Text);
        }

        private bool WaitForDialogStatus(FrmDownloadLogData l_Dialog, string l_sText, int l_iMilliseconds)
        {
            return ProgramHarness.WaitFor(() => DialogStatus(l_Dialog) == l_sText, l_iMilliseconds);
        }
    }
}
