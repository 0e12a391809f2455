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
            bool l_bNotConnected = true;
            ushort l_iPortIndex;
            string[] portNames = null;
            portNames = SerialPort.GetPortNames();
            if (portNames.Length > 0)
            {
                // A ushort index is enough because GetPortNames returns far fewer than 65535
                // names. Comparing it against an int length widens it, so the loop stays correct.
                l_iPortIndex = 0;
                while (l_iPortIndex < portNames.Length)
                {
                    FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
                    FrmMessageWindow.WriteLine(string.Format("Trying to connect to USB dongle on {0}", portNames[l_iPortIndex]), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.INFO);
                    try
                    {
                        this.m_RPSerialPort.Initialize_SerialPort(portNames[l_iPortIndex]);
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
                                // The first reply part must name one of the four accepted dongle
                                // types exactly. The comparison is case-sensitive.
                                if (((this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("ZIC2410_USB_DONGLE")) || (this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("SS200_USB_DONGLE"))) || ((this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("RF200_USB_DONGLE")) || (this.m_RPSerialPort.MessagePool[0].ToString() == string.Format("SN220_USB_DONGLE"))))
                                {
                                    l_bNotConnected = false;
                                    FrmMessageWindow.WriteLine(string.Format("Connected to USB dongle on {0}.", portNames[l_iPortIndex]), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.INFO);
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
                                l_bNotConnected = true;
                                // The port is closed before trying the next name. Otherwise
                                // Initialize_SerialPort would run while this port was still held
                                // open.
                                this.m_RPSerialPort.DonglePort.Close();
                                FrmMessageWindow.WriteLine(string.Format("Could not connect to USB dongle on {0}, did not receive proper handshake.", portNames[l_iPortIndex]), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.FAULT);
                                FrmMessageWindow.WriteLine(string.Format("Received: {0}", this.m_RPSerialPort.MessagePool[0].ToString()), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.INFO);
                            }
                            else
                            {
                                l_bNotConnected = true;
                                this.m_RPSerialPort.DonglePort.Close();
                                FrmMessageWindow.WriteLine(string.Format("Could not connect to USB dongle on {0}, did not receive proper handshake.", portNames[l_iPortIndex]), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.FAULT);
                                FrmMessageWindow.WriteLine(string.Format("No Data Received"), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.INFO);
                            }
                        }
                        else
                        {
                            l_bNotConnected = true;
                            this.m_RPSerialPort.DonglePort.Close();
                            FrmMessageWindow.WriteLine(string.Format("Could not connect to USB dongle on {0}, timed out waiting for handshake data.", portNames[l_iPortIndex]), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.FAULT);
                        }
                    }
                    catch (Exception ex)
                    {
                        l_bNotConnected = true;
                        // Close also runs when Open itself failed. A second exception thrown here
                        // would leave this method uncaught.
                        this.m_RPSerialPort.DonglePort.Close();
                        FrmMessageWindow.WriteLine(ex.Message, string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.EXCEPTION);
                    }
                    // The index advances after the catch block, so one bad port never ends the
                    // scan early.
                    l_iPortIndex = (ushort) (l_iPortIndex + 1);
                }
            }
            else
            {
                l_bNotConnected = true;
                FrmMessageWindow.WriteLine(string.Format("Could not enumerate any COM ports!"), string.Format("Worker_ConnectToDongle()"), FrmMessageWindow.messageType.FAULT);
            }
            // A formatting line frames the block of scan messages in the log, pairing with the one
            // written at the start of each port attempt.
            FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
            return !l_bNotConnected;
        }

        /// <summary>
        /// Returns false only when closing an open port throws. A port that is already closed
        /// counts as a successful disconnect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool Worker_DisconnectFromDongle()
        {
            bool l_bCloseFailed = false;
            if (this.m_RPSerialPort.DonglePort.IsOpen)
            {
                try
                {
                    this.m_RPSerialPort.DonglePort.Close();
                }
                catch (Exception ex)
                {
                    l_bCloseFailed = true;
                    FrmMessageWindow.WriteLine(ex.Message, string.Format("Worker_DisconnectFromDongle()"), FrmMessageWindow.messageType.EXCEPTION);
                }
            }
            else
            {
                FrmMessageWindow.WriteLine(string.Format("Already disconnected from USB dongle."), string.Format("Worker_DisconnectFromDongle()"), FrmMessageWindow.messageType.INFO);
            }
            return !l_bCloseFailed;
        }

		/// <summary>
		/// Thread entry point for connecting. The form stays busy until the result is known, then
		/// it becomes either ready or disconnected.
		/// </summary>
		private void Worker_DongleConnect(object l_Sender)
		{
			this.Helper_SetFormBusyState();
			FrmMessageWindow.WriteLine(string.Format("Trying to connect to USB dongle."), string.Format("Worker_CheckDongleConnectionStatus()"), FrmMessageWindow.messageType.INFO);
			if (this.Worker_ConnectToDongle())
			{
				this.Helper_SetFormReadyState();
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Connected to USB dongle successfully."));
			}
			else
			{
				this.Helper_SetFormDisconnectedState();
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Could not connect to USB dongle."));
			}
		}

		/// <summary>
		/// Thread entry point for disconnecting. The form ends in the disconnected state whether
		/// the close succeeded or failed.
		/// </summary>
		private void Worker_DongleDisconnect(object l_Sender)
		{
			this.Helper_SetFormBusyState();
			FrmMessageWindow.WriteLine(string.Format("Trying to disconnect from USB dongle."), string.Format("Worker_CheckDongleConnectionStatus()"), FrmMessageWindow.messageType.INFO);
			if (this.Worker_DisconnectFromDongle())
			{
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Disconnected from USB dongle!"));
				FrmMessageWindow.WriteLine(string.Format("Disconnected from USB dongle successfully."), string.Format("Worker_CheckDongleConnectionStatus()"), FrmMessageWindow.messageType.INFO);
			}
			else
			{
				this.CrossThread_UpdateRenviLioFormStatusLabel(string.Format("Could not disconnect from the USB dongle!"));
				FrmMessageWindow.WriteLine(string.Format("Could not disconnect from the USB dongle!."), string.Format("Worker_CheckDongleConnectionStatus()"), FrmMessageWindow.messageType.INFO);
			}
			this.Helper_SetFormDisconnectedState();
			FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
		}
	}
}
