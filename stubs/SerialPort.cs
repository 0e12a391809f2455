// Stand-in for System.IO.Ports.SerialPort (System.dll), compiled into RenviLio.exe in its place, because
// Mono 6.8's own SerialPort never raises DataReceived, throws NotImplementedException from the
// ReceivedBytesThreshold setter, and fails to Open a pseudo-terminal ("Inappropriate ioctl for device").
// Only the members the program calls. Open opens the device file, sets it to raw 8N1 at the baud rate
// and starts a background thread that reads it and raises DataReceived; writes go straight to the device.
// A device that goes away closes the port (IsOpen false), as a removed USB port reads on Windows.
// Parity, StopBits, Handshake and WriteTimeout are kept but not applied.

namespace System.IO.Ports
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Threading;

	public class SerialPort
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct PollFd
		{
			public int fd;
			public short events;
			public short revents;
		}

		private const short POLLIN = 1;

		[DllImport("libc")]
		private static extern int poll(ref PollFd l_Fds, uint l_iCount, int l_iTimeout);

		// termios is handed over as an opaque buffer: cfmakeraw and cfsetspeed fill it in.
		[DllImport("libc")]
		private static extern int tcgetattr(int l_iFd, byte[] l_aTermios);

		[DllImport("libc")]
		private static extern int tcsetattr(int l_iFd, int l_iWhen, byte[] l_aTermios);

		[DllImport("libc")]
		private static extern void cfmakeraw(byte[] l_aTermios);

		[DllImport("libc")]
		private static extern int cfsetspeed(byte[] l_aTermios, uint l_iSpeed);

		[DllImport("libc")]
		private static extern int tcflush(int l_iFd, int l_iQueue);

		// Writes bypass FileStream, whose buffer would keep a failed write and throw it again on Close.
		[DllImport("libc", SetLastError = true)]
		private static extern IntPtr write(int l_iFd, ref byte l_Buffer, IntPtr l_iCount);

		// The event argument types of System.dll have only internal constructors.
		private static readonly ConstructorInfo m_DataArgsCtor = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(SerialData) }, null);

		private static readonly ConstructorInfo m_ErrorArgsCtor = typeof(SerialErrorReceivedEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(SerialError) }, null);

		// Size of the receive buffer; a byte arriving while it is full is dropped and raises RXOver.
		private const int READ_BUFFER_SIZE = 4096;

		private const string NEW_LINE = "\n";

		private string m_sPortName;

		private int m_iBaudRate;

		private volatile FileStream m_Stream;

		private int m_iFd;

		private Thread m_ReaderThread;

		private Queue<byte> m_InBuffer = new Queue<byte>();

		public Handshake Handshake { get; set; }

		public Encoding Encoding { get; set; } = Encoding.ASCII;

		public int ReadTimeout { get; set; } = -1;

		public int WriteTimeout { get; set; } = -1;

		public int ReceivedBytesThreshold { get; set; } = 1;

		public event SerialDataReceivedEventHandler DataReceived;

		public event SerialErrorReceivedEventHandler ErrorReceived;

		public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
		{
			this.m_sPortName = portName;
			this.m_iBaudRate = baudRate;
		}

		public string PortName
		{
			get
			{
				return this.m_sPortName;
			}

			set
			{
				if (this.IsOpen)
				{
					throw new InvalidOperationException("The port is already open.");
				}
				this.m_sPortName = value;
			}
		}

		public bool IsOpen
		{
			get
			{
				return this.m_Stream != null;
			}
		}

		public int BytesToRead
		{
			get
			{
				this.CheckOpen();
				lock (this.m_InBuffer)
				{
					return this.m_InBuffer.Count;
				}
			}
		}

		/// <summary>
		/// Lists the USB serial devices, full paths, as Mono's own GetPortNames does for /dev/ttyS*.
		/// The setting SERIAL_PORT_DIR lists another folder instead of /dev (tests use it).
		/// </summary>
		public static string[] GetPortNames()
		{
			string l_sDir = Environment.GetEnvironmentVariable("SERIAL_PORT_DIR") ?? "/dev";
			List<string> l_Names = new List<string>(Directory.GetFiles(l_sDir, "ttyUSB*"));
			l_Names.AddRange(Directory.GetFiles(l_sDir, "ttyACM*"));
			l_Names.Sort(StringComparer.Ordinal);
			return l_Names.ToArray();
		}

		/// <summary>
		/// A missing device throws FileNotFoundException (an IOException), a forbidden one
		/// UnauthorizedAccessException.
		/// </summary>
		public void Open()
		{
			if (this.IsOpen)
			{
				throw new InvalidOperationException("The port is already open.");
			}
			// A buffer size below the read size makes FileStream read straight into the caller's array.
			FileStream l_Stream = new FileStream(this.m_sPortName, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 1);
			this.m_iFd = l_Stream.SafeFileHandle.DangerousGetHandle().ToInt32();
			byte[] l_aTermios = new byte[256];
			if (tcgetattr(this.m_iFd, l_aTermios) == 0)
			{
				cfmakeraw(l_aTermios);
				cfsetspeed(l_aTermios, (uint)this.m_iBaudRate);
				tcsetattr(this.m_iFd, 0, l_aTermios);
			}
			lock (this.m_InBuffer)
			{
				this.m_InBuffer.Clear();
			}
			this.m_Stream = l_Stream;
			this.m_ReaderThread = new Thread(this.ReadLoop);
			this.m_ReaderThread.IsBackground = true;
			this.m_ReaderThread.Start(l_Stream);
		}

		/// <summary>
		/// Does nothing on a closed port. The reader is given a second to stop, since a DataReceived
		/// handler may be waiting on the thread that closes.
		/// </summary>
		public void Close()
		{
			FileStream l_Stream = this.m_Stream;
			if (l_Stream == null)
			{
				return;
			}
			this.m_Stream = null;
			if (this.m_ReaderThread != Thread.CurrentThread)
			{
				this.m_ReaderThread.Join(1000);
			}
			l_Stream.Close();
		}

		/// <summary>
		/// Closes the port.
		/// </summary>
		public void Dispose()
		{
			this.Close();
		}

		/// <summary>
		/// Waits up to ReadTimeout for the first byte, then takes as many as are there, up to count.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			this.CheckOpen();
			int i = 0;
			lock (this.m_InBuffer)
			{
				while (this.m_InBuffer.Count == 0)
				{
					if (Monitor.Wait(this.m_InBuffer, this.ReadTimeout) == false)
					{
						throw new TimeoutException("The operation has timed out.");
					}
				}
				while (i < count && this.m_InBuffer.Count > 0)
				{
					buffer[offset + i] = this.m_InBuffer.Dequeue();
					i = i + 1;
				}
			}
			return i;
		}

		public void Write(byte[] buffer, int offset, int count)
		{
			this.CheckOpen();
			int l_iDone = 0;
			while (l_iDone < count)
			{
				int l_iWritten = write(this.m_iFd, ref buffer[offset + l_iDone], (IntPtr)(count - l_iDone)).ToInt32();
				// errno 4 (EINTR): a signal came before anything was written, so it is tried again.
				if (l_iWritten < 0 && Marshal.GetLastWin32Error() != 4)
				{
					throw new IOException(string.Format("Writing to {0} failed (errno {1}).", this.m_sPortName, Marshal.GetLastWin32Error()));
				}
				if (l_iWritten > 0)
				{
					l_iDone = l_iDone + l_iWritten;
				}
			}
		}

		public void WriteLine(string text)
		{
			byte[] l_aBytes = this.Encoding.GetBytes(text + NEW_LINE);
			this.Write(l_aBytes, 0, l_aBytes.Length);
		}

		/// <summary>
		/// Drops what this port holds and what the driver has not handed over yet.
		/// </summary>
		public void DiscardInBuffer()
		{
			this.CheckOpen();
			tcflush(this.m_iFd, 0);
			lock (this.m_InBuffer)
			{
				this.m_InBuffer.Clear();
			}
		}

		private void CheckOpen()
		{
			if (this.IsOpen == false)
			{
				throw new InvalidOperationException("The port is closed.");
			}
		}

		/// <summary>
		/// Runs until Close or a reopen replaces its stream, or the device goes away. poll with a
		/// short timeout keeps the thread from sitting in a read that Close cannot end.
		/// </summary>
		private void ReadLoop(object l_oStream)
		{
			FileStream l_Stream = (FileStream)l_oStream;
			PollFd l_PollFd = new PollFd();
			l_PollFd.fd = l_Stream.SafeFileHandle.DangerousGetHandle().ToInt32();
			l_PollFd.events = POLLIN;
			byte[] l_aChunk = new byte[READ_BUFFER_SIZE];
			try
			{
				while (this.m_Stream == l_Stream)
				{
					if (poll(ref l_PollFd, 1, 50) <= 0)
					{
						continue;
					}
					int l_iRead = l_Stream.Read(l_aChunk, 0, l_aChunk.Length);
					if (l_iRead <= 0)
					{
						break;
					}
					bool l_bOverrun = false;
					int l_iCount;
					lock (this.m_InBuffer)
					{
						for (int i = 0; i < l_iRead; i++)
						{
							if (this.m_InBuffer.Count < READ_BUFFER_SIZE)
							{
								this.m_InBuffer.Enqueue(l_aChunk[i]);
							}
							else
							{
								l_bOverrun = true;
							}
						}
						l_iCount = this.m_InBuffer.Count;
						Monitor.PulseAll(this.m_InBuffer);
					}
					SerialErrorReceivedEventHandler l_ErrorHandler = this.ErrorReceived;
					if (l_bOverrun && l_ErrorHandler != null)
					{
						l_ErrorHandler(this, (SerialErrorReceivedEventArgs)m_ErrorArgsCtor.Invoke(new object[] { SerialError.RXOver }));
					}
					SerialDataReceivedEventHandler l_DataHandler = this.DataReceived;
					if (l_iCount >= this.ReceivedBytesThreshold && l_DataHandler != null)
					{
						l_DataHandler(this, (SerialDataReceivedEventArgs)m_DataArgsCtor.Invoke(new object[] { SerialData.Chars }));
					}
				}
			}
			catch (IOException)
			{
				// The device went away (EIO) or Close disposed the stream under the read.
			}
			catch (ObjectDisposedException)
			{
			}
			// A device that went away leaves the port closed (IsOpen false), as a removed USB port
			// reads on Windows; after Close the stream is no longer this one.
			if (this.m_Stream == l_Stream)
			{
				this.m_Stream = null;
				l_Stream.Close();
			}
		}
	}
}
