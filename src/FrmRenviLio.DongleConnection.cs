namespace RenviLio
{
	using System;
	using System.IO.Ports;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;


	public partial class FrmRenviLio: Form
	{
        /// <summary>
        /// Scans every serial port in order and stops at the first one whose handshake reply names
        /// a known dongle type. Returns true only when a dongle was found. The port is left open on
        /// success and closed for every port that failed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool Worker_ConnectToDongle()
        {
            // Starts as true meaning "not connected yet". It is cleared only on a matching
            // handshake, and the result is its inverse.
            bool flag = true;
            ushort num;
            string[] portNames = null;
            portNames = SerialPort.GetPortNames();
            if (portNames.Length > 0)
            {
                // A ushort index is enough because GetPortNames returns far fewer than 65535
                // names. Comparing it against an int length widens it, so the loop stays correct.
                num = 0;
                while (num < portNames.Length)
                {
                    object[] objArray3;
                    object[] objArray4;
                    object[] args = new object[0];
                    FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
                    FrmMessageWindow.WriteLine(string.Format("Trying to connect to USB dongle on {0}", portNames[num].ToString()), string.Format("Worker_ConnectToDongle()", args), FrmMessageWindow.messageType.INFO);
                    try
                    {
                        this.m_RPSerialPort.Initialize_SerialPort(portNames[num].ToString());
                        this.m_RPSerialPort.DonglePort.Open();
                        // Prepares the port to collect a four-part reply before the handshake
                        // request is sent. The count of 4 matches the MessagePool size checked
                        // below.
                        this.m_RPSerialPort.ReadySerialPort(4);
                        this.m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetHandshakeMsg());
                        // Waits at most 0x3e8 = 1000 ms for the reply event. A silent port costs
                        // one second before the scan moves on.
                        if (this.m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(0x3e8, false))
                        {
                            // A reply with any other number of parts is treated as no valid
                            // handshake, even if data arrived.
                            if (this.m_RPSerialPort.MessagePool.Count == 4)
                            {
                                object[] objArray1 = new object[0];
                                // The first reply part must name one of the four accepted dongle
                                // types exactly. The comparison is case-sensitive.
                                if (((this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("ZIC2410_USB_DONGLE", objArray1)) || (this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("SS200_USB_DONGLE", new object[0]))) || ((this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("RF200_USB_DONGLE", new object[0])) || (this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("SN220_USB_DONGLE", new object[0]))))
                                {
                                    flag = false;
                                    object[] connectedArgs = new object[0];
                                    FrmMessageWindow.WriteLine(string.Format("Connected to USB dongle on {0}.", portNames[num].ToString()), string.Format("Worker_ConnectToDongle()", connectedArgs), FrmMessageWindow.messageType.INFO);
                                    // The second part must parse as a Version, such as "1.2.3". A
                                    // malformed value throws here, after the success message has
                                    // been logged, so the catch block closes the port and the scan
                                    // continues.
                                    this.m_DongleVersionInfo = new Version(this.m_RPSerialPort.MessagePool[1].ToString());
                                    this.m_sDongleBuildDate = this.m_RPSerialPort.MessagePool[2].ToString();
                                    this.m_bIOExceptionError = false;
                                    // Leaves the loop with the port still open. Disconnect relies
                                    // on this open port.
                                    break;
                                }
                                flag = true;
                                // The port is closed before trying the next name. Otherwise
                                // Initialize_SerialPort would run while this port was still held
                                // open.
                                this.m_RPSerialPort.DonglePort.Close();
                                object[] objArray2 = new object[0];
                                FrmMessageWindow.WriteLine(string.Format("Could not connect to USB dongle on {0}, did not receive proper handshake.", portNames[num].ToString()), string.Format("Worker_ConnectToDongle()", objArray2), FrmMessageWindow.messageType.FAULT);
                                objArray3 = new object[0];
                                FrmMessageWindow.WriteLine(string.Format("Received: {0}", this.m_RPSerialPort.MessagePool[0].ToString()), string.Format("Worker_ConnectToDongle()", objArray3), FrmMessageWindow.messageType.INFO);
                            }
                            else
                            {
                                flag = true;
                                this.m_RPSerialPort.DonglePort.Close();
                                objArray4 = new object[0];
                                FrmMessageWindow.WriteLine(string.Format("Could not connect to USB dongle on {0}, did not receive proper handshake.", portNames[num].ToString()), string.Format("Worker_ConnectToDongle()", objArray4), FrmMessageWindow.messageType.FAULT);
                                object[] objArray7 = new object[0];
                                object[] objArray8 = new object[0];
                                FrmMessageWindow.WriteLine(string.Format("No Data Received", objArray8), string.Format("Worker_ConnectToDongle()", objArray7), FrmMessageWindow.messageType.INFO);
                            }
                        }
                        else
                        {
                            flag = true;
                            this.m_RPSerialPort.DonglePort.Close();
                            object[] objArray5 = new object[0];
                            FrmMessageWindow.WriteLine(string.Format("Could not connect to USB dongle on {0}, timed out waiting for handshake data.", portNames[num].ToString()), string.Format("Worker_ConnectToDongle()", objArray5), FrmMessageWindow.messageType.FAULT);
                        }
                    }
                    catch (Exception exception1)
                    {
                        Exception ex = exception1;
                        flag = true;
                        // Close also runs when Open itself failed. A second exception thrown here
                        // would leave this method uncaught.
                        this.m_RPSerialPort.DonglePort.Close();
                        object[] objArray6 = new object[0];
                        FrmMessageWindow.WriteLine(ex.Message, string.Format("Worker_ConnectToDongle()", objArray6), FrmMessageWindow.messageType.EXCEPTION);
                    }
                    // The index advances after the catch block, so one bad port never ends the
                    // scan early.
                    num = (ushort) (num + 1);
                }
            }
            else
            {
                flag = true;
                object[] objArray1 = new object[0];
                object[] objArray2 = new object[0];
                FrmMessageWindow.WriteLine(string.Format("Could not enumerate any COM ports!", objArray2), string.Format("Worker_ConnectToDongle()", objArray1), FrmMessageWindow.messageType.FAULT);
            }
            // A formatting line frames the block of scan messages in the log, pairing with the one
            // written at the start of each port attempt.
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            return !flag;
        }

        /// <summary>
        /// Returns false only when closing an open port throws. A port that is already closed
        /// counts as a successful disconnect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool Worker_DisconnectFromDongle()
        {
            bool flag = true;
            bool flag2 = false;
            if (this.m_RPSerialPort.DonglePort.IsOpen == flag)
            {
                try
                {
                    this.m_RPSerialPort.DonglePort.Close();
                }
                catch (Exception exception1)
                {
                    Exception ex = exception1;
                    flag2 = true;
                    object[] args = new object[0];
                    FrmMessageWindow.WriteLine(ex.Message, string.Format("Worker_DisconnectFromDongle()", args), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
            else
            {
                object[] objArray1 = new object[0];
                object[] objArray2 = new object[0];
                FrmMessageWindow.WriteLine(string.Format("Already disconnected from USB dongle.", objArray2), string.Format("Worker_DisconnectFromDongle()", objArray1), FrmMessageWindow.messageType.INFO);
            }
            return !flag2;
        }

		/// <summary>
		/// Thread entry point for connecting. The form stays busy until the result is known, then
		/// it becomes either ready or disconnected.
		/// </summary>
		private void Worker_DongleConnect(object l_Sender)
		{
			this.Helper_SetFormBusyState();
			object[] args = new object[0];
			object[] objArray2 = new object[0];
			FrmMessageWindow.WriteLine(string.Format("Trying to connect to USB dongle.", objArray2), string.Format("Worker_CheckDongleConnectionStatus()", args), FrmMessageWindow.messageType.INFO);
			if (this.Worker_ConnectToDongle())
			{
				this.Helper_SetFormReadyState();
				object[] objArray3 = new object[0];
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Connected to USB dongle successfully.", objArray3));
			}
			else
			{
				this.Helper_SetFormDisconnectedState();
				object[] objArray4 = new object[0];
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Could not connect to USB dongle.", objArray4));
			}
		}

		/// <summary>
		/// Thread entry point for disconnecting. The form ends in the disconnected state whether
		/// the close succeeded or failed.
		/// </summary>
		private void Worker_DongleDisconnect(object l_Sender)
		{
			this.Helper_SetFormBusyState();
			object[] args = new object[0];
			object[] objArray2 = new object[0];
			FrmMessageWindow.WriteLine(string.Format("Trying to disconnect from USB dongle.", objArray2), string.Format("Worker_CheckDongleConnectionStatus()", args), FrmMessageWindow.messageType.INFO);
			if (this.Worker_DisconnectFromDongle())
			{
				object[] objArray3 = new object[0];
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Disconnected from USB dongle!", objArray3));
				object[] objArray1 = new object[0];
				object[] objArray5 = new object[0];
				FrmMessageWindow.WriteLine(string.Format("Disconnected from USB dongle successfully.", objArray5), string.Format("Worker_CheckDongleConnectionStatus()", objArray1), FrmMessageWindow.messageType.INFO);
			}
			else
			{
				object[] objArray4 = new object[0];
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Could not disconnect from the USB dongle!", objArray4));
				object[] objArray6 = new object[0];
				object[] objArray3 = new object[0];
				FrmMessageWindow.WriteLine(string.Format("Could not disconnect from the USB dongle!.", objArray3), string.Format("Worker_CheckDongleConnectionStatus()", objArray6), FrmMessageWindow.messageType.INFO);
			}
			this.Helper_SetFormDisconnectedState();
			FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
		}
	}
}
