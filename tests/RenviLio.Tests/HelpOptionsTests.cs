using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// The Help and Options menus and the -cleanup start-up switch.
    /// </summary>
    [Collection("Program")]
    public class HelpOptionsTests
    {
        private readonly ProgramHarness m_Program;

        public HelpOptionsTests(ProgramHarness l_Program)
        {
            m_Program = l_Program;
        }

        private Form WaitForForm(Func<Form, bool> l_IsIt)
        {
            Form l_Form = null;
            Assert.True(ProgramHarness.WaitFor(() => (l_Form = m_Program.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(l_IsIt))) != null, 20000), "the dialog did not open");
            return l_Form;
        }

        /// <summary>Clicks a menu item that shows a modal dialog and returns the dialog once it is open.</summary>
        private Form Open(string l_sItem, Func<Form, bool> l_IsIt)
        {
            m_Program.Form.BeginInvoke(new Action(() => m_Program.Field<ToolStripItem>(l_sItem).PerformClick()));
            return WaitForForm(l_IsIt);
        }

        [Fact]
        public void IndicatorCodesDecodesTheClickedLights()
        {
            Form l_Dialog = Open("m_IndicatorCodesToolStripMenuItem", f => f is FrmIndicatorErrorCodes);
            try
            {
                SLIndicatorPanel l_Panel = ProgramHarness.Private<SLIndicatorPanel>(l_Dialog, "m_LEDPanel");
                m_Program.Ui(() => IndicatorPanelTests.ClickLights(l_Panel, 66, 173));
                m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "ErrorCodesFindButton"));
                Assert.Equal("Reader response error.\nDiagnostic scanning was last antenna state.\n",
                    m_Program.Ui(() => ProgramHarness.Private<RichTextBox>(l_Dialog, "ErrorCodesResultRichTextBox").Text));
            }
            finally
            {
                m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "ErrorCodesOkButton"));
            }
        }

        [Fact]
        public void AboutShowsVersionBuildAndCompanyOverItsBackground()
        {
            Form l_About = Open("m_AboutRenviLioToolStripMenuItem", f => f is FrmAbout);
            try
            {
                Assert.Equal(new[] { "1.6", "Dec  1 2025", "Contoso Systems Ltd." }, m_Program.Ui(() =>
                    new[] { "m_AboutVersionInfoLabel", "m_AboutBuildDateInfoLabel", "m_AboutAuthorInfoLabel" }.Select(n => ProgramHarness.Private<Label>(l_About, n).Text).ToArray()));
                Assert.NotNull(m_Program.Ui(() => ProgramHarness.Private<GroupBox>(l_About, "m_AboutInfoGroupBox").BackgroundImage));
            }
            finally
            {
                m_Program.Ui(() => ProgramHarness.Press(l_About, "m_AboutOkButton"));
            }
        }

        [Fact]
        public void MessageWindowTogglesAndShowsTheSerialTraffic()
        {
            m_Program.Disconnect();
            m_Program.Click("m_DebugWindowToolStripMenuItem");
            bool l_bResponsive = true;
            try
            {
                Form l_Window = WaitForForm(f => f is FrmMessageWindow);
                Assert.True(m_Program.Ui(() => m_Program.Field<ToolStripMenuItem>("m_DebugWindowToolStripMenuItem").Checked));
                m_Program.Connect();
                Assert.Contains("->Rx Data: ", m_Program.Ui(() => ProgramHarness.Private<RichTextBox>(l_Window, "FrmMessageWindowRichTextBox").Text));
                // It keeps the last 100 lines and goes on writing.
                System.Threading.Tasks.Task l_Fill = System.Threading.Tasks.Task.Run(() =>
                {
                    for (int i = 0; i < 150; i++)
                        FrmMessageWindow.WriteLine("line " + i, "test", FrmMessageWindow.messageType.INFO);
                });
                l_bResponsive = l_Fill.Wait(30000);
                Assert.True(l_bResponsive, "the message window stopped writing at 100 lines");
                string[] l_Lines = m_Program.Ui(() => ProgramHarness.Private<RichTextBox>(l_Window, "FrmMessageWindowRichTextBox").Lines);
                Assert.Equal(100, l_Lines.Length);
                Assert.Equal("->line 149", l_Lines[99]);
            }
            finally
            {
                if (l_bResponsive)
                    m_Program.Click("m_DebugWindowToolStripMenuItem");
            }
            Assert.False(m_Program.Ui(() => Application.OpenForms.OfType<FrmMessageWindow>().Any() || m_Program.Field<ToolStripMenuItem>("m_DebugWindowToolStripMenuItem").Checked));
        }

        [Fact]
        public void ScreenCaptureWritesThePanelToADatedFolder()
        {
            m_Program.Connect();
            DateTime l_Start = DateTime.Now.AddSeconds(-1);
            string l_sDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RenviLio", "ScreenShots",
                string.Format("{0}-{1}-{2}", l_Start.Day, l_Start.Month, l_Start.Year));
            Form l_Box = Open("m_ScreenshotToolStripMenuItem", f => f.Text == "Screen Capture Saved!");
            m_Program.Ui(() => l_Box.Close());
            string[] l_Files = Directory.Exists(l_sDir) ? Directory.GetFiles(l_sDir, "*.png").Where(f => File.GetLastWriteTime(f) >= l_Start).ToArray() : new string[0];
            try
            {
                Assert.Single(l_Files);
                Assert.Matches(@"^\d{1,2}-\d{1,2}-\d{1,2}\.png$", Path.GetFileName(l_Files[0]));
                using (Bitmap l_Shot = new Bitmap(l_Files[0]))
                    Assert.Equal(m_Program.Ui(() => m_Program.Field<Control>("m_OpenGLPanel").Size), l_Shot.Size);
            }
            finally
            {
                foreach (string l_sFile in l_Files)
                    File.Delete(l_sFile);
            }
        }

        [Fact]
        public void UsersGuideWithoutTheManualCannotLoadIt()
        {
            Assert.False(File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "User's Guide", "RenviLio Manual.pdf")));
            Form l_Box = Open("m_UsersGuideToolStripMenuItem", f => f.Text == "File Not Found!");
            m_Program.Ui(() => l_Box.Close());
        }

        [Fact]
        public void CheckForUpdatesDownloadsTheUpdaterAndOkStartsIt()
        {
            string l_sArgsFile = Path.Combine(Directory.GetCurrentDirectory(), "updater-args.txt");
            File.Delete(l_sArgsFile);
            UpdateServer.Serve("1.7", File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.exe")));
            Form l_Dialog = Open("m_CheckForUpdatesToolStripMenuItem", f => f is FrmAutoUpdater);
            try
            {
                Assert.True(ProgramHarness.WaitFor(() => m_Program.Ui(() => ProgramHarness.Private<Label>(l_Dialog, "UpdaterStatusInfoLabel").Text) == "Click 'Ok' to install updates.", 30000),
                    m_Program.Ui(() => ProgramHarness.Private<Label>(l_Dialog, "UpdaterStatusInfoLabel").Text));
            }
            finally
            {
                m_Program.Ui(() => ProgramHarness.Press(l_Dialog, "UpdaterAcceptButton"));
            }
            Process l_Self = Process.GetCurrentProcess();
            string l_sExpected = string.Format(" {0} {1} {2}", l_Self.ProcessName.Replace(' ', '*'),
                Path.GetDirectoryName(typeof(AutoUpdater).Assembly.Location).Replace(' ', '*'), l_Self.Id);
            Assert.True(ProgramHarness.WaitFor(() => File.Exists(l_sArgsFile) && File.ReadAllText(l_sArgsFile).TrimEnd().EndsWith(l_sExpected), 30000), "the updater was not started with" + l_sExpected);
            File.Delete(l_sArgsFile);
        }

        /// <summary>
        /// The version check as the updater dialog runs it: first line "1.6" is current, anything
        /// else downloads the updater; an empty or missing version file fails; Cancel stops it.
        /// </summary>
        [Theory]
        [InlineData("1.6", false, "RenviLio is up to date.")]
        [InlineData("1.5", false, "Click 'Ok' to install updates.")]
        [InlineData("", false, "Error - Could not process version info!")]
        [InlineData(null, false, "Version Error - The remote server returned an error: (404) Not Found.")]
        [InlineData("1.5", true, "Update cancelled.  Click 'Ok' to return.")]
        public void VersionCheck(string l_sServedVersion, bool l_bCancel, string l_sLastStatus)
        {
            UpdateServer.Serve(l_sServedVersion, new byte[] { 1, 2, 3 });
            List<string> l_Statuses = new List<string>();
            ManualResetEvent l_Done = new ManualResetEvent(false);
            using (AutoUpdater l_Updater = new AutoUpdater())
            {
                l_Updater.UpdaterStatusChanged += (s, e) => { lock (l_Statuses) l_Statuses.Add(e.StatusMessage); };
                l_Updater.UpdaterCompleted += (s, e) => l_Done.Set();
                Assert.True(l_Updater.BeginUpdate());
                if (l_bCancel)
                {
                    Assert.True(ProgramHarness.WaitFor(() => { lock (l_Statuses) return l_Statuses.Count > 0; }, 30000));
                    Assert.True(l_Updater.CancelUpdate());
                }
                Assert.True(l_Done.WaitOne(30000), "the update did not finish");
                lock (l_Statuses)
                    Assert.Equal(l_sLastStatus, l_Statuses.Last());
                Assert.Equal(l_sLastStatus.StartsWith("Click 'Ok'"), l_Updater.IsSuccess);
                l_Updater.CancelUpdate();
            }
        }

        [Fact]
        public void CleanupSwitchRemovesTheOldUsersGuideAndExits()
        {
            // The folder the program names, under Program Files ("" under Mono, so at the root: needs root).
            string l_sGuide = (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\ElriRen Technologies Inc\RenviLio\User's Guide").Replace('\\', '/');
            string l_sTop = l_sGuide.Substring(0, l_sGuide.IndexOf("/RenviLio/"));
            bool l_bCreatedTop = !Directory.Exists(l_sTop);
            Directory.CreateDirectory(l_sGuide);
            File.WriteAllText(Path.Combine(l_sGuide, "old.pdf"), "old");
            try
            {
                Process l_Program = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(FrmRenviLio).Assembly.Location + "\" -cleanup") { UseShellExecute = false });
                Assert.True(l_Program.WaitForExit(60000), "the program did not exit");
                Assert.Equal(0, l_Program.ExitCode);
                Assert.False(Directory.Exists(l_sGuide));
            }
            finally
            {
                if (l_bCreatedTop)
                    Directory.Delete(l_sTop, true);
            }
        }
    }

    /// <summary>Clicks on the Indicator Codes panel, read back through SLIndicatorPanel.DecodePanel.</summary>
    public class IndicatorPanelTests
    {
        /// <summary>Clicks the panel at these x positions (mid-height), as a mouse click reaches it.</summary>
        internal static void ClickLights(SLIndicatorPanel l_Panel, params int[] l_Xs)
        {
            MethodInfo l_OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int l_iX in l_Xs)
                l_OnClick.Invoke(l_Panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, l_iX, 23, 0) });
        }

        private const string Diagnostic = "Diagnostic scanning was last antenna state.\n";

        // Error lights centred at x 16, 41, 66, 91 (bits 0-3), reverse at 124, status light at 173.
        [Theory]
        [InlineData(new[] { 16, 41, 173 }, "Throughput detection error.\n" + Diagnostic)]
        [InlineData(new[] { 66, 66, 108, 173 }, Diagnostic + "Indicator hardware error.")]
        [InlineData(new[] { 124, 173, 173, 173 }, "Apparel scanning was last antenna state.\nIndicator and Antenna functioning properly.\n")]
        [InlineData(new[] { 173, 173, 173, 173 }, "Indicator not powered.")]
        [InlineData(new[] { 16, 41, 66, 91, 173, 173 }, "Apparel Detected - 3 Hz beep.\n" + Diagnostic + "Wireless communications error.\n")]
        public void ClickedLightsDecode(int[] l_Xs, string l_sExpected)
        {
            using (SLIndicatorPanel l_Panel = new SLIndicatorPanel())
            {
                Assert.Equal(new Size(190, 47), l_Panel.Size);
                ClickLights(l_Panel, l_Xs);
                Assert.Equal(l_sExpected, l_Panel.DecodePanel(new SLIndicatorDecoder()));
            }
        }
    }

    /// <summary>
    /// The update server for the tests: files served on a free loopback port, and requests the
    /// program makes to http://updates.example/ sent there (WebRequest.RegisterPrefix, for this
    /// process only), so neither port 80 nor /etc/hosts is needed.
    /// </summary>
    internal static class UpdateServer
    {
        private static readonly Dictionary<string, byte[]> m_Files = new Dictionary<string, byte[]>();
        private static readonly Uri m_Base;

        static UpdateServer()
        {
            TcpListener l_Free = new TcpListener(IPAddress.Loopback, 0);
            l_Free.Start();
            int l_iPort = ((IPEndPoint)l_Free.LocalEndpoint).Port;
            l_Free.Stop();
            m_Base = new Uri(string.Format("http://127.0.0.1:{0}/", l_iPort));
            HttpListener l_Listener = new HttpListener();
            l_Listener.Prefixes.Add(m_Base.ToString());
            l_Listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext l_Context = l_Listener.GetContext();
                    byte[] l_Body;
                    lock (m_Files)
                        m_Files.TryGetValue(l_Context.Request.Url.AbsolutePath, out l_Body);
                    l_Context.Response.StatusCode = l_Body == null ? 404 : 200;
                    if (l_Body != null)
                        l_Context.Response.OutputStream.Write(l_Body, 0, l_Body.Length);
                    l_Context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            WebRequest.RegisterPrefix("http://updates.example/", new Redirect());
        }

        private class Redirect : IWebRequestCreate
        {
            public WebRequest Create(Uri l_Uri)
            {
                return WebRequest.Create(new Uri(m_Base, l_Uri.PathAndQuery));
            }
        }

        /// <summary>Serves this version file (null: none) and updater.</summary>
        public static void Serve(string l_sVersion, byte[] l_Updater)
        {
            lock (m_Files)
            {
                m_Files.Remove("/U8P2D1A7T4E4S/CVersion.tmp.txt");
                if (l_sVersion != null)
                    m_Files["/U8P2D1A7T4E4S/CVersion.tmp.txt"] = Encoding.ASCII.GetBytes(l_sVersion + (l_sVersion.Length > 0 ? "\r\n" : ""));
                m_Files["/U8P2D1A7T4E4S/RenviLio_Updater.tmp.exe"] = l_Updater;
            }
        }
    }
}
