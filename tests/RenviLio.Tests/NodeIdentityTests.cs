using System.Reflection;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// ElriRenNode's parsing of the firmware reply (GetFirmwareVersion) and the script name
    /// (GetScriptNameLinkQuality) as discovery runs them: the reply line goes into the parameter's
    /// value, then the parse decides whether the node is kept. In the "Program" collection because
    /// the parses share a static Match with the program's own discovery.
    /// </summary>
    [Collection("Program")]
    public class NodeIdentityTests
    {
        private static ElriRenNode WithFirmware(string l_sReply, out bool l_bParsed)
        {
            ElriRenNode l_Node = new ElriRenNode();
            l_Node.m_NVFirmwareVersion.m_sParamValue = l_sReply;
            l_bParsed = l_Node.ParseFirmwareVersionInfo();
            return l_Node;
        }

        [Theory]
        [InlineData("2.8.1,(Jan 15 2020),1,1,10,27,0,", "2.8.1", "Jan 15 2020", ElriRenNode.SLFirmwareType.RELEASE, ElriRenNode.SLEncryptType.AES_128, ElriRenNode.SLProcessorType.ARM_CORTEX_M3, ElriRenNode.SLPlatformType.SM220)]
        [InlineData("2.5.3,(Sept 3 2016),0,2,6,3,1,", "2.5.3", "Sept 3 2016", ElriRenNode.SLFirmwareType.DEBUG, ElriRenNode.SLEncryptType.BASIC, ElriRenNode.SLProcessorType.SI100x_8051, ElriRenNode.SLPlatformType.CEL_ZIC2410)]
        public void FirmwareReplyIsParsed(string l_sReply, string l_sVersion, string l_sDate, ElriRenNode.SLFirmwareType l_Type,
                                          ElriRenNode.SLEncryptType l_Encrypt, ElriRenNode.SLProcessorType l_Cpu, ElriRenNode.SLPlatformType l_Platform)
        {
            bool l_bParsed;
            ElriRenNode l_Node = WithFirmware(l_sReply, out l_bParsed);

            Assert.True(l_bParsed);
            Assert.Equal(l_sVersion, l_Node.FirmwareVersion.ToString());
            Assert.Equal(l_sDate, l_Node.FirmwareBuildDate);
            Assert.Equal(l_Type, l_Node.FirmwareType);
            Assert.Equal(l_Encrypt, l_Node.EncryptionType);
            Assert.Equal(l_Cpu, l_Node.ProcessorType);
            Assert.Equal(l_Platform, l_Node.PlatformType);
            Assert.Equal(l_Platform == ElriRenNode.SLPlatformType.SM220, l_Node.SupportsAESEncryption);
        }

        [Theory]
        [InlineData("")]
        [InlineData("2.8,(Jan 15 2020),1,1,10,27,0,")]
        [InlineData("2.8.1,(Foo 15 2020),1,1,10,27,0,")]
        [InlineData("2.8.1,Jan 15 2020,1,1,10,27,0,")]
        [InlineData("2.8.1,(Jan 15 2020),1,1,10,27,")]
        [InlineData("2.8.1,(Jan 15 2020),7,1,10,27,0,")]
        [InlineData("2.8.1,(Jan 15 2020),1,3,10,27,0,")]
        [InlineData("2.8.1,(Jan 15 2020),1,1,99,27,0,")]
        [InlineData("2.8.1,(Jan 15 2020),1,1,10,21,0,")]
        public void BadFirmwareReplyClearsWhatAnEarlierReplyGave(string l_sReply)
        {
            bool l_bParsed;
            ElriRenNode l_Node = WithFirmware("2.8.1,(Jan 15 2020),1,1,10,27,0,", out l_bParsed);
            l_Node.m_NVFirmwareVersion.m_sParamValue = l_sReply;

            Assert.False(l_Node.ParseFirmwareVersionInfo());
            Assert.Null(l_Node.FirmwareVersion);
            Assert.Equal("", l_Node.FirmwareBuildDate);
            Assert.Equal(ElriRenNode.SLFirmwareType.UNKNOWN, l_Node.FirmwareType);
            Assert.Equal(ElriRenNode.SLEncryptType.UNKNOWN, l_Node.EncryptionType);
            Assert.Equal(ElriRenNode.SLProcessorType.UNKNOWN, l_Node.ProcessorType);
            Assert.Equal(ElriRenNode.SLPlatformType.UNKNOWN, l_Node.PlatformType);
        }

        [Theory]
        [InlineData("SL_Antenna_t1_11_v3_1_0", "3.1.0", ElriRenNode.SLHardwareConfigType.SM220_CONFIG, ElriRenNode.SLRegionType.REGION_AU)]
        [InlineData("sl_indicator_t2_24_v2_0_6", "2.0.6", ElriRenNode.SLHardwareConfigType.SM220_QUAD_CONFIG, ElriRenNode.SLRegionType.REGION_NZ)]
        [InlineData("SL_Antenna_t1_4F_v10_12_3", "10.12.3", ElriRenNode.SLHardwareConfigType.UNKNOWN, ElriRenNode.SLRegionType.REGION_RU)]
        [InlineData("SL_Antenna_t1_50_v3_1_0", "3.1.0", ElriRenNode.SLHardwareConfigType.CEL_CONFIG, ElriRenNode.SLRegionType.UNKNOWN)]
        public void ScriptNameIsParsed(string l_sName, string l_sVersion, ElriRenNode.SLHardwareConfigType l_Config, ElriRenNode.SLRegionType l_Region)
        {
            ElriRenNode l_Node = new ElriRenNode();
            l_Node.m_NVScriptName.m_sParamValue = l_sName;

            Assert.True(l_Node.ParseScriptVersionInfo());
            Assert.Equal(l_sVersion, ProgramHarness.Private<System.Version>(l_Node, "m_ScriptVersion").ToString());
            Assert.Equal(l_Config, ProgramHarness.Private<ElriRenNode.SLHardwareConfigType>(l_Node, "m_HardwareConfigType"));
            Assert.Equal(l_Region, l_Node.RegionType);
        }

        [Theory]
        [InlineData("")]
        [InlineData("Antenna_t1_11_v3_1_0")]
        [InlineData("SL_Antenna_1_11_v3_1_0")]
        [InlineData("SL_Antenna_t1_1_v3_1_0")]
        [InlineData("SL_Antenna_t1_1G_v3_1_0")]
        [InlineData("SL_Antenna_t1_11_3_1_0")]
        [InlineData("SL_Antenna_t1_11_v3_1")]
        public void BadScriptNameClearsWhatAnEarlierNameGave(string l_sName)
        {
            ElriRenNode l_Node = new ElriRenNode();
            l_Node.m_NVScriptName.m_sParamValue = "SL_Antenna_t1_11_v3_1_0";
            Assert.True(l_Node.ParseScriptVersionInfo());
            l_Node.m_NVScriptName.m_sParamValue = l_sName;

            Assert.False(l_Node.ParseScriptVersionInfo());
            Assert.Null(ProgramHarness.Private<System.Version>(l_Node, "m_ScriptVersion"));
            Assert.Equal(ElriRenNode.SLHardwareConfigType.UNKNOWN, ProgramHarness.Private<ElriRenNode.SLHardwareConfigType>(l_Node, "m_HardwareConfigType"));
            Assert.Equal(ElriRenNode.SLRegionType.UNKNOWN, l_Node.RegionType);
        }
    }
}
