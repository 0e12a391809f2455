using System;
using System.IO;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// LogMessageDecoder driven as Worker_DownloadLogData drives it: the version from the log status
    /// reply, AddLogEntry({index, record}) per entry, then the .log, .txt and .csv beside the chosen path.
    /// </summary>
    [Collection("Program")]
    public class LogDecodingTests
    {
        // Record header: year 2024 (0x7C), month 3 with the time-valid bit (0x83), 15 10:20:30.
        private const string Time = "7C830F0A141E";
        private const string Tag = "E200001122334455";

        private static string NewLogPath()
        {
            string l_sDir = Path.Combine(Path.GetTempPath(), "renvilio-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_sDir);
            return Path.Combine(l_sDir, "node.log");
        }

        [Theory]
        [InlineData("00" + Time + "48656C6C6F", "15/03/2024 10:20:30 - Text Data: Hello", "15/03/2024 10:20:30,Time valid,Ascii text,Hello,")]
        [InlineData("00" + "7C030F0A141E" + "4869", "15/03/2024 10:20:30 (Time invalid) - Text Data: Hi", ",Time invalid,Ascii text,Hi,")]
        [InlineData("01" + Time + "030500", "15/03/2024 10:20:30 - Error Code: RFID reader state machine - Receiver timeout error", ",Error code,RFID reader state machine,Receiver timeout error,")]
        [InlineData("01" + Time + "081C05", "(28) on multiplexer channel 5", "(28),multiplexer channel 5,")]
        [InlineData("02" + Time + "0600", "15/03/2024 10:20:30 - System Info: System ready ", ",Time valid,System info code,System ready,")]
        [InlineData("02" + Time + "0A01", "15/03/2024 10:20:30 - System Info: Log cleared (Detection Log) ", ",System info code,Log cleared (Detection Log),")]
        // 0x52 in the multiplexer byte: flag and detection level above channel 2 (version 1.6).
        [InlineData("03" + Time + Tag + "52" + "16C00000" + "DA600000", "15/03/2024 10:20:30 - Apparel: " + Tag + " entered zone at lat:45.5000000, long:-75.2500000 on multiplexer channel 2", ",Apparel entered field," + Tag + ",45.5000000,-75.2500000,2,")]
        [InlineData("03" + Time + Tag + "01" + "80000000" + "00000000", "entered zone at lat:N/A, long:N/A on multiplexer channel 1", "," + Tag + ",N/A,N/A,1,")]
        [InlineData("04" + Time + Tag + "03", "15/03/2024 10:20:30 - Apparel: " + Tag + " exited zone on multiplexer channel 3", ",Apparel exited field," + Tag + ",3,")]
        // Codes new in 1.5 (info 0x11, crypto subsystem 9) print only the time and their own text.
        [InlineData("027C830E0906301100", "0: 14/03/2024 09:06:48 - System Info: Encryption keys created", "0,14/03/2024 09:06:48,Time valid,System info code,Encryption keys created,")]
        [InlineData("017C830E090720090200", "0: 14/03/2024 09:07:32 - Error Code: Cryptographic system - Missing remote keys error", "0,14/03/2024 09:07:32,Time valid,Error code,Cryptographic system,Missing remote keys error,")]
        [InlineData("07" + Time, "Unknown Message Type, Cannot Decode Message", "Unknown Message Type, Cannot Decode Message")]
        [InlineData("01" + Time + "0305", "Log Error (Could not decode error message)", "Log Error (Could not decode error message)")]
        public void DownloadedRecordIsWrittenRawReadableAndCsv(string l_sRecord, string l_sReadable, string l_sCsv)
        {
            string l_sPath = NewLogPath();
            string l_sBase = l_sPath.Substring(0, l_sPath.LastIndexOf('.'));
            LogMessageDecoder l_Decoder = new LogMessageDecoder();

            Assert.True(l_Decoder.SetLogMessageVersion("Detection Log(1)", "00-00-00-00-00-0A-1B-2C", 1, 6));
            Assert.True(l_Decoder.AddLogEntry(new string[] { "0", l_sRecord }));
            Assert.True(l_Decoder.OutputLogFile(l_sPath));
            Assert.True(l_Decoder.OutputReadableFile(l_sBase + ".txt"));
            Assert.True(l_Decoder.OutputCSVFile(l_sBase + ".csv"));

            string[] l_Log = File.ReadAllLines(l_sPath);
            Assert.Matches(@"^Detection Log\(1\),\d\d/\d\d/\d{4} \d+:\d\d:\d\d,1\.6,00-00-00-00-00-0A-1B-2C$", l_Log[0]);
            Assert.Equal("0," + l_sRecord, l_Log[1]);

            string[] l_Txt = File.ReadAllLines(l_sBase + ".txt");
            Assert.Contains("from unit address 00-00-00-00-00-0A-1B-2C (message version 1.6)", l_Txt[0]);
            Assert.Equal("", l_Txt[1]);
            Assert.StartsWith("0: ", l_Txt[2]);
            Assert.Contains(l_sReadable, l_Txt[2]);

            string[] l_Csv = File.ReadAllLines(l_sBase + ".csv");
            Assert.Equal(l_Log[0], l_Csv[0]);
            Assert.StartsWith("0,", l_Csv[1]);
            Assert.Contains(l_sCsv, l_Csv[1]);
            Directory.Delete(Path.GetDirectoryName(l_sPath), true);
        }

        [Fact]
        public void EachDecodedRecordKeepsItsOwnTime()
        {
            TextLogMessageRev10 l_First = new TextLogMessageRev10();
            Assert.True(l_First.DecodeLogMessage("00" + Time + "4869"));
            TextLogMessageRev10 l_Second = new TextLogMessageRev10();
            Assert.True(l_Second.DecodeLogMessage("00" + "7D030F0A141E" + "4869"));
            Assert.StartsWith("15/03/2024 10:20:30,Time valid,", l_First.BuildCSVMsg());
            Assert.StartsWith("15/03/2025 10:20:30 (Time invalid)", l_Second.BuildReadableMsg());
        }

        [Theory]
        [InlineData(1, 7)]
        [InlineData(2, 0)]
        [InlineData(0, 9)]
        public void UnsupportedLogVersionTakesNoEntriesAndWritesNoFiles(ushort l_iMajor, ushort l_iMinor)
        {
            string l_sPath = NewLogPath();
            LogMessageDecoder l_Decoder = new LogMessageDecoder();

            Assert.False(l_Decoder.SetLogMessageVersion("Detection Log(1)", "00-00-00-00-00-0A-1B-2C", l_iMajor, l_iMinor));
            Assert.Equal("Error - Unsupported Log Format.", l_Decoder.LastError);
            Assert.False(l_Decoder.AddLogEntry(new string[] { "0", "00" + Time + "4869" }));
            Assert.Equal("Error - Log decoder has not been initialized.", l_Decoder.LastError);
            Assert.False(l_Decoder.OutputLogFile(l_sPath));
            Assert.False(l_Decoder.OutputReadableFile(Path.ChangeExtension(l_sPath, ".txt")));
            Assert.False(l_Decoder.OutputCSVFile(Path.ChangeExtension(l_sPath, ".csv")));
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(l_sPath)));
            Directory.Delete(Path.GetDirectoryName(l_sPath));
        }
    }
}
