using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RenviLio.Tests
{
    /// <summary>
    /// The program as Main starts it (FrmRenviLio on its own UI thread), with the dongle stand-in
    /// behind a pseudo-terminal that SERIAL_PORT_DIR points the port scan at. The form holds a
    /// process-wide mutex, so one instance serves every test of the "Program" collection.
    /// </summary>
    public sealed class ProgramHarness : IDisposable
    {
        public FrmRenviLio Form;
        public string StatusAtStart;
        public readonly string PortDir = Path.Combine(Path.GetTempPath(), "renvilio-tests-" + Process.GetCurrentProcess().Id);
        private Process m_Socat;

        public ProgramHarness()
        {
            Directory.CreateDirectory(PortDir);
            Environment.SetEnvironmentVariable("SERIAL_PORT_DIR", PortDir);
            StartDongle(Path.Combine(RepoDir, "stubs", "dongle", "nodes.txt"));
            ManualResetEvent l_Shown = new ManualResetEvent(false);
            Thread l_UiThread = new Thread(() =>
            {
                Form = new FrmRenviLio(new string[] { "-adminstatus" });
                Form.Shown += (s, e) => l_Shown.Set();
                Application.Run(Form);
            });
            l_UiThread.SetApartmentState(ApartmentState.STA);
            l_UiThread.IsBackground = true;
            l_UiThread.Start();
            Assert.True(l_Shown.WaitOne(60000), "the main form did not open");
            StatusAtStart = Status;
        }

        public static string RepoDir
        {
            get
            {
                string l_sDir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(l_sDir, "run.sh")))
                    l_sDir = Path.GetDirectoryName(l_sDir);
                return l_sDir;
            }
        }

        /// <summary>
        /// (Re)starts the dongle stand-in on PortDir/ttyUSB0 with a node file; null leaves no dongle.
        /// </summary>
        public void StartDongle(string l_sNodeFile)
        {
            StopDongle();
            if (l_sNodeFile == null)
                return;
            string l_sLink = Path.Combine(PortDir, "ttyUSB0");
            string l_sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dongle.exe");
            m_Socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} \"EXEC:mono {1} {2}\"", l_sLink, l_sExe, l_sNodeFile)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(l_sLink); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(l_sLink), "the dongle stand-in did not start");
        }

        public void StopDongle()
        {
            if (m_Socat == null)
                return;
            Process.Start("kill", "-TERM " + m_Socat.Id).WaitForExit();
            m_Socat.WaitForExit(5000);
            m_Socat = null;
            File.Delete(Path.Combine(PortDir, "ttyUSB0"));
        }

        /// <summary>Stops the dongle stand-in while connected and waits until the program's port sees it gone.</summary>
        public void UnplugDongle()
        {
            StopDongle();
            Assert.True(WaitFor(() => !Ui(() => Field<RPSerialPort>("m_RPSerialPort").DonglePort.IsOpen), 10000), "the port stayed open");
        }

        public T Ui<T>(Func<T> l_Func)
        {
            return (T)Form.Invoke(l_Func);
        }

        public void Ui(Action l_Action)
        {
            Form.Invoke(l_Action);
        }

        /// <summary>A private field of the main form.</summary>
        public T Field<T>(string l_sName)
        {
            return (T)typeof(FrmRenviLio).GetField(l_sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Status
        {
            get { return Ui(() => Field<ToolStripStatusLabel>("m_ToolStripStatusLabelInfo").Text); }
        }

        /// <summary>Clicks a toolbar button or menu item of the main form, as a user does.</summary>
        public void Click(string l_sItem)
        {
            Ui(() => Field<ToolStripItem>(l_sItem).PerformClick());
        }

        /// <summary>Waits until the condition holds; false after the timeout.</summary>
        public static bool WaitFor(Func<bool> l_Condition, int l_iMilliseconds)
        {
            Stopwatch l_Watch = Stopwatch.StartNew();
            while (!l_Condition())
            {
                if (l_Watch.ElapsedMilliseconds > l_iMilliseconds)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public bool WaitForStatus(string l_sText, int l_iMilliseconds)
        {
            return WaitFor(() => Status == l_sText, l_iMilliseconds);
        }

        /// <summary>Connects to the dongle stand-in through the toolbar, unless already connected.</summary>
        public void Connect()
        {
            if (Ui(() => Field<RPSerialPort>("m_RPSerialPort").DonglePort.IsOpen))
                return;
            ClickConnectButton();
            Assert.True(WaitForStatus("Connected to USB dongle successfully.", 20000), Status);
        }

        /// <summary>Disconnects through the toolbar, unless already disconnected.</summary>
        public void Disconnect()
        {
            if (!Ui(() => Field<RPSerialPort>("m_RPSerialPort").DonglePort.IsOpen))
                return;
            ClickConnectButton();
            Assert.True(WaitForStatus("Disconnected from USB dongle!", 10000), Status);
        }

        /// <summary>Clicks Connect/Disconnect once the form takes clicks again after its last job.</summary>
        private void ClickConnectButton()
        {
            Assert.True(WaitFor(() => Ui(() => Field<ToolStripItem>("m_ToolStripButtonConnect").Enabled), 30000), "the form stayed busy");
            Click("m_ToolStripButtonConnect");
        }

        /// <summary>
        /// Disconnects and restarts the dongle stand-in on a node file of these lines (none: the
        /// sample file), so a test starts from, or leaves, a fresh stand-in.
        /// </summary>
        public void UseDongle(params string[] l_aNodeFileLines)
        {
            Disconnect();
            string l_sFile = Path.Combine(RepoDir, "stubs", "dongle", "nodes.txt");
            if (l_aNodeFileLines.Length > 0)
            {
                l_sFile = Path.Combine(PortDir, "nodes.txt");
                File.WriteAllLines(l_sFile, l_aNodeFileLines);
            }
            StartDongle(l_sFile);
        }

        /// <summary>Blanks the status line, clicks the item and waits for the status the click ends in.</summary>
        public void ClickAndWait(string l_sItem, string l_sStatus, int l_iMilliseconds)
        {
            Ui(() => Field<ToolStripStatusLabel>("m_ToolStripStatusLabelInfo").Text = string.Empty);
            Click(l_sItem);
            Assert.True(WaitForStatus(l_sStatus, l_iMilliseconds), Status);
        }

        /// <summary>Clicks an item that opens a modal dialog without waiting for it to close; returns the dialog.</summary>
        public T OpenDialog<T>(string l_sItem) where T : Form
        {
            Form.BeginInvoke(new Action(() => Field<ToolStripItem>(l_sItem).PerformClick()));
            T l_Dialog = null;
            Assert.True(WaitFor(() => (l_Dialog = OpenForm<T>(f => f.Visible)) != null, 10000), typeof(T).Name + " did not open");
            return l_Dialog;
        }

        /// <summary>Waits for a message box with this caption (from any thread), closes it and returns its text.</summary>
        public string CloseMessageBox(string l_sCaption)
        {
            Form l_Box = null;
            Assert.True(WaitFor(() => (l_Box = OpenForm<Form>(f => f.Text == l_sCaption && f.GetType().Name == "MessageBoxForm")) != null, 30000), "no message box " + l_sCaption);
            string l_sText = Private<string>(l_Box, "msgbox_text");
            l_Box.Invoke(new Action(l_Box.Close));
            return l_sText;
        }

        private T OpenForm<T>(Func<T, bool> l_Match) where T : Form
        {
            return Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(l_Match));
        }

        /// <summary>Clicks a dialog's button as the mouse does, which first focuses it.</summary>
        public static void Press(Form l_Dialog, string l_sButton)
        {
            Button l_Button = Private<Button>(l_Dialog, l_sButton);
            l_Button.Focus();
            l_Button.PerformClick();
        }

        /// <summary>A field of any object, declared on its class or a base class (Mono's message box keeps its text in one).</summary>
        public static T Private<T>(object l_Object, string l_sName)
        {
            for (Type l_Type = l_Object.GetType(); l_Type != null; l_Type = l_Type.BaseType)
            {
                FieldInfo l_Field = l_Type.GetField(l_sName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (l_Field != null)
                    return (T)l_Field.GetValue(l_Object);
            }
            throw new MissingFieldException(l_Object.GetType().Name, l_sName);
        }

        public void Dispose()
        {
            try
            {
                Ui(() => Form.Close());
            }
            catch (Exception)
            {
            }
            StopDongle();
            Directory.Delete(PortDir, true);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramHarness>
    {
    }
}
