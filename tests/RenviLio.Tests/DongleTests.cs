using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    [Collection("Program")]
    public class DongleTests
    {
        private readonly ProgramHarness m_Program;

        public DongleTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        [Theory]
        [InlineData("ZIC2410_USB_DONGLE", "2.1", "Connected to USB dongle successfully.")]
        [InlineData("SN220_USB_DONGLE", "1.0", "Connected to USB dongle successfully.")]
        [InlineData("zic2410_usb_dongle", "2.1", "Could not connect to USB dongle.")]
        [InlineData("ZIC2410_USB_DONGLE", "two", "Could not connect to USB dongle.")]
        [InlineData(null, null, "Could not connect to USB dongle.")]
        public void FileConnectTakesOnlyAKnownDongleWithAVersion(string l_sType, string l_sVersion, string l_sStatus)
        {
            try
            {
                m_Program.UseDongle(l_sType == null ? new string[0] : Map.Dongle(l_sType, l_sVersion));
                if (l_sType == null)
                    m_Program.StopDongle();
                m_Program.ClickAndWait("m_ConnectToolStripMenuItem", l_sStatus, 20000);
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        [Fact]
        public void ConfigurationSettingsShowTheDongleAndWriteWhatChanged()
        {
            m_Program.Connect();
            try
            {
                FrmDongleSettings l_Dialog = OpenSettings();
                Assert.Equal(new[] { "2.1", "Jun 12 2019", "00-1C-2C-00-00-00-00-01", "BaseDongle", "1C1C", "500 Kbps", "True" }, Shown(l_Dialog));
                l_Dialog.Invoke(new Action(() =>
                {
                    Box(l_Dialog, "m_MacAddressByteEightTextBox").Text = "02";
                    Box(l_Dialog, "m_NodeNameTextBox").Text = "YARD2";
                    Box(l_Dialog, "m_NetworkIDLowByteTextBox").Text = "2A";
                    ProgramHarness.Private<RadioButton>(l_Dialog, "m_1000KbpsRadioButton").PerformClick();
                }));
                l_Dialog.BeginInvoke(new Action(() => ProgramHarness.Private<Button>(l_Dialog, "m_AcceptButton").PerformClick()));
                Assert.Equal("Dongle configuration updated!", m_Program.CloseMessageBox("Dongle Updated"));
                Assert.True(ProgramHarness.WaitFor(() => l_Dialog.IsDisposed, 10000), "the dialog stayed open");

                l_Dialog = OpenSettings();
                Assert.Equal(new[] { "2.1", "Jun 12 2019", "00-1C-2C-00-00-00-00-02", "YARD2", "1C2A", "1 Mbps", "True" }, Shown(l_Dialog));
                Cancel(l_Dialog);
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        [Fact]
        public void ConfigurationSettingsRefuseAnIncompleteMacAddress()
        {
            m_Program.Connect();
            FrmDongleSettings l_Dialog = OpenSettings();
            l_Dialog.Invoke(new Action(() =>
            {
                Box(l_Dialog, "m_MacAddressByteSevenTextBox").Text = "1";
                Box(l_Dialog, "m_MacAddressByteEightTextBox").Text = "1";
            }));
            l_Dialog.BeginInvoke(new Action(() => ProgramHarness.Private<Button>(l_Dialog, "m_AcceptButton").PerformClick()));
            Assert.Equal("Please correct the following parameters before proceeding:\nMAC Address\n", m_Program.CloseMessageBox("Parameter Entry Error"));
            Assert.False(l_Dialog.IsDisposed);
            Cancel(l_Dialog);
        }

        [Fact]
        public void ConfigurationSettingsTakeANewNameWhenTheDongleNameHasASpace()
        {
            m_Program.UseDongle(Map.Dongle("ZIC2410_USB_DONGLE", "2.1").Select(l => l == "name BaseDongle" ? "name Base Dongle" : l).ToArray());
            try
            {
                m_Program.Connect();
                FrmDongleSettings l_Dialog = OpenSettings();
                l_Dialog.Invoke(new Action(() => Box(l_Dialog, "m_NodeNameTextBox").Text = "YARD2"));
                l_Dialog.BeginInvoke(new Action(() => ProgramHarness.Private<Button>(l_Dialog, "m_AcceptButton").PerformClick()));
                Assert.Equal("Dongle configuration updated!", m_Program.CloseMessageBox("Dongle Updated"));
                Assert.True(ProgramHarness.WaitFor(() => l_Dialog.IsDisposed, 10000), "the dialog stayed open");
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        [Fact]
        public void ANameLongerThanAReplyLineFailsItsReadAndTheDongleGoesOn()
        {
            m_Program.UseDongle(File.ReadAllLines(Path.Combine(ProgramHarness.RepoDir, "stubs", "dongle", "nodes.txt")).Select(l => l == "name BaseDongle" ? "name " + new string('N', 140) : l).ToArray());
            try
            {
                m_Program.Connect();
                FrmDongleSettings l_Dialog = m_Program.OpenDialog<FrmDongleSettings>("m_RadioRateToolStripMenuItem");
                // the reply is cut into two lines after 128 characters, so the read fails and only
                // Cancel is left
                Assert.True(ProgramHarness.WaitFor(() => (bool)l_Dialog.Invoke(new Func<bool>(() => ProgramHarness.Private<Button>(l_Dialog, "m_CancelButton").Enabled)), 20000), "the dongle was not read");
                Cancel(l_Dialog);
                Map.SelectChannel(m_Program, "4");
                m_Program.ClickAndWait("m_ToolStripButtonPing", "Found Nodes Successfully!", 30000);
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        /// <summary>Dongle -> Configuration Settings, once it has read the dongle.</summary>
        private FrmDongleSettings OpenSettings()
        {
            FrmDongleSettings l_Dialog = m_Program.OpenDialog<FrmDongleSettings>("m_RadioRateToolStripMenuItem");
            Button l_Accept = ProgramHarness.Private<Button>(l_Dialog, "m_AcceptButton");
            Assert.True(ProgramHarness.WaitFor(() => (bool)l_Dialog.Invoke(new Func<bool>(() => l_Accept.Enabled)), 10000), "the dongle was not read");
            return l_Dialog;
        }

        private void Cancel(FrmDongleSettings l_Dialog)
        {
            l_Dialog.Invoke(new Action(() => ProgramHarness.Private<Button>(l_Dialog, "m_CancelButton").PerformClick()));
            Assert.True(ProgramHarness.WaitFor(() => l_Dialog.IsDisposed, 10000), "the dialog stayed open");
        }

        private static TextBox Box(Form l_Dialog, string l_sName)
        {
            return ProgramHarness.Private<TextBox>(l_Dialog, l_sName);
        }

        /// <summary>Version, build date, MAC, node name, network ID, radio rate and whether the key box is open.</summary>
        private static string[] Shown(FrmDongleSettings l_Dialog)
        {
            string[] l_aMac = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
            return (string[])l_Dialog.Invoke(new Func<string[]>(() => new[]
            {
                ProgramHarness.Private<Label>(l_Dialog, "m_VersionInfoLabel").Text,
                ProgramHarness.Private<Label>(l_Dialog, "m_BuildDateInfoLabel").Text,
                string.Join("-", l_aMac.Select(n => Box(l_Dialog, "m_MacAddressByte" + n + "TextBox").Text)),
                Box(l_Dialog, "m_NodeNameTextBox").Text,
                Box(l_Dialog, "m_NetworkIDHighByteTextBox").Text + Box(l_Dialog, "m_NetworkIDLowByteTextBox").Text,
                new[] { "m_1000KbpsRadioButton", "m_500KbpsRadioButton", "m_250KbpsRadioButton" }.Select(n => ProgramHarness.Private<RadioButton>(l_Dialog, n)).Single(r => r.Checked).Text,
                Box(l_Dialog, "m_NetworkKeyTextBox").Enabled.ToString()
            }));
        }
    }
}
