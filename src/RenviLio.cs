/*
 * Wraps a serial port that receives carriage-return terminated text replies, collects them as
 * strings, and signals waiting code once enough have arrived. It sits alongside a descriptor for
 * one device parameter and a table of hex-to-ASCII constants. On each DataReceived event the
 * handler copies bytes one at a time into a 1024-byte ring buffer. Then, if a CR or an overflow
 * was seen, it splits every complete line out into MessagePool. ReadySerialPort clears the pool,
 * resets the event and stores the expected count, and the handler sets the event once the pool
 * holds at least that many lines.
 */
#pragma warning disable 1591

namespace RenviLio
{
	using System;
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;
	using System.Collections;
	using System.Data;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using System.IO.Ports;
	using System.Text;
	using System.Threading;
	
	public class RPSerialPort : IDisposable
	{
		
		/// <summary>
		/// Byte values of line feed and carriage return; the parser compares against the same
		/// numbers 10 and 13 as literals.
		/// </summary>
		public enum termBytes : byte
		{
			
			LF = 10,
			
			CR = 13,
		}

		/// <summary>
		/// Reply line counts of the chunk exchanges: `wroteChunk` is one line, and the `wP` reply
		/// is this type code followed by the offset.
		/// </summary>
		public static class RPMessageTypes
		{
			public const ushort WRITE_CHUNK = 1;

			public const ushort WRITE_CHUNK_RETURN = 2;
		}
		
		private bool m_bDisposed;
		
		private SerialPort m_SerialPort;
		
		private AutoResetEvent m_SerialPortAutoResetEvent;
		
		/// <summary>
		/// Number of lines MessagePool must hold before the receive handler sets the event; starts
		/// at 1.
		/// </summary>
		private System.UInt16 m_iNumExpectedMsgs;

		/// <summary>
		/// Ring position of the next unread byte; only the line parser, the flush and
		/// Initialize_SerialPort move it.
		/// </summary>
		private System.UInt16 m_iReadIndex;
		
		/// <summary>
		/// Ring position where the next received byte goes; the buffer is empty when this equals
		/// the read index, so at most 1023 unread bytes fit.
		/// </summary>
		private System.UInt16 m_iWriteIndex;

		/// <summary>
		/// Set when a write would catch up with the read index; the byte is stored but the write
		/// index is not advanced, so the next byte overwrites that slot.
		/// </summary>
		private bool m_bOverFlow;
		
		private byte[] m_DataBuffer;

		private Encoding m_UTF8Encoding;

		/// <summary>
		/// Decoded reply lines, without their CR and leading LFs, in arrival order.
		/// </summary>
		private ArrayList m_MessagePool;
		
		public ArrayList MessagePool
		{
			get
			{
				return m_MessagePool;
			}
		}
		
		public AutoResetEvent SerialPortAutoResetEvent
		{
			get
			{
				return m_SerialPortAutoResetEvent;
			}
		}
		
		public ushort NumberExpectedMessages
		{
			get
			{
				return m_iNumExpectedMsgs;
			}
			
			set
			{
				m_iNumExpectedMsgs = value;
			}
		}
		
		public SerialPort DonglePort
		{
			get
			{
				return m_SerialPort;
			}
		}
		
		public RPSerialPort()
		{
			this.m_bDisposed = false;
			// Starts on COM1 at 115200 baud, 8 data bits, no parity, one stop bit;
			// Initialize_SerialPort changes only the port name.
			this.m_SerialPort = new SerialPort("COM1", 115200, Parity.None, 8, StopBits.One);
			this.m_SerialPort.Handshake = Handshake.None;
			this.m_SerialPort.ReadTimeout = 1000;
			this.m_SerialPort.WriteTimeout = 1000;
			// A threshold of 1 raises DataReceived as soon as any byte is waiting, so a reply is
			// parsed in the event that delivers its CR.
			this.m_SerialPort.ReceivedBytesThreshold = 1;
			this.m_SerialPort.DataReceived += this.SerialPort_ReceiveData;
			this.m_SerialPort.ErrorReceived += this.SerialPort_ReceiveError;
			this.m_SerialPortAutoResetEvent = new AutoResetEvent(false);
			this.m_SerialPort.Encoding = Encoding.UTF8;
			this.m_UTF8Encoding = Encoding.UTF8;
			this.m_DataBuffer = new byte[1024];
			this.m_MessagePool = new ArrayList();
			this.m_iNumExpectedMsgs = 1;
		}

		private void ReleaseManagedResources()
		{
			this.m_SerialPort.Dispose();
			this.m_SerialPortAutoResetEvent.Close();
		}

		/// <summary>
		/// Closes the port if open, sets the new name and empties the ring buffer by zeroing both
		/// indices; the port is left closed afterwards.
		/// </summary>
		public void Initialize_SerialPort(string l_sComName)
		{
			FrmMessageWindow.WriteLine(string.Format("Initializing serial port on {0}.", l_sComName), string.Format("Initialize_SerialPort()"), FrmMessageWindow.messageType.INFO);
			if (this.m_SerialPort.IsOpen)
			{
				this.m_SerialPort.Close();
			}
			this.m_SerialPort.PortName = l_sComName;
			this.m_iReadIndex = 0;
			this.m_iWriteIndex = 0;
			this.m_bOverFlow = false;
		}
		
		/// <summary>
		/// Clears collected lines, drops bytes in the driver's input buffer and resets the event,
		/// then stores how many lines must arrive before the event is set. Bytes already copied
		/// into the ring buffer are kept.
		/// </summary>
		public void ReadySerialPort(ushort l_iNumExpectedMsgs)
		{
			this.m_MessagePool.Clear();
			this.m_SerialPort.DiscardInBuffer();
			this.m_SerialPortAutoResetEvent.Reset();
			this.m_iNumExpectedMsgs = l_iNumExpectedMsgs;
		}
		
		private void ClearRS232RingBufferOverflow()
		{
			this.m_bOverFlow = false;
		}
		
		/// <summary>
		/// Drops every unread byte by moving the read index up to the write index.
		/// </summary>
		private void FlushRS232RingBuffer()
		{
			this.m_iReadIndex = this.m_iWriteIndex;
			if (this.m_bOverFlow)
			{
				this.ClearRS232RingBufferOverflow();
			}
		}
		
		/// <summary>
		/// Extracts one line starting at the read index, relying on IsRS232MessageWaiting having
		/// found a CR ahead. Leading LFs are skipped, bytes up to the CR are appended, and the read
		/// index is left just past the CR. For example, bytes LF 'O' 'K' CR give "OK" with length
		/// 2. The line is added to MessagePool even when cut short or empty.
		/// </summary>
		private ushort GetRS232Message()
		{
			ushort l_iReadPos, l_iLineBytes;
			var l_sLine = default(string);
			l_sLine = string.Empty;
			l_iLineBytes = 0;
			ushort l_iLineLength = l_iLineBytes;
			l_iReadPos = m_iReadIndex;
			bool l_bAtLineStart = true;
			// get everything in the buffer until see a carriage return.
			while (l_iReadPos != m_iWriteIndex)
			{
				// ignore linefeeds.
				if (l_bAtLineStart)
				{
					if (this.m_DataBuffer[l_iReadPos] == 10)
					{
						l_iReadPos = (ushort)(l_iReadPos + 1u);
						if (l_iReadPos >= this.m_DataBuffer.Length)
						{
							l_iReadPos = 0;
						}
						continue;
					}
				}
				// sync m_iReadIndex with the l_iReadPos such that when exiting, it's set
				// to the presumable index of the starting <LF> of the next response.
				if (l_bAtLineStart)
				{
					m_iReadIndex = l_iReadPos;
					l_bAtLineStart = false;
				}
				// found CR, stop collecting message data.
				if (this.m_DataBuffer[l_iReadPos] == 13)
				{
					l_iReadPos = (ushort)(l_iReadPos + 1u);
					if (l_iReadPos >= this.m_DataBuffer.Length)
					{
						l_iReadPos = 0;
					}
					m_iReadIndex = l_iReadPos;
					l_iLineLength = l_iLineBytes;
					break;
				}
				// if message hasn't been cut off, keep storing.
				if (l_iLineBytes >= 128)
				{
					// After 128 bytes without a CR the line is cut. The read index stays on the
					// 129th byte and the return value is 0, so the rest up to the CR comes back as
					// a separate line on the next call.
					m_iReadIndex = l_iReadPos;
					l_iLineLength = 0;
					break;
				}
				else
				{
					// Decodes a single byte per call, so each byte becomes its own character.
					var l_sByteText = this.m_UTF8Encoding.GetString(this.m_DataBuffer, l_iReadPos, 1);
					l_sLine = l_sLine + l_sByteText;
					l_iLineBytes = (ushort)(l_iLineBytes + 1u);
					l_iReadPos = (ushort)(l_iReadPos + 1u);
					if (l_iReadPos >= this.m_DataBuffer.Length)
					{
						l_iReadPos = 0;
					}
				}
			}
			this.m_MessagePool.Add(l_sLine);
			FrmMessageWindow.WriteLine(string.Format("Rx Data: {0}", l_sLine), string.Format("GetRS232Message()"), FrmMessageWindow.messageType.DATA_RECEIVED);
			// Returns the byte count without the CR, or 0 when cut at 128; the receive handler
			// ignores it.
			return l_iLineLength;
		}
		
		/// <summary>
		/// Reports whether a CR lies between the read and write indices, wrapping at the buffer
		/// end; neither index is moved.
		/// </summary>
		private bool IsRS232MessageWaiting()
		{
			var result = false;
			int l_iReadPos = m_iReadIndex;
			// loop through buffer searching for CR.
			while (l_iReadPos != m_iWriteIndex)
			{
				if (this.m_DataBuffer[l_iReadPos] == 13)
				{
					result = true;
					break;
				}
				l_iReadPos = l_iReadPos + 1;
				if (l_iReadPos >= this.m_DataBuffer.Length)
				{
					l_iReadPos = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs on the serial port's event thread. Copies every byte reported by BytesToRead into
		/// the ring with one Read call each, then parses complete lines; any exception is only
		/// logged.
		/// </summary>
		private void SerialPort_ReceiveData(object l_Sender, SerialDataReceivedEventArgs l_SerialDataEventArgs)
		{
			ushort l_iWritePos;
			int i = 0;
			int numBytesToRead = 0;
			var l_bReceivedCR = false;
			Exception ex = null;
			i = 0;
			numBytesToRead = 0;
			l_bReceivedCR = false;
			try
			{
				numBytesToRead = this.m_SerialPort.BytesToRead;
				i = 0;
				while (i < numBytesToRead)
				{
					i = i + 1;
					// start the read from the l_iWritePos index
					l_iWritePos = this.m_iWriteIndex;
					// read while retaining the data received order.
					this.m_SerialPort.Read(this.m_DataBuffer, l_iWritePos, 1);
					if (this.m_DataBuffer[l_iWritePos] == 13)
					{
						l_bReceivedCR = true;
					}
					l_iWritePos = (ushort)(l_iWritePos + 1u);
					if (l_iWritePos >= this.m_DataBuffer.Length)
					{
						l_iWritePos = 0;
					}
					// have not overflowed the buffer.
					if (l_iWritePos != this.m_iReadIndex)
					{
						this.m_iWriteIndex = l_iWritePos;
						this.m_bOverFlow = false;
					}
					else
					{
						// The byte stays in the write slot but the index does not move. A later
						// byte that fits clears the flag again, so the flag reflects only the last
						// byte of the batch.
						this.m_bOverFlow = true;
					}
				}
				// Lines are parsed only when this batch contained a CR or ended in overflow;
				// otherwise partial data waits for a later event.
				if (l_bReceivedCR || this.m_bOverFlow)
				{
					while (this.IsRS232MessageWaiting())
					{
						this.GetRS232Message();
					}
					// left overflow check and buffer cleanup for after sequence.
					if (this.m_bOverFlow)
					{
						// Once the complete lines are extracted, an overflow discards the
						// remaining unread bytes.
						this.FlushRS232RingBuffer();
					}
					if (this.m_MessagePool.Count >= this.m_iNumExpectedMsgs)
					{
						// Wakes one waiting thread. Anything still in the driver's buffer is then
						// discarded, so bytes arriving after the expected replies in this batch
						// are dropped.
						this.m_SerialPortAutoResetEvent.Set();
						this.m_SerialPort.DiscardInBuffer();
					}
				}
			}
			catch (Exception ex1)
			{
				ex = ex1;
				FrmMessageWindow.WriteLine(ex.Message, string.Format("SerialPort_ReceiveError()"), FrmMessageWindow.messageType.EXCEPTION);
			}
		}

		private void SerialPort_ReceiveError(object l_Sender, SerialErrorReceivedEventArgs l_SerialErrorEventArgs)
		{
			FrmMessageWindow.WriteLine(System.Convert.ToString(l_SerialErrorEventArgs.EventType), string.Format("SerialPort_ReceiveError()"), FrmMessageWindow.messageType.EXCEPTION);
		}

		/// <summary>
		/// Disposing releases the port and the event; called with false it does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseManagedResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Describes one device setting: which code it uses, whether changing it needs a reboot or
	/// removal, its current and new value text, how many reply lines are expected, and the delegate
	/// that performs the update.
	/// </summary>
	public class NVParameter : IDisposable
	{
		public enum statusCode : ushort
		{
			
			VM_RESET = 0,
			
			VM_IMG_ERASE = 1,
			
			VM_WR_BLK = 2,
			
			VM_INIT = 3,
			
			VM_NVREAD = 4,
			
			VM_NAME = 5,
			
			VM_VERSION = 6,
			
			VM_NET = 7,
			
			VM_SPACE = 8,
			
			VM_SCAN = 9,
			
			VM_INFO = 10,
		}
		
		public enum statusCodeAux : ushort
		{
			
			VM_BLUE_TAG_UID_INFO = 13,
		}
		
		public enum nvParameter : ushort
		{
			
			UNKNOWN = 255,
			
			MAC_ADDRESS = 2,
			
			NETWORK_ID = 3,
			
			NODE_NAME = 8,
			
			DEV_TYPE = 10,
			
			CRC_VAL = 40,			
			
			RX_TX_PAIRING = 131,
			
			CHANNEL = 132,
			
			VIN = 133,
			
			VEHICLE_TYPE = 134,
			
			INSTALLATION_TYPE = 135,
			
			SERVICE_NOTES = 136,
			
			POWER_LEVEL = 137,
			
			MOD_DEPTH = 138,
			
			START_FREQ = 139,
			
			STOP_FREQ = 140,
			
			CENTER_FREQ = 141,
			
			REVERSE_INPUT = 142,
			
			COMM_ERR_BEEP = 143,
			
			BLUE_TAG_UID = 144,
			
			BLUE_TAG_THRESHOLD = 145,
			
			BLUE_TAG_POWER_LEVEL = 146,
			
			RADIO_RATE = 147,
			
			RS485_ADDRESS = 148,
			
			MARKER_TAG_ALERT = 149,
			
			MULTIPLEX_LINES = 150,
			
			STARTUP_MODE = 151,
			
			SCAN_HOLDOFF = 152,
			
			READER_PRODUCT_CODE = 153,
			
			NETWORK_KEY = 154,
		}
		/// <summary>
		/// Starts false in every constructor; nothing in this class sets it afterwards.
		/// </summary>
		public bool m_bNVParamChanged;		

		public bool m_bRequiresReboot;

		public bool m_bRequiresRemoval;

		public bool m_bCancelUpdate;

		public NVParameter.nvParameter m_NVParamValue;

		public NVParameter.statusCode m_StatusCodeValue;
		
		public NVParameter.statusCodeAux m_StatusCodeAuxValue;
		
		public string m_sParamValue;
		
		public string m_sNewParamValue;
		
		public ushort m_iNumExpRetMsgs;

		public NVParameter.UpdateParamDelegate m_UpdateParamMethod;

		public bool CancelUpdate
		{
			get
			{
				var result = m_bCancelUpdate;
				return result;
			}
			
			set
			{
				m_bCancelUpdate = value;
			}
		}
		
		public ushort NumExpectedReturnMessages
		{
			get
			{
				return m_iNumExpRetMsgs;
			}
			
			set
			{
				m_iNumExpRetMsgs = value;
			}
		}
		
		public bool RequiresReboot
		{
			get
			{
				var result = m_bRequiresReboot;
				return result;
			}
		}
		
		public bool RequiresRemoval
		{
			get
			{
				var result = m_bRequiresRemoval;
				return result;
			}
		}
		
		/// <summary>
		/// Each of the three constructors sets only its own code field. The other two keep their
		/// default 0, which for statusCode is VM_RESET and for the other two enums matches no named
		/// member.
		/// </summary>
		public NVParameter(NVParameter.statusCode l_StatusCode, bool l_bRequiresReboot, bool l_bRequiresRemoval, string l_sParamValue, ushort l_iNumExpectedReturnMsgs, NVParameter.UpdateParamDelegate l_UpdateParamDelegate)
		{
			this.m_bRequiresReboot = l_bRequiresReboot;
			this.m_bRequiresRemoval = l_bRequiresRemoval;
			this.m_bCancelUpdate = false;
			this.m_bNVParamChanged = false;
			this.m_StatusCodeValue = l_StatusCode;
			this.m_sParamValue = l_sParamValue;
			// The new value starts empty and is filled in only from outside this class.
			this.m_sNewParamValue = string.Empty;
			this.m_iNumExpRetMsgs = l_iNumExpectedReturnMsgs;
			this.m_UpdateParamMethod = l_UpdateParamDelegate;
		}
		
		public NVParameter(NVParameter.nvParameter l_NVParameter, bool l_bRequiresReboot, bool l_bRequiresRemoval, string l_sParamValue, ushort l_iNumExpectedReturnMsgs, NVParameter.UpdateParamDelegate l_UpdateParamDelegate)
		{
			this.m_bRequiresReboot = l_bRequiresReboot;
			this.m_bRequiresRemoval = l_bRequiresRemoval;
			this.m_bCancelUpdate = false;
			this.m_bNVParamChanged = false;
			this.m_NVParamValue = l_NVParameter;
			this.m_sParamValue = l_sParamValue;
			this.m_sNewParamValue = string.Empty;
			this.m_iNumExpRetMsgs = l_iNumExpectedReturnMsgs;
			this.m_UpdateParamMethod = l_UpdateParamDelegate;
		}
		
		public NVParameter(NVParameter.statusCodeAux l_StatusCode, bool l_bRequiresReboot, bool l_bRequiresRemoval, string l_sParamValue, ushort l_iNumExpectedReturnMsgs, NVParameter.UpdateParamDelegate l_UpdateParamDelegate)
		{
			this.m_bRequiresReboot = l_bRequiresReboot;
			this.m_bRequiresRemoval = l_bRequiresRemoval;
			this.m_bCancelUpdate = false;
			this.m_bNVParamChanged = false;
			this.m_StatusCodeAuxValue = l_StatusCode;
			this.m_sParamValue = l_sParamValue;
			this.m_sNewParamValue = string.Empty;
			this.m_iNumExpRetMsgs = l_iNumExpectedReturnMsgs;
			this.m_UpdateParamMethod = l_UpdateParamDelegate;
		}

		private void ReleaseManagedResources()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseManagedResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Signature of the update routine: it receives the port wrapper and this parameter and
		/// returns a bool.
		/// </summary>
		public delegate bool UpdateParamDelegate(RPSerialPort l_RPSerialPort, NVParameter l_NVParam);
	}

	/// <summary>
	/// Constants for converting between hex nibbles and ASCII digit characters.
	/// </summary>
	public class HexOffsets 	{
		/// <summary>
		/// Masks split a byte into nibbles: 0x3C &amp; 0xF0 gives 0x30 and 0x3C &amp; 0x0F gives
		/// 0x0C.
		/// </summary>
		public const byte HEXCONV_NIBMASK_HI = 0xF0;
		public const byte HEXCONV_NIBMASK_LO = 0x0F;
		public const byte HEXCONV_HEX_0 = 0x00;
		public const byte HEXCONV_HEX_9 = 0x09;
		public const byte HEXCONV_HEX_A = 0x0A;
		public const byte HEXCONV_HEX_F = 0x0F;
		
		// Character Masks
		public const byte HEXCONV_CHARMASK = 0xFF;
		
		// ASCII mapping values
		public const byte HEXCONV_ASCII_0 = 0x30;
		public const byte HEXCONV_ASCII_9 = 0x39;
		public const byte HEXCONV_ASCII_U_A = 0x41;
		public const byte HEXCONV_ASCII_U_F = 0x46;
		public const byte HEXCONV_ASCII_L_A = 0x61;
		public const byte HEXCONV_ASCII_L_F = 0x66;
		
		// Offsets are subtracted from the table of ASCII characters
		// This is handled with the input from the user to get what the character
		// would be to equal the hex byte that they want to convert to.
		
		public const byte HEXCONV_ASCII_U_A_OS = HEXCONV_ASCII_U_A - HEXCONV_HEX_A;
		/// <summary>
		/// The lowercase offset is 0x61 - 0x0A = 0x57, so 'b' (0x62) minus 0x57 is 0x0B. The
		/// uppercase offset 0x37 maps 'B' (0x42) to 0x0B, and '7' (0x37) minus 0x30 gives 7.
		/// </summary>
		public const byte HEXCONV_ASCII_L_A_OS = HEXCONV_ASCII_L_A - HEXCONV_HEX_A;
		public const byte HEXCONV_ASCII_0_OS = HEXCONV_ASCII_0 - HEXCONV_HEX_0;
	}
}
