using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// Node properties: the node's settings dialog as a double click on the
    /// panel opens it, its tab reads and the toolbar Update against the dongle stand-in, then the
    /// rules the dialog rests on.
    /// </summary>
    [Collection("Program")]
    public class NodeSettingsTests
    {
        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private const string ANTENNA = "0A-1B-2C";
        private readonly ProgramHarness m_Program;

        public NodeSettingsTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        private static object Call(object l_Object, string l_sMethod, object[] l_Args)
        {
            return l_Object.GetType().GetMethod(l_sMethod, ANY).Invoke(l_Object, l_Args);
        }

        private FrmNodeSettings Dialog
        {
            get { return m_Program.Field<FrmNodeSettings>("m_FrmNodeSettings"); }
        }

        private bool Ready
        {
            get { return m_Program.Ui(() => m_Program.Field<ToolStripButton>("m_ToolStripButtonPing").Enabled); }
        }

        /// <summary>Connects, pings channel 4 if the node is not on the panel, and double-clicks it there.</summary>
        private FrmNodeSettings OpenNode(string l_sMac)
        {
            m_Program.Connect();
            OpenGLPanel l_Panel = m_Program.Field<OpenGLPanel>("m_OpenGLPanel");
            Func<ElriRenNode> l_Find = () => m_Program.Ui(() => l_Panel.PanelNodeList.FirstOrDefault(n => n.OperatingMacAddress.GetHexString(true, '-') == l_sMac));
            if (l_Find() == null)
            {
                m_Program.Ui(() => m_Program.Field<ToolStripComboBox>("m_ToolStripComboBoxChannelFilter").SelectedIndex = 5);
                m_Program.Click("m_ToolStripButtonPing");
                Assert.True(ProgramHarness.WaitFor(() => l_Find() != null && Ready, 30000), m_Program.Status);
            }
            Assert.True(ProgramHarness.WaitFor(() => Ready, 20000), m_Program.Status);
            // a point of the node's icon that no node drawn later (on top of it) covers
            ElriRenNode l_Node = l_Find();
            int l_iPoint = m_Program.Ui(() =>
            {
                ElriRenNode[] l_Above = l_Panel.PanelNodeList.Skip(l_Panel.PanelNodeList.IndexOf(l_Node) + 1).ToArray();
                return Enumerable.Range(0, 129 * 129).First(i => !l_Above.Any(n => n.CheckClick(l_Node.XOffset + i / 129, l_Node.YOffset + i % 129)));
            });
            MouseEventArgs l_Click = new MouseEventArgs(MouseButtons.Left, 2, (int)l_Node.XOffset + l_iPoint / 129, l_Panel.Height - (int)l_Node.YOffset - l_iPoint % 129, 0);
            FrmNodeSettings l_Dialog = Dialog;
            // the icon still shows the last opening's read until this one starts
            m_Program.Ui(() => l_Dialog.FrmNodeSettingsPicBoxChannelValid.ValidationStatus = false);
            m_Program.Form.BeginInvoke(new Action(() => Call(l_Panel, "OpenGLPanel_MouseDoubleClick", new object[] { l_Panel, l_Click })));
            Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Dialog.Visible), 10000), "Node Properties did not open");
            WaitRead(l_Dialog, l_Dialog.FrmNodeSettingsPicBoxChannelValid);
            return l_Dialog;
        }

        /// <summary>A tab read is over when its first icon shows valid and Accept is back.</summary>
        private void WaitRead(FrmNodeSettings l_Dialog, ValidationPicBox l_Icon)
        {
            Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Icon.ValidationStatus && ProgramHarness.Private<Button>(l_Dialog, "FrmNodeSettingsButtonAccept").Enabled), 20000), "the tab was not read");
        }

        private void SelectTab(FrmNodeSettings l_Dialog, string l_sPage, ValidationPicBox l_Icon)
        {
            m_Program.Ui(() => l_Dialog.FrmNodeSettingsTabs.SelectedTab = ProgramHarness.Private<TabPage>(l_Dialog, l_sPage));
            WaitRead(l_Dialog, l_Icon);
        }

        private void Cancel(FrmNodeSettings l_Dialog)
        {
            m_Program.Ui(() => { if (l_Dialog.Visible) ProgramHarness.Press(l_Dialog, "FrmNodeSettingsButtonCancel"); });
            Assert.True(ProgramHarness.WaitFor(() => !m_Program.Ui(() => l_Dialog.Visible) && Ready, 10000), "Node Properties did not close");
        }

        /// <summary>Waits for a message box (any thread's) with one of the captions, closes it and returns its caption.</summary>
        private string CloseMessageBox(params string[] l_Captions)
        {
            Form l_Box = null;
            Assert.True(ProgramHarness.WaitFor(() => (l_Box = m_Program.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => l_Captions.Contains(f.Text)))) != null, 20000), l_Captions[0]);
            l_Box.Invoke(new Action(l_Box.Close));
            return l_Box.Text;
        }

        [Fact]
        public void DoubleClickReadsTheTabsThroughTheDongle()
        {
            FrmNodeSettings l_Dialog = OpenNode(ANTENNA);
            try
            {
                m_Program.Ui(() =>
                {
                    Assert.Equal(4m, ProgramHarness.Private<NumericUpDown>(l_Dialog, "FrmNodeSettingsNumericUpDownChannelValue").Value);
                    Assert.Equal("1C", ProgramHarness.Private<TextBox>(l_Dialog, "FrmNodeSettingsTextBoxNetworkIDValueLowByte").Text);
                    Assert.Equal("2C", ProgramHarness.Private<TextBox>(l_Dialog, "FrmNodeSettingsTextBoxMacAddressByteEight").Text);
                    // an antenna has no comm-error beep: the icon shows unused
                    Assert.False(l_Dialog.FrmNodeSettingsPicBoxCommErrorBeepInputValid.Enabled);
                });
                SelectTab(l_Dialog, "FrmNodeSettingsOperationTabPage", l_Dialog.FrmNodeSettingsPicBoxCurrentFrequencyValid);
                Assert.Equal("915.00 MHz", m_Program.Ui(() => ProgramHarness.Private<Label>(l_Dialog, "FrmNodeSettingsLabelCurrentFrequencyValue").Text));
                SelectTab(l_Dialog, "FrmNodeSettingsDiagnosticTabPage", l_Dialog.FrmNodeSettingsPicBoxDiagnosticThresholdValid);
                // the Universal ID refresh asks getLastBlueTagUID; a 28-character UID shows its last 16
                m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "FrmNodeSettingsButtonDiagnosticUIDRefresh"));
                TextBox l_Uid = ProgramHarness.Private<TextBox>(l_Dialog, "FrmNodeSettingsTextBoxDiagnosticUID");
                Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => l_Uid.Text) == "6000020A1B2C3D4E", 10000), m_Program.Ui(() => l_Uid.Text));
            }
            finally
            {
                Cancel(l_Dialog);
            }
        }

        [Fact]
        public void UpdateWritesTheChangedPowerLevelAndTheNodeKeepsIt()
        {
            FrmNodeSettings l_Dialog = OpenNode(ANTENNA);
            TrackBar l_Power = ProgramHarness.Private<TrackBar>(l_Dialog, "FrmNodeSettingsTrackBarPowerLevelPortZero");
            int l_iPower;
            try
            {
                SelectTab(l_Dialog, "FrmNodeSettingsOperationTabPage", l_Dialog.FrmNodeSettingsPicBoxPowerLevelPortZeroValid);
                // 110 is 21.00 dBm (hex A0), 100 is 20.00 dBm (hex 96): each run changes the value
                l_iPower = m_Program.Ui(() => l_Power.Value) == 110 ? 100 : 110;
                m_Program.Ui(() => l_Power.Value = l_iPower);
                m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "FrmNodeSettingsButtonAccept"));
                Assert.True(ProgramHarness.WaitFor(() => !m_Program.Ui(() => l_Dialog.Visible) && Ready, 10000), "Accept did not close the dialog");
            }
            finally
            {
                Cancel(l_Dialog);
            }
            Assert.True(m_Program.Ui(() => m_Program.Field<ToolStripButton>("m_ToolStripButtonUpdate").Enabled), "no change was flagged");

            m_Program.Click("m_ToolStripButtonUpdate");
            Assert.Equal("Update Successful", CloseMessageBox("Update Successful", "Update Failed"));
            Assert.True(ProgramHarness.WaitFor(() => Ready, 20000), m_Program.Status);

            l_Dialog = OpenNode(ANTENNA);
            try
            {
                SelectTab(l_Dialog, "FrmNodeSettingsOperationTabPage", l_Dialog.FrmNodeSettingsPicBoxPowerLevelPortZeroValid);
                Assert.Equal(l_iPower, m_Program.Ui(() => l_Power.Value));
                Assert.Equal(l_iPower == 110 ? "21.00 dBm" : "20.00 dBm", m_Program.Ui(() => ProgramHarness.Private<Label>(l_Dialog, "FrmNodeSettingsLabelPowerLevelPortZeroValue").Text));
            }
            finally
            {
                Cancel(l_Dialog);
            }
        }

        [Fact]
        public void UpdateWithTheDongleGoneLeavesTheFormReadyToUpdateAgain()
        {
            m_Program.UseDongle();
            FrmNodeSettings l_Dialog = OpenNode(ANTENNA);
            try
            {
                SelectTab(l_Dialog, "FrmNodeSettingsOperationTabPage", l_Dialog.FrmNodeSettingsPicBoxPowerLevelPortZeroValid);
                m_Program.Ui(() => ProgramHarness.Private<TrackBar>(l_Dialog, "FrmNodeSettingsTrackBarPowerLevelPortZero").Value = 110);
                m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "FrmNodeSettingsButtonAccept"));
                Assert.True(ProgramHarness.WaitFor(() => !m_Program.Ui(() => l_Dialog.Visible) && Ready, 10000), "Accept did not close the dialog");
            }
            finally
            {
                Cancel(l_Dialog);
            }
            m_Program.UnplugDongle();
            m_Program.Click("m_ToolStripButtonUpdate");
            System.Threading.Thread.Sleep(1000);
            Assert.True(ProgramHarness.WaitFor(() => Ready, 10000), "the form stayed busy");

            m_Program.StartDongle(Path.Combine(ProgramHarness.RepoDir, "stubs", "dongle", "nodes.txt"));
            m_Program.ClickAndWait("m_ToolStripButtonConnect", "Disconnected from USB dongle!", 10000);
            m_Program.Connect();
            m_Program.Click("m_ToolStripButtonUpdate");
            Assert.Equal("Update Successful", CloseMessageBox("Update Successful", "Update Failed"));
            Assert.True(ProgramHarness.WaitFor(() => Ready, 20000), m_Program.Status);

            l_Dialog = OpenNode(ANTENNA);
            try
            {
                SelectTab(l_Dialog, "FrmNodeSettingsOperationTabPage", l_Dialog.FrmNodeSettingsPicBoxPowerLevelPortZeroValid);
                Assert.Equal(110, m_Program.Ui(() => ProgramHarness.Private<TrackBar>(l_Dialog, "FrmNodeSettingsTrackBarPowerLevelPortZero").Value));
            }
            finally
            {
                Cancel(l_Dialog);
            }
        }

        [Fact]
        public void AcceptWithNoEditKeepsANetworkIDWhoseBytesAreBelow0x10()
        {
            // the sample nodes with network ID 2565 (0x0A05)
            m_Program.UseDongle(File.ReadAllLines(Path.Combine(ProgramHarness.RepoDir, "stubs", "dongle", "nodes.txt")).Select(l => l == "nv 3 7196" ? "nv 3 2565" : l).ToArray());
            Func<FrmNodeSettings, string> l_NetworkID = d => m_Program.Ui(() => ProgramHarness.Private<TextBox>(d, "FrmNodeSettingsTextBoxNetworkIDValueHighByte").Text + ProgramHarness.Private<TextBox>(d, "FrmNodeSettingsTextBoxNetworkIDValueLowByte").Text);
            try
            {
                FrmNodeSettings l_Dialog = OpenNode(ANTENNA);
                try
                {
                    Assert.Equal("0A05", l_NetworkID(l_Dialog));
                    m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "FrmNodeSettingsButtonAccept"));
                    Assert.True(ProgramHarness.WaitFor(() => !m_Program.Ui(() => l_Dialog.Visible) && Ready, 10000), "Accept did not close the dialog");
                }
                finally
                {
                    Cancel(l_Dialog);
                }
                m_Program.Click("m_ToolStripButtonUpdate");
                Assert.Equal("Update Successful", CloseMessageBox("Update Successful", "Update Failed"));
                Assert.True(ProgramHarness.WaitFor(() => Ready, 20000), m_Program.Status);

                l_Dialog = OpenNode(ANTENNA);
                try
                {
                    Assert.Equal("0A05", l_NetworkID(l_Dialog));
                }
                finally
                {
                    Cancel(l_Dialog);
                }
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        [Theory]
        [InlineData("FrmNodeSettingsConfigurationTabPage", "FrmNodeSettingsTextBoxMacAddressByteEight", "", "Invalid MAC Address Value")]
        [InlineData("FrmNodeSettingsConfigurationTabPage", "FrmNodeSettingsTextBoxNetworkIDValueLowByte", "", "Invalid Network ID Value")]
        [InlineData("FrmNodeSettingsDiagnosticTabPage", "FrmNodeSettingsTextBoxDiagnosticUID", "E2801160", "Invalid Diagnostic ID Value")]
        [InlineData("FrmNodeSettingsSecurityTabPage", "FrmNodeSettingsTextBoxNetworkKey", "", "Invalid Network Key Value")]
        public void AcceptRefusesAnInvalidValue(string l_sPage, string l_sBox, string l_sText, string l_sCaption)
        {
            FrmNodeSettings l_Dialog = OpenNode(ANTENNA);
            try
            {
                m_Program.Ui(() => l_Dialog.FrmNodeSettingsTabs.SelectedTab = ProgramHarness.Private<TabPage>(l_Dialog, l_sPage));
                Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => ProgramHarness.Private<Button>(l_Dialog, "FrmNodeSettingsButtonAccept").Enabled), 20000), "the tab was not read");
                TextBox l_Box = ProgramHarness.Private<TextBox>(l_Dialog, l_sBox);
                // entering the key box empties it, as a user starting a new key
                m_Program.Ui(() => { l_Box.Focus(); l_Box.Text = l_sText; });
                m_Program.Form.BeginInvoke(new Action(() => ProgramHarness.Press(l_Dialog, "FrmNodeSettingsButtonAccept")));
                CloseMessageBox(l_sCaption);
                Assert.True(m_Program.Ui(() => l_Dialog.Visible && l_Dialog.DialogResult != DialogResult.OK));
            }
            finally
            {
                Cancel(l_Dialog);
            }
        }

        /// <summary>
        /// A fresh settings form, built on the program's UI thread (hence the collection), for a
        /// plain node: no firmware, script or reader known.
        /// </summary>
        private T WithForm<T>(Func<FrmNodeSettings, T> l_Func)
        {
            return m_Program.Ui(() =>
            {
                using (FrmNodeSettings l_Form = new FrmNodeSettings())
                {
                    l_Form.m_Node = new ElriRenNode();
                    return l_Func(l_Form);
                }
            });
        }

        // A plain node: channels 0-14, raw scan hold-off values, one antenna port, unlocked 902.30-927.70 MHz.
        [Theory]
        [InlineData("VerifyNVParamChannel", "m_NVChannel", "14", "VALID", "14")]
        [InlineData("VerifyNVParamChannel", "m_NVChannel", "15", "INVALID", "4")]
        [InlineData("VerifyNVParamScanHoldOff", "m_NVScanHoldoff", "875", "VALID", "2")]
        [InlineData("VerifyNVParamScanHoldOff", "m_NVScanHoldoff", "2", "INVALID", "1")]
        [InlineData("VerifyNVParamMultiplexLines", "m_NVMultiplexLines", "9", "INVALID", "1")]
        [InlineData("VerifyNVParamDiagnosticThreshold", "m_NVDiagnosticThreshold", "101", "INVALID", "40")]
        [InlineData("VerifyNVParamPowerLevel", "m_NVPowerLevel", "A0", "VALID", "110")]
        [InlineData("VerifyNVParamPowerLevel", "m_NVPowerLevel", "96969696", "INVALID", "0")]
        [InlineData("VerifyNVParamModulationDepth", "m_NVModDepth", "65", "INVALID", "0")]
        [InlineData("VerifyNVParamStartFrequency", "m_NVStartFreq", "3689CAC0", "VALID", "986")]
        [InlineData("VerifyNVParamStartFrequency", "m_NVStartFreq", "368A3FF0", "INVALID", "732")]
        [InlineData("VerifyNVParamNeworkKey", "m_NVNetworkKey", "", "INVALID", "")]
        public void VerifyChecksTheNodeValue(string l_sVerify, string l_sParam, string l_sValue, string l_sState, string l_sShown)
        {
            object[] l_Args = WithForm(l_Form =>
            {
                ProgramHarness.Private<NVParameter>(l_Form.m_Node, l_sParam).m_sParamValue = l_sValue;
                MethodInfo l_Method = typeof(FrmNodeSettings).GetMethod(l_sVerify, ANY);
                object[] l_Out = l_Method.GetParameters().Select(p => p.ParameterType.GetElementType().IsValueType ? Activator.CreateInstance(p.ParameterType.GetElementType()) : null).ToArray();
                l_Method.Invoke(l_Form, l_Out);
                return l_Out;
            });
            Assert.Equal(l_sState, l_Args[0].ToString());
            Assert.Equal(l_sShown, l_Args[1].ToString());
        }

        [Theory]
        [InlineData(ElriRenNode.SLNodeType.ANTENNA, "FrmNodeSettingsPixBoxReverseInputValid", "VALID")]
        [InlineData(ElriRenNode.SLNodeType.ANTENNA, "FrmNodeSettingsPicBoxCommErrorBeepInputValid", "UNUSED")]
        [InlineData(ElriRenNode.SLNodeType.INDICATOR, "FrmNodeSettingsPicBoxCommErrorBeepInputValid", "VALID")]
        [InlineData(ElriRenNode.SLNodeType.FWD_NODE, "FrmNodeSettingsPixBoxReverseInputValid", "UNUSED")]
        public void ConfigurationTabMarksValuesTheNodeTypeLacksUnused(ElriRenNode.SLNodeType l_Type, string l_sIcon, string l_sState)
        {
            string l_sShown = WithForm(l_Form =>
            {
                l_Form.m_Node.NodeType = l_Type;
                // a plain node writes its booleans 1 (disabled) and 2 (enabled)
                l_Form.m_Node.m_NVReverseInput.m_sParamValue = "1";
                l_Form.m_Node.m_NVCommErrBeep.m_sParamValue = "2";
                l_Form.UpdateConfigurationTabInfo();
                ValidationPicBox l_Icon = ProgramHarness.Private<ValidationPicBox>(l_Form, l_sIcon);
                return l_Icon.Enabled ? (l_Icon.ValidationStatus ? "VALID" : "INVALID") : "UNUSED";
            });
            Assert.Equal(l_sState, l_sShown);
        }

        // Arguments separated by '-'; null expects the helper to throw, which Accept reports as invalid.
        [Theory]
        [InlineData("Helper_ConvertMHzDecStringToHzHexString", "902.30", "35C80160")]
        [InlineData("Helper_ConvertMHzDecStringToHzHexString", "915.00", "3689CAC0")]
        [InlineData("Helper_ConvertHzHexStringToMHzDecString", "374B9420", "927.70")]
        [InlineData("Helper_ConvertHzHexStringToMHzDecString", "35C8015F", null)]
        [InlineData("Helper_CheckMacAddressHexStringRange", "00-1C-2C-00-00-0A-1B-2c", "00-1C-2C-00-00-0A-1B-2c")]
        [InlineData("Helper_CheckMacAddressHexStringRange", "00-1C-2C-00-00-0A-1B-100", "")]
        [InlineData("Helper_CheckMacAddressHexStringRange", "00-1C-2C-00-00-0A-1B-", null)]
        [InlineData("Helper_CheckNetworkIDHexStringRange", "1C-2C", "1C2C")]
        [InlineData("Helper_CheckNetworkIDHexStringRange", "1C-FFF", "")]
        [InlineData("Helper_CheckNetworkIDHexStringRange", "-2C", null)]
        public void HelperConvertsOrRefuses(string l_sHelper, string l_sArgs, string l_sExpected)
        {
            string l_sResult = WithForm(l_Form =>
            {
                try
                {
                    return (string)Call(l_Form, l_sHelper, l_sArgs.Split('-').Cast<object>().ToArray());
                }
                catch (TargetInvocationException)
                {
                    return null;
                }
            });
            Assert.Equal(l_sExpected, l_sResult);
        }
    }
}
