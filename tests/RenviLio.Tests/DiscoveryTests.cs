using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>Node files for a scratch dongle stand-in, and the node map as the panel holds it.</summary>
    internal static class Map
    {
        public const string Firmware = "2.8.1,(Jan 15 2020),1,1,10,27,0,";

        public static string[] Dongle(string l_sType, string l_sVersion)
        {
            return new[] { "[dongle]", "type " + l_sType, "version " + l_sVersion, "build Jun 12 2019", "mac 00-1C-2C-00-00-00-00-01", "name BaseDongle", "netid 7196", "rate 1" };
        }

        /// <summary>The sample dongle with unpaired indicators on channel 3, each "address|key value" (the line may replace one before it).</summary>
        public static string[] Indicators(params string[] l_aNodes)
        {
            return Dongle("ZIC2410_USB_DONGLE", "2.1").Concat(l_aNodes.SelectMany(n => new[] { "[node " + n.Split('|')[0] + "]", "channel 3", "type 2", "firmware " + Firmware, "script RV_Indicator_t2_01_v3_1_0", "nv 131 00-00-01", n.Split('|')[1] })).ToArray();
        }

        public static void SelectChannel(ProgramHarness l_Program, string l_sChannel)
        {
            l_Program.Ui(() => l_Program.Field<ToolStripComboBox>("m_ToolStripComboBoxChannelFilter").SelectedIndex = int.Parse(l_sChannel) + 1);
        }

        public static ElriRenNode Node(ProgramHarness l_Program, string l_sAddress)
        {
            return l_Program.Ui(() => Panel(l_Program).PanelNodeList.FirstOrDefault(n => n.OperatingMacAddress.GetHexString(true, '-') == l_sAddress));
        }

        public static string[] Addresses(ProgramHarness l_Program)
        {
            return l_Program.Ui(() => Panel(l_Program).PanelNodeList.Select(n => n.OperatingMacAddress.GetHexString(true, '-')).OrderBy(a => a).ToArray());
        }

        public static OpenGLPanel Panel(ProgramHarness l_Program)
        {
            return l_Program.Field<OpenGLPanel>("m_OpenGLPanel");
        }

        /// <summary>Options -> Rearrange Nodes until no two nodes overlap, as a user would, so a click hits one node.</summary>
        public static void Rearrange(ProgramHarness l_Program)
        {
            for (int i = 0; i < 50 && l_Program.Ui(() => Panel(l_Program).PanelNodeList.Any(a => Panel(l_Program).PanelNodeList.Any(b => a != b && Math.Abs(a.XOffset - b.XOffset) < 130 && Math.Abs(a.YOffset - b.YOffset) < 130))); i++)
                l_Program.Click("m_RearrangeNodesToolStripMenuItem");
        }

        /// <summary>Raises a mouse event on the panel at a node's middle (or at a panel point), as the mouse does.</summary>
        public static void Mouse(ProgramHarness l_Program, string l_sEvent, MouseButtons l_Button, ElriRenNode l_Node, int l_iDx = 0, int l_iDy = 0)
        {
            l_Program.Ui(() =>
            {
                OpenGLPanel l_Panel = Panel(l_Program);
                int x = l_Node == null ? l_iDx : (int)l_Node.XOffset + 64 + l_iDx;
                int y = l_Node == null ? l_iDy : l_Panel.Height - (int)l_Node.YOffset - 64 + l_iDy;
                typeof(Control).GetMethod(l_sEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_Panel, new object[] { new MouseEventArgs(l_Button, 1, x, y, 0) });
            });
        }
    }

    [Collection("Program")]
    public class DiscoveryTests
    {
        private readonly ProgramHarness m_Program;

        public DiscoveryTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        [Fact]
        public void PingOnOneChannelShowsItsNodesWithTypeAndPairing()
        {
            m_Program.Connect();
            Map.SelectChannel(m_Program, "4");
            m_Program.ClickAndWait("m_ToolStripButtonPing", "Found Nodes Successfully!", 30000);
            Assert.Equal(new[] { "0A-1B-2C", "0A-1B-2D" }, Map.Addresses(m_Program));
            ElriRenNode l_Antenna = Map.Node(m_Program, "0A-1B-2C");
            Assert.Equal(ElriRenNode.SLNodeType.ANTENNA, l_Antenna.NodeType);
            Assert.Equal("0A-1B-2D", l_Antenna.m_NVPairedTo.m_sParamValue);
            Assert.Equal(ElriRenNode.SLNodeType.INDICATOR, Map.Node(m_Program, "0A-1B-2D").NodeType);
        }

        [Fact]
        public void AddNodeByAddressThenCopyItsAddressAndRemoveIt()
        {
            m_Program.Connect();
            Map.SelectChannel(m_Program, "4");
            MaskedTextBox l_Box = m_Program.Field<MaskedTextBox>("m_ToolStripNodeAddressMaskedTextBox");
            m_Program.Ui(() => l_Box.Text = "0A-1B-2C");
            m_Program.Click("m_ToolStripRemoveNodeButton");
            m_Program.ClickAndWait("m_ToolStripAddNodeButton", "Found Specified Node!", 30000);
            ElriRenNode l_Node = Map.Node(m_Program, "0A-1B-2C");
            Assert.Equal(ElriRenNode.SLNodeType.ANTENNA, l_Node.NodeType);

            // Ctrl + left click on the node copies its address into the box
            m_Program.Ui(() => l_Box.Text = string.Empty);
            m_Program.Ui(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Map.Panel(m_Program), new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) }));
            Map.Mouse(m_Program, "OnMouseDown", MouseButtons.Left, l_Node);
            Map.Mouse(m_Program, "OnMouseUp", MouseButtons.Left, l_Node);
            m_Program.Ui(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Map.Panel(m_Program), new object[] { new KeyEventArgs(Keys.ControlKey) }));
            Assert.Equal("0A-1B-2C", m_Program.Ui(() => l_Box.Text));

            m_Program.Click("m_ToolStripRemoveNodeButton");
            Assert.Null(Map.Node(m_Program, "0A-1B-2C"));
        }

        [Fact]
        public void AddNodeOnOneChannelAfterAStoppedAllScanReportsItsOwnResult()
        {
            m_Program.Connect();
            m_Program.Ui(() => m_Program.Field<ToolStripComboBox>("m_ToolStripComboBoxChannelFilter").SelectedIndex = 0);
            m_Program.ClickAndWait("m_ToolStripButtonPing", "Discovering Nodes - Please Wait.", 10000);
            m_Program.Click("m_ToolStripButtonStop");
            Assert.True(m_Program.WaitForStatus("Multi Channel Scan Cancelled!", 30000), m_Program.Status);
            Map.SelectChannel(m_Program, "4");
            m_Program.Ui(() => m_Program.Field<MaskedTextBox>("m_ToolStripNodeAddressMaskedTextBox").Text = "0A-1B-2C");
            m_Program.ClickAndWait("m_ToolStripAddNodeButton", "Found Specified Node!", 30000);
        }

        [Fact]
        public void AddNodeRefusesAShortAddress()
        {
            m_Program.Connect();
            m_Program.Ui(() => m_Program.Field<MaskedTextBox>("m_ToolStripNodeAddressMaskedTextBox").Text = "0A-1B");
            m_Program.Click("m_ToolStripAddNodeButton");
            Assert.Equal("Please enter a complete node mac address.", m_Program.CloseMessageBox("Invalid Address!"));
            Assert.True(m_Program.WaitForStatus("Specified Node Not Found!", 10000), m_Program.Status);
        }

        [Fact]
        public void DiscoverySettingsFeedTheNextPing()
        {
            // the second indicator is two hops away: a time-to-live of 1 does not reach it
            m_Program.UseDongle(Map.Indicators("0A-1B-31|hops 1", "0A-1B-32|hops 2"));
            try
            {
                m_Program.Connect();
                SetDiscovery(1, 1);
                Map.SelectChannel(m_Program, "3");
                Stopwatch l_Watch = Stopwatch.StartNew();
                m_Program.ClickAndWait("m_ToolStripButtonPing", "Found Node Successfully!", 30000);
                // a reply window of 1 s: the ping waits 2 s for replies instead of 6
                Assert.InRange(l_Watch.ElapsedMilliseconds, 0, 5000);
                Assert.Equal(new[] { "0A-1B-31" }, Map.Addresses(m_Program));
                Assert.Equal(new[] { 1, 1 }, SetDiscovery(3, 2));
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        /// <summary>Sets the two sliders of Node Discovery Settings and accepts; returns the values the dialog showed.</summary>
        private int[] SetDiscovery(int l_iWindow, int l_iTimeToLive)
        {
            FrmNodeDiscoverySettings l_Dialog = m_Program.OpenDialog<FrmNodeDiscoverySettings>("m_NodeDiscoverySettingsToolStripMenuItem");
            TrackBar l_Window = ProgramHarness.Private<TrackBar>(l_Dialog, "m_ReplyWindowDurationTrackBar");
            TrackBar l_TimeToLive = ProgramHarness.Private<TrackBar>(l_Dialog, "m_ReplyTimeToLiveTrackBar");
            int[] l_aShown = (int[])l_Dialog.Invoke(new Func<int[]>(() => new[] { l_Window.Value, l_TimeToLive.Value }));
            l_Dialog.Invoke(new Action(() =>
            {
                l_Window.Value = l_iWindow;
                l_TimeToLive.Value = l_iTimeToLive;
                ProgramHarness.Private<Button>(l_Dialog, "m_AcceptButton").PerformClick();
            }));
            Assert.True(ProgramHarness.WaitFor(() => l_Dialog.IsDisposed, 10000), "the dialog stayed open");
            return l_aShown;
        }

        [Theory]
        [InlineData("0A-1B-2C", true)]
        [InlineData("0a-1b-2c", true)]
        [InlineData("0A-1B-2", false)]
        [InlineData("0A-1B-2C-", false)]
        [InlineData("0A1B2C00", false)]
        [InlineData("ZZ-1B-2C", false)]
        [InlineData("", false)]
        [InlineData("True", false)]
        public void DiscoveryKeepsOnlyReplyLinesThatAreNodeAddresses(string l_sLine, bool l_bKept)
        {
            MethodInfo l_Filter = typeof(FrmRenviLio).GetMethod("Helper_CheckIfValidMacAddress", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(l_bKept, (bool)l_Filter.Invoke(m_Program.Form, new object[] { l_sLine }));
        }

        [Fact]
        public void NodeIsDroppedWhenItsFirmwareReplyDoesNotParse()
        {
            m_Program.UseDongle(Map.Indicators("0A-1B-31|hops 1", "0A-1B-33|firmware 2.8,(Jan 15 2020),1,1,10,27,0,", "0A-1B-34|firmware 2.8.1,(Jan 15 2020),9,1,10,27,0,"));
            try
            {
                m_Program.Connect();
                Map.SelectChannel(m_Program, "3");
                m_Program.ClickAndWait("m_ToolStripButtonPing", "Found Node Successfully!", 30000);
                Assert.Equal(new[] { "0A-1B-31" }, Map.Addresses(m_Program));
            }
            finally
            {
                m_Program.UseDongle();
            }
        }
    }
}
