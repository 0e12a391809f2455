// Stand-in for the USB radio dongle and the nodes behind it, used because the
// dongle and its nodes are radio hardware that is not here. It speaks the dongle's serial protocol
// (as the program's own code sends and parses it) on standard input
// and output, and is run behind a pseudo-terminal:
//   socat pty,raw,echo=0,link=/dev/ttyUSB0 EXEC:"mono stubs/dongle/bin/Release/net48/Dongle.exe stubs/dongle/nodes.txt"
// The dongle and its nodes come from the text file named on the command line (the format is
// described at the top of nodes.txt). What the program writes (dongle settings, node parameters,
// network key, clock, script image, cleared log) is kept for the rest of the run, and every reply
// is computed from that state.

namespace RenviLio.Stubs
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Threading;

	/// <summary>
	/// One node: address, operating channel, identity strings, NV parameters by id, log records,
	/// clock and script image.
	/// </summary>
	public class Node
	{
		public byte[] Address;
		public int Channel;
		public string Firmware = string.Empty;
		public string Script = string.Empty;
		public string Link = "0";
		public string Uid = string.Empty;
		// radio hops between the dongle and the node
		public int Hops = 1;
		// high byte major, low byte minor
		public ushort LogVersion = 0x0106;
		public List<string> Log = new List<string>();
		public Dictionary<int, string> Nv = new Dictionary<int, string>();
		// the node's clock is the local time plus this offset
		public TimeSpan ClockOffset = TimeSpan.Zero;
		// null until the program erases the image, then the bytes it wrote
		public byte[] Image;
	}

	public static class Dongle
	{
		// RPSerialPort.RPMessageTypes.WRITE_CHUNK_RETURN: the first reply line of wP
		private const int WRITE_CHUNK_RETURN = 2;

		private static Stream m_Out;

		// type, version, build, mac, name, netid, rate, key
		private static Dictionary<string, string> m_Dongle = new Dictionary<string, string>();

		private static List<Node> m_Nodes = new List<Node>();

		private static int m_iChannel;

		// chunks buffered by buildChunk until wP writes them
		private static List<byte> m_Chunks = new List<byte>();

		// the node whose image eraseScript erased last; wP writes to it
		private static Node m_UploadTarget;

		// buildChunk commands of the run, counted for the node file's "refusechunk N"
		private static int m_iChunkCount;

		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: mono Dongle.exe <node file>");
				return 2;
			}
			Load(args[0]);
			m_Out = Console.OpenStandardOutput();
			Stream l_In = Console.OpenStandardInput();
			List<byte> l_Line = new List<byte>();
			byte[] l_Buffer = new byte[256];
			int l_iCount;
			// A line ends at LF (text commands) or CR (the binary FwdRS485Msg form). The three raw
			// address bytes of the binary form (line bytes 12-14) may be 10 or 13 (0A-1B-2C) and are
			// kept as data.
			while ((l_iCount = l_In.Read(l_Buffer, 0, l_Buffer.Length)) > 0)
			{
				for (int i = 0; i < l_iCount; i++)
				{
					bool l_bAddressByte = l_Line.Count >= 12 && l_Line.Count <= 14 && Text(l_Line.ToArray(), 0, 12) == "FwdRS485Msg ";
					if ((l_Buffer[i] == 10 || l_Buffer[i] == 13) && !l_bAddressByte)
					{
						if (l_Line.Count > 0)
						{
							Handle(l_Line.ToArray());
						}
						l_Line.Clear();
					}
					else
					{
						l_Line.Add(l_Buffer[i]);
					}
				}
			}
			return 0;
		}

		private static void Handle(byte[] l_Line)
		{
			try
			{
				string l_sLine = Text(l_Line, 0, l_Line.Length);
				string[] t = l_sLine.Split(' ');
				switch (t[0])
				{
					case "getHandShake":
						// the program reads lines 0-2 only; line 3 is the dongle's MAC
						Send(m_Dongle["type"]);
						Send(m_Dongle["version"]);
						Send(m_Dongle["build"]);
						Send(m_Dongle["mac"]);
						break;
					case "getLocalMacAddress":
						Send(m_Dongle["mac"]);
						break;
					case "getLocalNodeName":
						Send(m_Dongle["name"]);
						break;
					case "getLocalNetworkID":
						Send(m_Dongle["netid"]);
						break;
					case "getRadioRate":
						Send(m_Dongle["rate"]);
						break;
					case "setLocalMacAddress":
						m_Dongle["mac"] = DecToHexTuple(t[1]);
						break;
					case "setLocalNodeName":
						m_Dongle["name"] = Rest(l_sLine, 1);
						break;
					case "setLocalNetworkID":
						m_Dongle["netid"] = t[1];
						break;
					case "RadioRate":
						m_Dongle["rate"] = t[1];
						break;
					case "setLocalNetworkKey":
						m_Dongle["key"] = Rest(l_sLine, 1);
						break;
					case "reboot":
						break;
					case "changeChannel":
						m_iChannel = int.Parse(t[1]);
						break;
					case "mCastVmStat":
						// mCastVmStat 5 window ttl: each node on the channel within ttl hops answers with
						// its address, one write each, 150 ms apart
						foreach (Node l_Node in m_Nodes)
						{
							if (l_Node.Channel == m_iChannel && l_Node.Hops <= int.Parse(t[3]))
							{
								Thread.Sleep(150);
								Send(HexTuple(l_Node.Address, "-"));
							}
						}
						break;
					case "clearChunks":
						m_Chunks.Clear();
						Send("clrChunks");
						break;
					case "buildChunk":
						string l_sRefuse;
						if (m_Dongle.TryGetValue("refusechunk", out l_sRefuse) && ++m_iChunkCount == int.Parse(l_sRefuse))
						{
							break;
						}
						for (int i = 0; i + 1 < t[1].Length; i += 2)
						{
							m_Chunks.Add(Convert.ToByte(t[1].Substring(i, 2), 16));
						}
						Send("wroteChunk");
						break;
					case "wP":
						WriteChunks(t[1]);
						break;
					case "FwdRS485Msg":
						Forward(l_Line);
						break;
					default:
						HandleNode(l_sLine, t);
						break;
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Dongle: {0}", e.Message);
			}
		}

		/// <summary>
		/// Commands addressed to a node (token 1). A node that is unknown or not on the current
		/// channel does not answer.
		/// </summary>
		private static void HandleNode(string l_sLine, string[] t)
		{
			Node l_Node = Find(ParseDec(t[1]));
			if (l_Node == null)
			{
				return;
			}
			string l_sAddress = HexTuple(l_Node.Address, "-");
			string q = t[t.Length - 1];
			switch (t[0])
			{
				case "getRemoteVmStat":
					if (t[2] == "6")
					{
						Send(l_Node.Firmware);
						Send(q);
					}
					else if (t[2] == "10")
					{
						Send(l_Node.Script);
						Send(l_Node.Link);
						Send(q);
					}
					break;
				case "getRemoteNvParam":
					Send(NvValue(l_Node, int.Parse(t[3])));
					Send(q);
					break;
				case "getLastBlueTagUID":
					Send(l_Node.Uid);
					Send(l_sAddress);
					Send(q);
					break;
				case "setRemoteFwdRS485MsgState":
					Send(SupportsStateChangeBools(l_Node.Firmware) ? "True" : "FWD_RS485_MSGS");
					Send(l_sAddress);
					Send(q);
					break;
				case "setRemoteNetworkKey":
					// setRemoteNetworkKey <mac> 10 <key> q; the key is kept as NV 154
					l_Node.Nv[154] = string.Join(" ", t, 3, t.Length - 4);
					Send("True");
					Send(l_sAddress);
					Send(q);
					break;
				case "setRemoteNvParamRegular":
				case "setRemoteNvParamNetworkID":
					// the value is the rest of the line and is read back as written
					l_Node.Nv[int.Parse(t[2])] = Rest(l_sLine, 3);
					break;
				case "setRemoteNvParamPairing":
				case "setRemoteNvParamMacAddress":
					// written as a decimal tuple, read back as a hex tuple
					l_Node.Nv[int.Parse(t[2])] = DecToHexTuple(t[3]);
					break;
				case "rebootRemoteNode":
					// the node comes back on the channel held in NV 132, at the address held in
					// the last three bytes of its MAC (NV 2)
					int l_iChannel;
					if (int.TryParse(NvValue(l_Node, 132), out l_iChannel))
					{
						l_Node.Channel = l_iChannel;
					}
					string[] l_Mac = NvValue(l_Node, 2).Split('-');
					if (l_Mac.Length == 8)
					{
						l_Node.Address = ParseHex(string.Join("-", l_Mac, 5, 3));
					}
					break;
				case "eraseScript":
					l_Node.Image = new byte[0];
					m_UploadTarget = l_Node;
					Send("0");
					Send(l_sAddress);
					break;
				case "startVirtualMachine":
					Send("1");
					break;
			}
		}

		/// <summary>
		/// wP offset: writes the buffered chunks into the image of the node erased last, at the
		/// offset, and empties the buffer.
		/// </summary>
		private static void WriteChunks(string l_sOffset)
		{
			Node l_Node = m_UploadTarget;
			if (l_Node == null || l_Node.Channel != m_iChannel)
			{
				return;
			}
			int l_iOffset = (int)uint.Parse(l_sOffset);
			if (l_Node.Image.Length < l_iOffset + m_Chunks.Count)
			{
				Array.Resize(ref l_Node.Image, l_iOffset + m_Chunks.Count);
			}
			m_Chunks.CopyTo(0, l_Node.Image, l_iOffset, m_Chunks.Count);
			m_Chunks.Clear();
			Send(WRITE_CHUNK_RETURN.ToString());
			Send(l_sOffset);
		}

		/// <summary>
		/// FwdRS485Msg: hands the RS485 frame to the node and sends its one-line reply. Text form
		/// (dongle 1.1.1 and later): "FwdRS485Msg 10-27-44 frame"; binary form: "FwdRS485Msg", a
		/// space, three raw address bytes, a space, the frame. Frame: SOH, destination,
		/// source|0x40, message number|0x40, command, log type or clock operation|0x40, then the
		/// entry index (J) or the clock (G set).
		/// </summary>
		private static void Forward(byte[] l_Line)
		{
			byte[] l_Address;
			int l_iStart;
			// "FwdRS485Msg" is 11 bytes; a text address is at least 5 bytes ("0-0-0")
			if (l_Line[15] == 32)
			{
				l_Address = new byte[] { l_Line[12], l_Line[13], l_Line[14] };
				l_iStart = 16;
			}
			else
			{
				int l_iSpace = Array.IndexOf(l_Line, (byte)32, 12);
				l_Address = ParseDec(Text(l_Line, 12, l_iSpace - 12));
				l_iStart = l_iSpace + 1;
			}
			Node l_Node = Find(l_Address);
			if (l_Node == null)
			{
				return;
			}
			byte[] f = new byte[l_Line.Length - l_iStart];
			Array.Copy(l_Line, l_iStart, f, 0, f.Length);

			// ACK, node address as 6 hex chars, then the header back to the sender: destination =
			// the request's source, source = the request's destination, the same message number
			List<byte> r = new List<byte>();
			r.Add(0x06);
			AddText(r, HexTuple(l_Node.Address, ""));
			r.Add((byte)((f[2] & 0x3F) | 0x40));
			r.Add((byte)((f[1] & 0x3F) | 0x40));
			r.Add((byte)((f[3] & 0x3F) | 0x40));
			switch ((char)f[4])
			{
				case 'I':
					// log status: version VVVV, entry count NNNN
					AddText(r, string.Format("{0:X4}{1:X4}", l_Node.LogVersion, l_Node.Log.Count));
					break;
				case 'J':
					// read entry: status 0x40 | valid (1) | end of log (2), then the record
					int l_iIndex = Convert.ToInt32(Text(f, f.Length - 4, 4), 16);
					if (l_iIndex < l_Node.Log.Count)
					{
						r.Add((byte)(0x41 | (l_iIndex == l_Node.Log.Count - 1 ? 2 : 0)));
						AddText(r, l_Node.Log[l_iIndex]);
					}
					else
					{
						r.Add(0x42);
					}
					break;
				case 'H':
					l_Node.Log.Clear();
					break;
				case 'G':
					// operation 1 sets the clock from YYMMDDhhmmss (2 hex chars each); the reply is
					// status (not stopped) and the node's clock in the same form
					if ((f[5] & 1) == 1)
					{
						string s = Text(f, f.Length - 12, 12);
						DateTime l_Set = new DateTime(2000 + Hex(s, 0), Hex(s, 2), Hex(s, 4), Hex(s, 6), Hex(s, 8), Hex(s, 10));
						l_Node.ClockOffset = l_Set - DateTime.Now;
					}
					DateTime c = DateTime.Now + l_Node.ClockOffset;
					r.Add(0x40);
					AddText(r, string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}", c.Year % 100, c.Month, c.Day, c.Hour, c.Minute, c.Second));
					break;
				default:
					return;
			}
			AddChecksum(r);
			r.Add(13);
			Write(r.ToArray());
		}

		/// <summary>
		/// Appends the three check bytes over every byte so far: running sums mod 255, two check
		/// values that bring both sums to zero, packed 6/6/4 bits with 0x40 set in each byte.
		/// </summary>
		private static void AddChecksum(List<byte> r)
		{
			int s1 = 0;
			int s2 = 0;
			foreach (byte b in r)
			{
				s1 = (s1 + b) % 255;
				s2 = (s2 + s1) % 255;
			}
			int c1 = 255 - ((s1 + s2) % 255);
			int c2 = 255 - ((s1 + c1) % 255);
			r.Add((byte)((c1 & 0x3F) | 0x40));
			r.Add((byte)(((c1 & 0xC0) >> 6) | ((c2 & 0x0F) << 2) | 0x40));
			r.Add((byte)(((c2 & 0xF0) >> 4) | 0x40));
		}

		private static string NvValue(Node l_Node, int l_iId)
		{
			string l_sValue;
			// once the program has erased or written the image, NV 40 is the image's CRC
			if (l_iId == 40 && l_Node.Image != null)
			{
				return Crc(l_Node.Image).ToString();
			}
			return l_Node.Nv.TryGetValue(l_iId, out l_sValue) ? l_sValue : string.Empty;
		}

		/// <summary>
		/// CRC-16 (reflected polynomial 0xA001, initial 0) over the first N image bytes, N being
		/// the big-endian count in bytes 0-1 (at least the two count bytes); bytes past the end of
		/// the image count as 0. Read as a signed 16-bit number.
		/// </summary>
		private static short Crc(byte[] l_Image)
		{
			int l_iLength = Math.Max(2, (At(l_Image, 0) << 8) | At(l_Image, 1));
			ushort l_iCrc = 0;
			for (int i = 0; i < l_iLength; i++)
			{
				l_iCrc ^= At(l_Image, i);
				for (int j = 0; j < 8; j++)
				{
					l_iCrc = (ushort)((l_iCrc & 1) != 0 ? (l_iCrc >> 1) ^ 0xA001 : l_iCrc >> 1);
				}
			}
			return (short)l_iCrc;
		}

		private static byte At(byte[] l_Bytes, int i)
		{
			return i < l_Bytes.Length ? l_Bytes[i] : (byte)0;
		}

		/// <summary>
		/// "True" replies need firmware 2.5.6 or later on platform 27 (fields 0 and 5 of
		/// "2.8.1,(Jan 15 2020),1,1,10,27,0,").
		/// </summary>
		private static bool SupportsStateChangeBools(string l_sFirmware)
		{
			string[] f = l_sFirmware.Split(',');
			return f.Length > 5 && new Version(f[0]).CompareTo(new Version("2.5.6")) >= 0 && f[5] == "27";
		}

		private static Node Find(byte[] l_Address)
		{
			foreach (Node l_Node in m_Nodes)
			{
				if (l_Node.Channel == m_iChannel && HexTuple(l_Node.Address, "-") == HexTuple(l_Address, "-"))
				{
					return l_Node;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the node file: "[dongle]" and "[node 0A-1B-2C]" sections of "key value" lines.
		/// </summary>
		private static void Load(string l_sPath)
		{
			Node l_Node = null;
			foreach (string l_sRaw in File.ReadAllLines(l_sPath))
			{
				string l_sLine = l_sRaw.Trim();
				if (l_sLine.Length == 0 || l_sLine[0] == '#')
				{
					continue;
				}
				if (l_sLine == "[dongle]")
				{
					l_Node = null;
					continue;
				}
				if (l_sLine.StartsWith("[node "))
				{
					l_Node = new Node();
					l_Node.Address = ParseHex(l_sLine.Substring(6, l_sLine.Length - 7));
					m_Nodes.Add(l_Node);
					continue;
				}
				int l_iSpace = l_sLine.IndexOf(' ');
				string l_sKey = l_iSpace < 0 ? l_sLine : l_sLine.Substring(0, l_iSpace);
				string l_sValue = l_iSpace < 0 ? string.Empty : l_sLine.Substring(l_iSpace + 1).Trim();
				if (l_Node == null)
				{
					m_Dongle[l_sKey] = l_sValue;
					continue;
				}
				switch (l_sKey)
				{
					case "channel":
						l_Node.Channel = int.Parse(l_sValue);
						l_Node.Nv[132] = l_sValue;
						break;
					case "type":
						l_Node.Nv[10] = l_sValue;
						break;
					case "firmware":
						l_Node.Firmware = l_sValue;
						break;
					case "script":
						l_Node.Script = l_sValue;
						break;
					case "link":
						l_Node.Link = l_sValue;
						break;
					case "uid":
						l_Node.Uid = l_sValue;
						break;
					case "hops":
						l_Node.Hops = int.Parse(l_sValue);
						break;
					case "logversion":
						Version v = new Version(l_sValue);
						l_Node.LogVersion = (ushort)((v.Major << 8) | v.Minor);
						break;
					case "log":
						l_Node.Log.Add(l_sValue.ToUpper());
						break;
					case "clock":
						if (l_sValue != "now")
						{
							l_Node.ClockOffset = DateTime.ParseExact(l_sValue, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) - DateTime.Now;
						}
						break;
					case "nv":
						l_iSpace = l_sValue.IndexOf(' ');
						if (l_iSpace < 0)
						{
							l_Node.Nv[int.Parse(l_sValue)] = string.Empty;
						}
						else
						{
							l_Node.Nv[int.Parse(l_sValue.Substring(0, l_iSpace))] = l_sValue.Substring(l_iSpace + 1).Trim();
						}
						break;
					default:
						throw new Exception(string.Format("{0}: unknown key {1}", l_sPath, l_sKey));
				}
			}
		}

		// the line after its first n spaces
		private static string Rest(string l_sLine, int n)
		{
			int l_iIndex = -1;
			for (int i = 0; i < n; i++)
			{
				l_iIndex = l_sLine.IndexOf(' ', l_iIndex + 1);
			}
			return l_sLine.Substring(l_iIndex + 1);
		}

		// "10-27-44" -> bytes
		private static byte[] ParseDec(string l_sTuple)
		{
			string[] l_Parts = l_sTuple.Split('-');
			byte[] l_Bytes = new byte[l_Parts.Length];
			for (int i = 0; i < l_Parts.Length; i++)
			{
				l_Bytes[i] = byte.Parse(l_Parts[i]);
			}
			return l_Bytes;
		}

		// "0A-1B-2C" -> bytes
		private static byte[] ParseHex(string l_sTuple)
		{
			string[] l_Parts = l_sTuple.Split('-');
			byte[] l_Bytes = new byte[l_Parts.Length];
			for (int i = 0; i < l_Parts.Length; i++)
			{
				l_Bytes[i] = Convert.ToByte(l_Parts[i], 16);
			}
			return l_Bytes;
		}

		private static string HexTuple(byte[] l_Bytes, string l_sDelimiter)
		{
			string[] l_Parts = new string[l_Bytes.Length];
			for (int i = 0; i < l_Bytes.Length; i++)
			{
				l_Parts[i] = l_Bytes[i].ToString("X2");
			}
			return string.Join(l_sDelimiter, l_Parts);
		}

		private static string DecToHexTuple(string l_sTuple)
		{
			return HexTuple(ParseDec(l_sTuple), "-");
		}

		private static int Hex(string s, int i)
		{
			return Convert.ToInt32(s.Substring(i, 2), 16);
		}

		// bytes as characters 0-255, so lines pass through byte for byte
		private static string Text(byte[] l_Bytes, int l_iStart, int l_iLength)
		{
			char[] l_Chars = new char[l_iLength];
			for (int i = 0; i < l_iLength; i++)
			{
				l_Chars[i] = (char)l_Bytes[l_iStart + i];
			}
			return new string(l_Chars);
		}

		private static void AddText(List<byte> r, string s)
		{
			foreach (char c in s)
			{
				r.Add((byte)c);
			}
		}

		// one reply line, ended by CR, as its own write
		private static void Send(string s)
		{
			List<byte> r = new List<byte>();
			AddText(r, s);
			r.Add(13);
			Write(r.ToArray());
		}

		private static void Write(byte[] l_Bytes)
		{
			m_Out.Write(l_Bytes, 0, l_Bytes.Length);
			m_Out.Flush();
		}
	}
}
