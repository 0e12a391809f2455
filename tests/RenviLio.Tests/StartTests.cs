using System.Linq;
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
}
