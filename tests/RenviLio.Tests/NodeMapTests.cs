using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    [Collection("Program")]
    public class NodeMapTests
    {
        private readonly ProgramHarness m_Program;

        public NodeMapTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        private void PingChannelFour()
        {
            m_Program.Connect();
            Map.SelectChannel(m_Program, "4");
            m_Program.ClickAndWait("m_ToolStripButtonPing", "Found Nodes Successfully!", 30000);
            Map.Rearrange(m_Program);
        }

        [Fact]
        public void LeftDragMovesANodeAndRearrangePlacesItAgain()
        {
            PingChannelFour();
            ElriRenNode l_Node = Map.Node(m_Program, "0A-1B-2D");
            float x = l_Node.XOffset, y = l_Node.YOffset;
            Map.Mouse(m_Program, "OnMouseDown", MouseButtons.Left, l_Node);
            Map.Mouse(m_Program, "OnMouseMove", MouseButtons.Left, l_Node, 30, 20);
            Map.Mouse(m_Program, "OnMouseUp", MouseButtons.Left, l_Node);
            // screen y grows downwards, the panel's y upwards
            Assert.Equal(new[] { x + 30, y - 20 }, new[] { l_Node.XOffset, l_Node.YOffset });

            m_Program.Click("m_RearrangeNodesToolStripMenuItem");
            Assert.NotEqual(new[] { x + 30, y - 20 }, new[] { l_Node.XOffset, l_Node.YOffset });
        }

        [Fact]
        public void RightDragPairsAntennaAndIndicatorAndUpdateWritesBoth()
        {
            m_Program.UseDongle();
            try
            {
                PingChannelFour();
                // released on empty space: the antenna and its partner are unpaired
                RightDrag(Map.Node(m_Program, "0A-1B-2C"), null);
                Assert.Equal(new[] { "00-00-01", "00-00-01" }, UpdateAndReadPairings());

                RightDrag(Map.Node(m_Program, "0A-1B-2C"), Map.Node(m_Program, "0A-1B-2D"));
                Assert.Equal(new[] { "0A-1B-2D", "0A-1B-2C" }, UpdateAndReadPairings());
            }
            finally
            {
                m_Program.UseDongle();
            }
        }

        private void RightDrag(ElriRenNode l_From, ElriRenNode l_To)
        {
            Map.Mouse(m_Program, "OnMouseDown", MouseButtons.Right, l_From);
            Map.Mouse(m_Program, "OnMouseMove", MouseButtons.Right, l_To, 5, 5);
            Map.Mouse(m_Program, "OnMouseUp", MouseButtons.Right, l_To, 5, 5);
        }

        /// <summary>Update, then a new ping reads NV 131 of the antenna and the indicator back from the stand-in.</summary>
        private string[] UpdateAndReadPairings()
        {
            Assert.True(m_Program.Ui(() => m_Program.Field<ToolStripButton>("m_ToolStripButtonUpdate").Enabled), "Update is not offered");
            m_Program.Click("m_ToolStripButtonUpdate");
            Assert.Equal("Successfully Updated Node Parameters", m_Program.CloseMessageBox("Update Successful"));
            Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => m_Program.Field<ToolStripButton>("m_ToolStripButtonPing").Enabled), 10000), "the update did not end");
            m_Program.ClickAndWait("m_ToolStripButtonPing", "Found Nodes Successfully!", 30000);
            return new[] { Map.Node(m_Program, "0A-1B-2C").m_NVPairedTo.m_sParamValue, Map.Node(m_Program, "0A-1B-2D").m_NVPairedTo.m_sParamValue };
        }
    }
}
