using Xunit;

namespace RenviLio.Tests
{
    [Collection("Program")]
    public class ConnectTests
    {
        private readonly ProgramHarness m_Program;

        public ConnectTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        [Fact]
        public void ConnectThenDisconnectThroughTheToolbar()
        {
            m_Program.Connect();
            m_Program.Click("m_ToolStripButtonConnect");
            Assert.True(m_Program.WaitForStatus("Disconnected from USB dongle!", 10000), m_Program.Status);
        }
    }
}
