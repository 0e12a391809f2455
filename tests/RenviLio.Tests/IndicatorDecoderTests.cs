using Xunit;
using TriLED = RenviLio.IndicatorTriLED.TriLEDState;

namespace RenviLio.Tests
{
    /// <summary>
    /// SLIndicatorDecoder as the Indicator Codes dialog calls it (SLIndicatorPanel.DecodePanel): the
    /// status light's state and the panel code, bits 0-3 the error lights, bit 4 the reverse light and
    /// bit 5 set while the status light is lit.
    /// </summary>
    public class IndicatorDecoderTests
    {
        private const string Diagnostic = "Diagnostic scanning was last antenna state.\n";
        private const string Apparel = "Apparel Detected - 3 Hz beep.\n";
        private const string Ok = "Indicator and Antenna functioning properly.\n";

        private static string Decode(TriLED l_State, int l_iLights)
        {
            return new SLIndicatorDecoder().DecodePanel(l_State, l_iLights | (l_State == TriLED.OFF ? 0 : 0x20));
        }

        [Theory]
        [InlineData(3, "Throughput detection error.")]
        [InlineData(4, "Reader response error.")]
        [InlineData(6, "Power level error.")]
        [InlineData(7, "Antenna reset error.")]
        [InlineData(10, "Start-up parameter setup error.")]
        [InlineData(11, "Antenna communications protocol error.")]
        [InlineData(12, "Antenna temperature range error.")]
        [InlineData(13, "Indicator communications protocol error.")]
        public void ErrorCodeUnderRedStatusLight(int l_iCode, string l_sMessage)
        {
            Assert.Equal(l_sMessage + "\n" + Diagnostic, Decode(TriLED.RED, l_iCode));
        }

        [Theory]
        [InlineData(TriLED.RED, 0x14, "Reader response error.\nApparel scanning was last antenna state.\n")]
        [InlineData(TriLED.RED, 0, Diagnostic + "Indicator hardware error.")]
        [InlineData(TriLED.RED, 15, "Error condition exists.\n" + Apparel + Diagnostic)]
        [InlineData(TriLED.AMBER, 0, Diagnostic + "Wireless communications error - 0.5 Hz beep if 'Buzz on communications error' is enabled.\n")]
        [InlineData(TriLED.AMBER, 4, "Reader response error.\n" + Diagnostic + "Wireless communications error - 0.5 Hz beep if 'Buzz on communications error' is enabled.\n")]
        [InlineData(TriLED.AMBER, 15, Apparel + Diagnostic + "Wireless communications error.\n")]
        [InlineData(TriLED.GREEN, 0, Diagnostic + Ok)]
        [InlineData(TriLED.GREEN, 0x1F, Apparel + "Apparel scanning was last antenna state.\n" + Ok)]
        [InlineData(TriLED.OFF, 0, "Indicator not powered.")]
        [InlineData(TriLED.OFF, 4, "Invalid Entry.")]
        [InlineData(TriLED.OFF, 0x10, "Invalid Entry.")]
        [InlineData(TriLED.RED, 5, "Invalid Entry.")]
        [InlineData(TriLED.AMBER, 14, "Invalid Entry.")]
        [InlineData(TriLED.GREEN, 4, "Invalid Entry.")]
        public void StatusLightAndLights(TriLED l_State, int l_iLights, string l_sExpected)
        {
            Assert.Equal(l_sExpected, Decode(l_State, l_iLights));
        }
    }
}
