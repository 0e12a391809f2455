/*
 * Reads a USB dongle's firmware version, build date, MAC address, node name, network ID and radio
 * rate over a serial port on a thread-pool worker, shows them in a fixed-size dialog, and writes
 * back whichever values the user changed. Each setting is held twice: the value read from the
 * dongle and a New copy built from the controls when Accept is pressed, and both
 * CheckSettingsChanged and the set worker compare these pairs to decide what to send. Worker
 * threads reach the controls only through the CrossThread methods, which re-run themselves on the
 * UI thread through a blocking Invoke. Every query writes a command line, waits up to one second
 * for the port's reset event and then demands an exact number of reply lines in the message pool.
 * The Get and UpdateNew helpers return true on error, while the Set helpers return true on
 * success, so the two families are read in opposite senses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RenviLio
{
    /// <summary>
    /// Construct with the port to use and set WindowLocation before showing; OnLoad starts the
    /// read, and the dialog ends when DialogResult is assigned by Cancel, by Accept when nothing
    /// changed, or by the set worker.
    /// </summary>
    public class FrmDongleSettings : Form
    {
        #region Private Constants
        /// <summary>
        /// Two hex digits per byte box: MaxLength for every MAC and network ID box, and the length
        /// at which the TextChanged handlers move focus to the next box.
        /// </summary>
        private const int m_iTextBoxMaxCharsLimiter = 2;
        private const int m_iTextBoxNodeNameMaxCharsLimiter = 21;
        /// <summary>
        /// Used both as MaxLength in OnLoad and as the upper bound UpdateNewNetworkKey accepts; the
        /// designer also sets 32 directly on the key box.
        /// </summary>
        private const int m_iTextBoxNetworkKeyMaxCharsLimiter = 32;
        /// <summary>
        /// On firmware 2.0 or later UpdateFrmDongleSettingsInfo fills both the stored and the New
        /// key with a mask string of this character, m_iDefaultNetKeyMaskLength long, so the key
        /// only counts as changed once the box text differs from that mask.
        /// </summary>
        private const char m_cDefaultNetkeyMaskChar = '0';
        private const int m_iDefaultNetKeyMaskLength = 10;
        #endregion

        #region Private Enums
        /// <summary>
        /// Consulted only together with READY to decide whether the key box is enabled; UNKNOWN
        /// travels with BUSY and FAULT, where the value is ignored.
        /// </summary>
        private enum FormAESSupport : byte
        {
            UNKNOWN = 0xFF,
            SUPPORTED = 0x01,
            UNSUPPORTED = 0x00
        }
        /// <summary>
        /// Selects the enable pattern in CrossThread_UpdateFormControlEnableStatus: BUSY while a
        /// worker runs, READY after a clean read, FAULT when a read or the queueing failed.
        /// </summary>
        private enum FormControlState : byte
        {
            UNKNOWN = 0xFF,
            FAULT = 0x02,
            READY = 0x01,
            BUSY = 0x00
        }
        /// <summary>
        /// The numeric values are the ones exchanged with the dongle: GetDongleRadioRate accepts
        /// replies 0 to 2, and SetDongleRadioRate sends the value cast to byte. UNKNOWN appears
        /// only as a starting value inside those methods.
        /// </summary>
        private enum RadioRate : byte
        {
            UNKNOWN = 0xFF,
            RADIO_1000KBPS = 0x02,
            RADIO_500KBPS = 0x01,
            RADIO_250KBPS = 0x00
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Set at the end of DestroyResources so a second Dispose returns at once.
        /// </summary>
        private Boolean m_bIsDisposed;
        /// <summary>
        /// Holds the handshake's build date, or "-" after a failed handshake.
        /// </summary>
        private String m_sFirmwareBuildDate;
        /// <summary>
        /// Holds the handshake's version text, or "-" after a failure; UpdateFrmDongleSettingsInfo
        /// parses it with System.Version only when every read succeeded.
        /// </summary>
        private String m_sFirmwareVersion;
        /// <summary>
        /// Address read from the dongle; GetDongleMacAddress clears it whenever the read fails.
        /// </summary>
        private ExtdMacAddress m_DongleMacAddr;
        /// <summary>
        /// Parsed from the eight byte boxes on Accept and compared with m_DongleMacAddr to decide
        /// whether the address is sent.
        /// </summary>
        private ExtdMacAddress m_DongleMacAddrNew;
        /// <summary>
        /// Byte boxes in on-screen order, box one first; both the text builder and the display fill
        /// rely on this order.
        /// </summary>
        private List<TextBox> m_MacAddressTextBoxList;
        /// <summary>
        /// Name read from the dongle, or "-" when the read failed.
        /// </summary>
        private String m_sNodeName;
        /// <summary>
        /// Name taken from the box on Accept, reset to m_sNodeName when it contains a space.
        /// </summary>
        private String m_sNodeNameNew;
        private NetworkID m_DongleNetworkID;
        private NetworkID m_DongleNetworkIDNew;
        /// <summary>
        /// High-byte box first, then low; the same ordering rules as the MAC list apply.
        /// </summary>
        private List<TextBox> m_NetworkIDTextBoxList;
        /// <summary>
        /// Rate read from the dongle; RADIO_250KBPS when the read failed or gave an out-of-range
        /// value.
        /// </summary>
        private RadioRate m_RadioRate;
        /// <summary>
        /// Rate chosen by the radio buttons on Accept; never set in InitializeMembers, so it starts
        /// at the enum's zero value, RADIO_250KBPS.
        /// </summary>
        private RadioRate m_RadioRateNew;
        /// <summary>
        /// Either the mask string on key-capable firmware or empty; the real key is never read from
        /// the dongle.
        /// </summary>
        private String m_sNetworkKey;
        private String m_sNetworkKeyNew;
        /// <summary>
        /// Becomes true once the key box has been entered; until then UpdateNewNetworkKey leaves
        /// m_sNetworkKeyNew alone, so the mask shown in the box is never taken as a key.
        /// </summary>
        private Boolean m_bNetworkKeyFocus;
        /// <summary>
        /// Supplied by the caller; DestroyResources only drops the reference and never disposes it.
        /// </summary>
        private RPSerialPort m_RPSerialPort;
        #endregion

        #region Main Form Private Components
        private Label m_NetworkIDLabel;
        private Label m_NodeNameLabel;
        private Label m_MacAddressLabel;
        private Label m_RadioRateLabel;
        private Label m_VersionLabel;
        private Label m_BuildDateInfoLabel;
        private Label m_VersionInfoLabel;
        private Label m_BuildDateLabel;
        private Label m_NetworkKeyLabel;
        private TextBox m_NetworkIDHighByteTextBox;
        private TextBox m_NetworkIDLowByteTextBox;
        private TextBox m_NodeNameTextBox;
        private TextBox m_NetworkKeyTextBox;
        private TextBox m_MacAddressByteOneTextBox;
        private TextBox m_MacAddressByteTwoTextBox;
        private TextBox m_MacAddressByteThreeTextBox;
        private TextBox m_MacAddressByteFourTextBox;
        private TextBox m_MacAddressByteFiveTextBox;
        private TextBox m_MacAddressByteSixTextBox;
        private TextBox m_MacAddressByteSevenTextBox;
        private TextBox m_MacAddressByteEightTextBox;
        private RadioButton m_250KbpsRadioButton;
        private RadioButton m_500KbpsRadioButton;
        private RadioButton m_1000KbpsRadioButton;
        private Button m_AcceptButton;
        private Button m_CancelButton;
        private GroupBox m_DongleInfoGroupBox;
        private System.ComponentModel.Container components;
        #endregion

        #region Public Properties
        /// <summary>
        /// Screen position requested by the caller; OnLoad moves the form there before it appears.
        /// </summary>
        public Point WindowLocation
        {
            get { return m_ParentLocation; }
            set { m_ParentLocation = value; }
        }
        #endregion

        #region Private Variables
        private Point m_ParentLocation;
        #endregion

        #region Public Methods
        /// <summary>
        /// InitializeComponent must run before InitializeMembers, because the latter copies the
        /// designer-created text boxes into the two lists. If either call throws, bConstruct stays
        /// false and the finally block disposes the form before the exception leaves the
        /// constructor. A null port still produces a form, with m_RPSerialPort left null.
        /// </summary>
        public FrmDongleSettings(RPSerialPort l_RPSerialPort)
        {
            Boolean bConstruct = false;

            try
            {
                InitializeComponent();
                InitializeMembers();

                if (l_RPSerialPort == null)
                {
                    bConstruct = true;
                    return;
                }

                m_RPSerialPort = l_RPSerialPort;

                bConstruct = true;
            }
            finally
            {
                // Reached on both the normal and the exceptional path; only a construction that
                // did not finish disposes here.
                if (!bConstruct)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same construction without a port; m_RPSerialPort stays null.
        /// </summary>
        public FrmDongleSettings()
        {
            Boolean bConstruct = false;

            try
            {
                InitializeComponent();
                InitializeMembers();

                bConstruct = true;
            }
            finally
            {
                if (!bConstruct)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Disposes the two MAC address holders, each control field, the boxes held in the lists
        /// and the components container, then sets m_bIsDisposed so later calls return immediately.
        /// The guard at the top means a repeated Dispose does not touch already released controls.
        /// </summary>
        private void DestroyResources()
        {
            TextBox l_TextBox = null;

            if (m_bIsDisposed == true)
            {
                return;
            }

            #region Destroy Members
            if (m_DongleMacAddr != null)
            {
                m_DongleMacAddr.Dispose();
            }
            if (m_DongleMacAddrNew != null)
            {
                m_DongleMacAddrNew.Dispose();
            }

            // The port belongs to the caller, so the reference is only dropped here.
            if (m_RPSerialPort != null)
            {
                m_RPSerialPort = null;
            }
            #endregion

            #region Destroy Components
            if (m_NetworkIDLabel != null)
            {
                m_NetworkIDLabel.Dispose();
            }
            if (m_NodeNameLabel != null)
            {
                m_NodeNameLabel.Dispose();
            }
            if (m_MacAddressLabel != null)
            {
                m_MacAddressLabel.Dispose();
            }
            if (m_RadioRateLabel != null)
            {
                m_RadioRateLabel.Dispose();
            }
            if (m_VersionLabel != null)
            {
                m_VersionLabel.Dispose();
            }
            if (m_VersionInfoLabel != null)
            {
                m_VersionInfoLabel.Dispose();
            }
            if (m_BuildDateLabel != null)
            {
                m_BuildDateLabel.Dispose();
            }
            if (m_BuildDateInfoLabel != null)
            {
                m_BuildDateInfoLabel.Dispose();
            }
            if (m_NetworkKeyLabel != null)
            {
                m_NetworkKeyLabel.Dispose();
            }

            // The eight MAC byte boxes have no separate dispose calls below; this loop is where
            // they are released.
            if (m_MacAddressTextBoxList != null)
            {
                foreach (TextBox l_TextBox_ in m_MacAddressTextBoxList)
                {
                    if (l_TextBox_ != null)
                    {
                        l_TextBox_.Dispose();
                    }
                }
            }

            if (m_MacAddressTextBoxList != null)
            {
                if (m_MacAddressTextBoxList is IDisposable)
                {
                    ((IDisposable)m_MacAddressTextBoxList).Dispose();
                }
            }
            if (m_NodeNameTextBox != null)
            {
                m_NodeNameTextBox.Dispose();
            }
            if (m_NetworkIDHighByteTextBox != null)
            {
                m_NetworkIDHighByteTextBox.Dispose();
            }
            if (m_NetworkIDLowByteTextBox != null)
            {
                m_NetworkIDLowByteTextBox.Dispose();
            }
            if (m_NetworkIDTextBoxList != null)
            {
                foreach (TextBox l_TextBox_ in m_NetworkIDTextBoxList)
                {
                    if (l_TextBox_ != null)
                    {
                        l_TextBox_.Dispose();
                    }
                }
            }
            if (m_NetworkIDTextBoxList != null)
            {
                if (m_NetworkIDTextBoxList is IDisposable)
                {
                    ((IDisposable)m_NetworkIDTextBoxList).Dispose();
                }
            }
            if (m_NetworkKeyTextBox != null)
            {
                m_NetworkKeyTextBox.Dispose();
            }
            if (m_250KbpsRadioButton != null)
            {
                m_250KbpsRadioButton.Dispose();
            }
            if (m_500KbpsRadioButton != null)
            {
                m_500KbpsRadioButton.Dispose();
            }
            if (m_1000KbpsRadioButton != null)
            {
                m_1000KbpsRadioButton.Dispose();
            }
            if (m_AcceptButton != null)
            {
                m_AcceptButton.Dispose();
            }
            if (m_CancelButton != null)
            {
                m_CancelButton.Dispose();
            }
            if (m_DongleInfoGroupBox != null)
            {
                m_DongleInfoGroupBox.Dispose();
            }
            if (components != null)
            {
                components.Dispose();
            }
            #endregion

            CreateResources();

            // Set last, so an exception from any Dispose above leaves the flag false.
            m_bIsDisposed = true;
        }

        private void CreateResources()
        {
        }

        /// <summary>
        /// Resets the stored values to empty and builds the box lists from the designer fields.
        /// This is why it runs after InitializeComponent: called first, both lists would hold only
        /// nulls (eight and two of them).
        /// </summary>
        private void InitializeMembers()
        {
            m_bIsDisposed = false;

            #region Dongle Information
            m_sFirmwareBuildDate = String.Empty;
            m_sFirmwareVersion = String.Empty;
            m_DongleMacAddr = new ExtdMacAddress();
            m_DongleMacAddrNew = new ExtdMacAddress();
            // The list order is the on-screen order, byte one first; BuildMacAddressTextBoxStr
            // concatenates in this order and CrossThread_UpdateFormControlValues fills in this
            // order starting from the highest byte index.
            m_MacAddressTextBoxList = new List<TextBox>();
            m_MacAddressTextBoxList.Add(m_MacAddressByteOneTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteTwoTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteThreeTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteFourTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteFiveTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteSixTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteSevenTextBox);
            m_MacAddressTextBoxList.Add(m_MacAddressByteEightTextBox);
            m_sNodeName = String.Empty;
            m_sNodeNameNew = String.Empty;
            m_DongleNetworkID = new NetworkID();
            m_DongleNetworkIDNew = new NetworkID();
            // High byte first, so the concatenated text reads high then low; boxes "12" and "34"
            // give "1234".
            m_NetworkIDTextBoxList = new List<TextBox>();
            m_NetworkIDTextBoxList.Add(m_NetworkIDHighByteTextBox);
            m_NetworkIDTextBoxList.Add(m_NetworkIDLowByteTextBox);
            m_sNetworkKey = String.Empty;
            m_sNetworkKeyNew = String.Empty;
            // Cleared so the key box is ignored until the user enters it.
            m_bNetworkKeyFocus = false;
            #endregion
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs l_EventArgs)
        {
            base.OnClosing(l_EventArgs);
        }

        /// <summary>
        /// Positions the form, applies the character limits, then hands the dongle read to the
        /// thread pool so the UI thread stays responsive while each query waits up to a second. The
        /// controls go to BUSY at once; the worker later switches them to READY or FAULT through
        /// UpdateFrmDongleSettingsInfo. If queueing fails the form goes straight to FAULT, which
        /// leaves only Cancel enabled.
        /// </summary>
        protected override void OnLoad(EventArgs l_EventArgs)
        {
            TextBox l_IteratorTextBox = null;

            // Uses WindowLocation, so the caller must set it before the form loads; if it is left
            // unset, the default Point places the form at 0,0.
            SetDesktopLocation(m_ParentLocation.X, m_ParentLocation.Y);

            foreach (TextBox l_TextBox in m_MacAddressTextBoxList)
            {
                // Each MAC byte box takes two hex digits.
                l_TextBox.MaxLength = m_iTextBoxMaxCharsLimiter;
            }

            m_NodeNameTextBox.MaxLength = m_iTextBoxNodeNameMaxCharsLimiter;
            m_NetworkIDHighByteTextBox.MaxLength = m_iTextBoxMaxCharsLimiter;
            m_NetworkIDLowByteTextBox.MaxLength = m_iTextBoxMaxCharsLimiter;
            m_NetworkKeyTextBox.MaxLength = m_iTextBoxNetworkKeyMaxCharsLimiter;

            // Queue our dongle setting retrieval task
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_GetDongleConfiguration)) == true)
            {
                FrmMessageWindow.WriteLine(String.Format("Get dongle settings task queued successfully."),
                                           String.Format("Click_RadioRateToolStripMenuItem()"),
                                           FrmMessageWindow.messageType.EVENT_ACTION);

                // OnLoad runs on the UI thread, so InvokeRequired is false and the BUSY state is
                // applied directly.
                CrossThread_UpdateFormControlEnableStatus(FormControlState.BUSY,
                                                          FormAESSupport.UNKNOWN);
            }
            else
            {
                FrmMessageWindow.WriteLine(String.Format("Could not queue task in thread pool."),
                                           String.Format("FrmDongleSettings::OnLoad()"),
                                           FrmMessageWindow.messageType.EVENT_ACTION);
                FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);

                CrossThread_UpdateFormControlEnableStatus(FormControlState.FAULT,
                                                          FormAESSupport.UNKNOWN);
            }

            // Called last, so Load subscribers see the limits and the BUSY state already in place.
            base.OnLoad(l_EventArgs);
        }

        /// <summary>
        /// Concatenates the eight box texts in list order with no separator; boxes
        /// 00,11,22,33,44,55,66,77 give "0011223344556677". A box holding a single digit yields a
        /// shorter string, and acceptance is left to ParseHexString in UpdateNewMacAddress.
        /// </summary>
        private String BuildMacAddressTextBoxStr()
        {
            String sRetVal = null;
            TextBox l_IteratorTextBox = null;

            sRetVal = String.Empty;

            foreach (TextBox l_TextBox in m_MacAddressTextBoxList)
            {
                l_IteratorTextBox = l_TextBox;

                sRetVal = sRetVal + String.Format("{0}", l_IteratorTextBox.Text);
            }

            return sRetVal;
        }

        /// <summary>
        /// Same concatenation over the two network ID boxes, high byte first; "AB" and "CD" give
        /// "ABCD".
        /// </summary>
        private String BuildNetworkIDTextBoxStr()
        {
            String sRetVal = null;
            TextBox l_IteratorTextBox = null;

            sRetVal = String.Empty;

            foreach (TextBox l_TextBox in m_NetworkIDTextBoxList)
            {
                l_IteratorTextBox = l_TextBox;

                sRetVal = sRetVal + String.Format("{0}", l_IteratorTextBox.Text);
            }

            return sRetVal;
        }

        /// <summary>
        /// Parses the box text into m_DongleMacAddrNew and returns true on error: either
        /// ParseHexString reports failure or an exception is thrown and logged. False means the New
        /// address was parsed from the boxes.
        /// </summary>
        Boolean UpdateNewMacAddress()
        {
            Boolean bRetVal = true;
            Exception exc = null;

            bRetVal = false;

            try
            {
                if (m_DongleMacAddrNew.ParseHexString(BuildMacAddressTextBoxStr()) == false)
                {
                    bRetVal = true;
                    // A rejected entry leaves a cleared object rather than a partly filled one;
                    // Click_AcceptButton stops on the true result before this value is used.
                    m_DongleMacAddrNew.Clear();
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                bRetVal = true;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("UpdateNewMacAddress()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }
            
            return bRetVal;
        }

        /// <summary>
        /// Same scheme for the two network ID boxes: true on a parse failure (the New ID is then
        /// cleared) or on an exception.
        /// </summary>
        Boolean UpdateNewNetworkID()
        {
            Boolean bRetVal = true;
            Exception exc = null;

            bRetVal = false;

            try
            {
                if (m_DongleNetworkIDNew.ParseHexString(BuildNetworkIDTextBoxStr()) == false)
                {
                    bRetVal = true;
                    m_DongleNetworkIDNew.Clear();
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                bRetVal = true;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("UpdateNewNetworkID()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return bRetVal;
        }

        /// <summary>
        /// Copies the key box into m_sNetworkKeyNew only after the box has been entered, so an
        /// untouched box keeps the New key equal to the stored one and no key is sent. Returns true
        /// on error, which here means more than 32 characters or an exception; typed input cannot
        /// exceed the MaxLength of 32 set in OnLoad. Example: on 2.0 firmware the user clicks into
        /// the box, which empties it, and types nothing; the New key becomes "" and differs from
        /// the mask, so Accept asks to confirm a key change.
        /// </summary>
        Boolean UpdateNewNetworkKey()
        {
            Boolean bRetVal = true;
            Exception exc = null;

            bRetVal = false;

            try
            {
                if (m_NetworkKeyTextBox.Text.Length <= m_iTextBoxNetworkKeyMaxCharsLimiter)
                {
                    if (m_bNetworkKeyFocus)
                    {
                        m_sNetworkKeyNew = m_NetworkKeyTextBox.Text;
                    }
                }
                else 
                { 
                    bRetVal = true;
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                bRetVal = true;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("UpdateNewNetworkKey()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return bRetVal;
        }

        /// <summary>
        /// Takes the box text as the New name and returns true on error when it contains a space,
        /// resetting the New name to the read one. TextChanged_NodeNameTextBox already turns typed
        /// spaces into underscores, so this is a second check. An empty box passes and becomes the
        /// New name.
        /// </summary>
        Boolean UpdateNewNodeName()
        {
            Int16 iIndex;
            Boolean bRetVal = false;
            Char[] spaceChar = null;
            Exception exc = null;

            bRetVal = false;
            iIndex = 0;

            try
            {
                m_sNodeNameNew = m_NodeNameTextBox.Text;

                spaceChar = new Char[1];
                spaceChar[0] = ' ';
                iIndex = -1;

                // This tests the edited text for a space at any index.
                iIndex = (Int16)m_sNodeNameNew.IndexOfAny(spaceChar);

                if (iIndex > -1)
                {
                    bRetVal = true;
                    m_sNodeNameNew = m_sNodeName;
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                bRetVal = true;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("UpdateNewNodeName()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return bRetVal;
        }

        /// <summary>
        /// Maps the checked button to m_RadioRateNew, testing 1 Mbps first. With no button checked
        /// the field keeps its previous value, which before any read-driven selection is the enum's
        /// zero value, RADIO_250KBPS.
        /// </summary>
        void UpdateNewRadioRate()
        {

            if (m_1000KbpsRadioButton.Checked)
            {
                m_RadioRateNew = RadioRate.RADIO_1000KBPS;
            }
            else if (m_500KbpsRadioButton.Checked)
            {
                m_RadioRateNew = RadioRate.RADIO_500KBPS;
            }
            else if (m_250KbpsRadioButton.Checked)
            {
                m_RadioRateNew = RadioRate.RADIO_250KBPS;
            }
        }

        /// <summary>
        /// True when any of the five current/New pairs differs. MAC and network ID use the Equals
        /// of their own types; node name and key compare as strings, so case matters and "" differs
        /// from the mask. Click_AcceptButton calls it twice, the second time after reverting the
        /// key.
        /// </summary>
        Boolean CheckSettingsChanged()
        {
            Boolean bRetVal = false;

            if (!m_DongleMacAddr.Equals(m_DongleMacAddrNew) ||
                !(m_sNodeName == m_sNodeNameNew) || 
                !(m_DongleNetworkID.Equals(m_DongleNetworkIDNew)) ||
                m_RadioRate != m_RadioRateNew ||
                !(m_sNetworkKey == m_sNetworkKeyNew))
            {
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }

            return bRetVal;
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Explicit disposal runs DestroyResources and always reaches base.Dispose(true) through
        /// finally, even if a control's Dispose throws. The finalizer path (false) does not touch
        /// managed controls; it calls only CreateResources before base.Dispose(false).
        /// </summary>
        protected override void Dispose(Boolean l_bDisposing)
        {
            if (l_bDisposing)
            {
                try
                {
                    DestroyResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    CreateResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Builds every New value from the controls, then does one of three things: lists the
        /// fields that need correcting, closes with OK when nothing changed, or queues
        /// Worker_SetDongleConfiguration. Each Update helper returns true on error, so the four
        /// flags mean "needs correcting". All four helpers run even when an earlier one fails, so
        /// the message names every bad field. The radio rate cannot fail and has no flag.
        /// </summary>
        private void Click_AcceptButton(Object l_Sender, EventArgs l_EventArgs)
        {
            String sErrMsg = null;
            Boolean bMacAddrChecked;
            Boolean bNodeNameChecked;
            Boolean bNetworkIDChecked;
            Boolean bNetkeyChecked;

            bMacAddrChecked = UpdateNewMacAddress();
            bNodeNameChecked = UpdateNewNodeName();
            bNetworkIDChecked = UpdateNewNetworkID();
            UpdateNewRadioRate();
            bNetkeyChecked = UpdateNewNetworkKey();

            if (!bMacAddrChecked && !bNodeNameChecked && !bNetworkIDChecked && !bNetkeyChecked)
            {
                if (CheckSettingsChanged() == true)
                {
                    // A key change needs confirmation. Answering No restores the stored key, and
                    // if that was the only change the dialog closes with Cancel without contacting
                    // the dongle.
                    if (m_sNetworkKeyNew != m_sNetworkKey)
                    {
                        if (MessageBox.Show(String.Format("The network key has been changed.\nProceed with network key update?"),
                                            String.Format("Confirm Network Key"),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.DefaultDesktopOnly,
                                            false) == DialogResult.No)
                        {
                            m_sNetworkKeyNew = m_sNetworkKey;

                            // Checked again because reverting the key may leave no other change.
                            if (!CheckSettingsChanged())
                            {
                                DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                    }

                    // Queue our dongle setting update task
                    if (ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_SetDongleConfiguration)) == true)
                    {
                        // The dialog stays open while the worker runs;
                        // Worker_SetDongleConfiguration assigns DialogResult when it finishes.
                        FrmMessageWindow.WriteLine(String.Format("Set dongle settings task queued successfully."),
                                                   String.Format("Click_AcceptButton()"),
                                                   FrmMessageWindow.messageType.EVENT_ACTION);
                        
                        // Already on the UI thread, so BUSY is applied directly, disabling every
                        // control including Cancel while the update runs.
                        CrossThread_UpdateFormControlEnableStatus(FormControlState.BUSY,
                                                                  FormAESSupport.UNKNOWN);
                    }
                    else
                    {
                        FrmMessageWindow.WriteLine(String.Format("Could not queue task in thread pool."),
                                                   String.Format("Click_AcceptButton"),
                                                   FrmMessageWindow.messageType.EVENT_ACTION);
                        FrmMessageWindow.WriteLine(null, null, FrmMessageWindow.messageType.FORMATTING);
                        
                        CrossThread_UpdateFormControlEnableStatus(FormControlState.FAULT,
                                                                  FormAESSupport.UNKNOWN);
                    }
                }
                else
                {
                    // Nothing differs from what was read, so no command is sent and the dialog
                    // closes as accepted.
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            else
            {
                // Each flagged field adds one line under this heading; a bad MAC and a bad network
                // ID give two lines.
                sErrMsg = String.Format("Please correct the following parameters before proceeding:\n");

                if (bMacAddrChecked)
                {
                    sErrMsg = sErrMsg + String.Format("MAC Address\n");
                }
                if (bNodeNameChecked)
                {
                    sErrMsg = sErrMsg + String.Format("Node Name\n");
                }
                if (bNetworkIDChecked)
                {
                    sErrMsg = sErrMsg + String.Format("Network ID\n");
                }
                if (bNetkeyChecked)
                {
                    sErrMsg = sErrMsg + String.Format("Network Key\n");
                }

                MessageBox.Show(sErrMsg,
                                String.Format("Parameter Entry Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly,
                                false);
            }
        }

        /// <summary>
        /// Closes without sending anything to the dongle.
        /// </summary>
        private void Click_CancelButton(Object l_Sender, EventArgs l_EventArgs)
        {
            DialogResult = DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// Each of the three rate handlers sets all three Checked states itself, so exactly one
        /// rate is checked after any click.
        /// </summary>
        private void Click_1000KbpsRadioButton(Object l_Sender, EventArgs l_EventArgs)
        {
            m_1000KbpsRadioButton.Checked = true;
            m_500KbpsRadioButton.Checked = false;
            m_250KbpsRadioButton.Checked = false;
        }

        private void Click_500KbpsRadioButton(Object l_Sender, EventArgs l_EventArgs)
        {
            m_1000KbpsRadioButton.Checked = false;
            m_500KbpsRadioButton.Checked = true;
            m_250KbpsRadioButton.Checked = false;
        }

        private void Click_250KbpsRadioButton(Object l_Sender, EventArgs l_EventArgs)
        {
            m_1000KbpsRadioButton.Checked = false;
            m_500KbpsRadioButton.Checked = false;
            m_250KbpsRadioButton.Checked = true;
        }

        /// <summary>
        /// Signature used to re-enter CrossThread_UpdateFormControlEnableStatus through
        /// Control.Invoke.
        /// </summary>
        private delegate void UpdateFormControlEnableStatusDelegate(FormControlState l_ControlState, FormAESSupport l_AESSupport);
        /// <summary>
        /// Enables or disables the editable controls for a state and can be called from a worker
        /// thread: when InvokeRequired it passes the same two arguments to the UI thread. BUSY
        /// disables everything including Cancel. READY enables all fields and both buttons, with
        /// the key box enabled only under SUPPORTED. FAULT and any other state disable everything
        /// except Cancel.
        /// </summary>
        private void CrossThread_UpdateFormControlEnableStatus(FormControlState l_ControlState, FormAESSupport l_AESSupport)
        {
            object[] parms = null;
            Boolean bFormControlEnableStatus_Macs;
            Boolean bFormControlEnableStatus_NodeName;
            Boolean bFormControlEnableStatus_NetworkID;
            Boolean bFormControlEnableStatus_RadioRate;
            Boolean bFormControlEnableStatus_NetKey;
            Boolean bFormControlEnableStatus_Accept;
            Boolean bFormControlEnableStatus_Cancel;

            if (InvokeRequired)
            {
                UpdateFormControlEnableStatusDelegate d = new UpdateFormControlEnableStatusDelegate(CrossThread_UpdateFormControlEnableStatus);
                parms = new object[] { (object)l_ControlState, (object)l_AESSupport };
                // Invoke blocks until the UI thread has run the call, so the caller continues only
                // after the controls are updated.
                Invoke(d, parms);
            }
            else
            {
                switch (l_ControlState)
                {
                    case FormControlState.BUSY:
                        bFormControlEnableStatus_Macs = false;
                        bFormControlEnableStatus_NodeName = false;
                        bFormControlEnableStatus_NetworkID = false;
                        bFormControlEnableStatus_RadioRate = false;
                        bFormControlEnableStatus_NetKey = false;
                        bFormControlEnableStatus_Accept = false;
                        bFormControlEnableStatus_Cancel = false;
                        break;
                    case FormControlState.READY:
                        bFormControlEnableStatus_Macs = true;
                        bFormControlEnableStatus_NodeName = true;
                        bFormControlEnableStatus_NetworkID = true;
                        bFormControlEnableStatus_RadioRate = true;

                        switch (l_AESSupport)
                        {
                            case FormAESSupport.UNSUPPORTED:
                                bFormControlEnableStatus_NetKey = false;
                                break;
                            case FormAESSupport.SUPPORTED:
                                bFormControlEnableStatus_NetKey = true;
                                break;
                            default:
                                bFormControlEnableStatus_NetKey = false;
                                break;
                        }

                        bFormControlEnableStatus_Accept = true;
                        bFormControlEnableStatus_Cancel = true;
                        break;
                    case FormControlState.FAULT:
                        bFormControlEnableStatus_Macs = false;
                        bFormControlEnableStatus_NodeName = false;
                        bFormControlEnableStatus_NetworkID = false;
                        bFormControlEnableStatus_RadioRate = false;
                        bFormControlEnableStatus_NetKey = false;
                        bFormControlEnableStatus_Accept = false;
                        bFormControlEnableStatus_Cancel = true;
                        break;
                    default:
                        bFormControlEnableStatus_Macs = false;
                        bFormControlEnableStatus_NodeName = false;
                        bFormControlEnableStatus_NetworkID = false;
                        bFormControlEnableStatus_RadioRate = false;
                        bFormControlEnableStatus_NetKey = false;
                        bFormControlEnableStatus_Accept = false;
                        bFormControlEnableStatus_Cancel = true;
                        break;
                }

                // MAC Address Fields - noneditable
                m_MacAddressByteOneTextBox.Enabled = false;
                m_MacAddressByteTwoTextBox.Enabled = false;
                m_MacAddressByteThreeTextBox.Enabled = false;
                // Only boxes four to eight follow the state; the first three stay disabled in
                // every state, so only the last five bytes can be edited.
                m_MacAddressByteFourTextBox.Enabled = bFormControlEnableStatus_Macs;
                m_MacAddressByteFiveTextBox.Enabled = bFormControlEnableStatus_Macs;
                m_MacAddressByteSixTextBox.Enabled = bFormControlEnableStatus_Macs;
                m_MacAddressByteSevenTextBox.Enabled = bFormControlEnableStatus_Macs;
                m_MacAddressByteEightTextBox.Enabled = bFormControlEnableStatus_Macs;
                m_NodeNameTextBox.Enabled = bFormControlEnableStatus_NodeName;
                m_NetworkIDHighByteTextBox.Enabled = bFormControlEnableStatus_NetworkID;
                m_NetworkIDLowByteTextBox.Enabled = bFormControlEnableStatus_NetworkID;
                m_1000KbpsRadioButton.Enabled = bFormControlEnableStatus_RadioRate;
                m_500KbpsRadioButton.Enabled = bFormControlEnableStatus_RadioRate;
                m_250KbpsRadioButton.Enabled = bFormControlEnableStatus_RadioRate;
                // Enabled only for READY together with SUPPORTED.
                m_NetworkKeyTextBox.Enabled = bFormControlEnableStatus_NetKey;
                m_AcceptButton.Enabled = bFormControlEnableStatus_Accept;
                // Cancel stays usable on FAULT so a failed read can still be dismissed.
                m_CancelButton.Enabled = bFormControlEnableStatus_Cancel;
            }
        }

        /// <summary>
        /// Copies the stored read values into the labels, boxes and radio buttons, re-invoking
        /// itself on the UI thread when called from the worker. Byte boxes are filled only when the
        /// stored object's Size equals the number of boxes (8 for the MAC, 2 for the network ID); a
        /// value of any other Size leaves those boxes unchanged.
        /// </summary>
        private void CrossThread_UpdateFormControlValues(Object l_Sender, EventArgs l_Args)
        {
            TextBox l_IteratorTextBox = null;
            int iItemCount;
            object[] parms = null;

            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(CrossThread_UpdateFormControlValues);
                // Both arguments go along: Mono invokes an EventHandler with exactly these.
                parms = new object[] { l_Sender, l_Args };
                // Because Invoke waits, UpdateFrmDongleSettingsInfo applies READY only after these
                // values are in place.
                Invoke(d, parms);
            }
            else
            {
                m_BuildDateInfoLabel.Text = m_sFirmwareBuildDate;
                m_VersionInfoLabel.Text = m_sFirmwareVersion;

                if (m_DongleMacAddr.Size == m_MacAddressTextBoxList.Count)
                {
                    // Boxes are filled starting from the highest index: with Size 8 the first box
                    // gets index 7 and the eighth box gets index 0. Each byte is written as two
                    // uppercase hex digits, so 10 becomes "0A", which matches the two-character
                    // box limit.
                    iItemCount = (Int32)(m_DongleMacAddr.Size - 1);
                    foreach (TextBox l_TextBox in m_MacAddressTextBoxList)
                    {
                        l_IteratorTextBox = l_TextBox;
                        Int32 counter = iItemCount--;
                        Byte byteVal = m_DongleMacAddr[counter];
                        l_IteratorTextBox.Text = byteVal.ToString("X2");
                    }
                }

                // Setting Text raises TextChanged_NodeNameTextBox, so spaces in the read name
                // appear as underscores. A name read as "A B" then shows "A_B", and Accept sees it
                // as a change from the stored name.
                m_NodeNameTextBox.Text = m_sNodeName;

                if (m_DongleNetworkID.Size == m_NetworkIDTextBoxList.Count)
                {
                    // Same reversal for the network ID: the high-byte box gets index 1 and the
                    // low-byte box index 0.
                    iItemCount = (Int32)(m_DongleNetworkID.Size - 1);
                    foreach (TextBox l_TextBox in m_NetworkIDTextBoxList)
                    {
                        l_IteratorTextBox = l_TextBox;
                        int ID = iItemCount--; 
                        Byte byteVal = m_DongleNetworkID[ID];
                        l_IteratorTextBox.Text = byteVal.ToString("X2");
                    }
                }

                // Any value outside the three known rates shows 250 Kbps, the same fallback
                // GetDongleRadioRate stores on failure.
                switch (m_RadioRate)
                {
                    case RadioRate.RADIO_250KBPS:
                        m_1000KbpsRadioButton.Checked = false;
                        m_500KbpsRadioButton.Checked = false;
                        m_250KbpsRadioButton.Checked = true;
                        break;
                    case RadioRate.RADIO_500KBPS:
                        m_1000KbpsRadioButton.Checked = false;
                        m_500KbpsRadioButton.Checked = true;
                        m_250KbpsRadioButton.Checked = false;
                        break;
                    case RadioRate.RADIO_1000KBPS:
                        m_1000KbpsRadioButton.Checked = true;
                        m_500KbpsRadioButton.Checked = false;
                        m_250KbpsRadioButton.Checked = false;
                        break;
                    default:
                        m_1000KbpsRadioButton.Checked = false;
                        m_500KbpsRadioButton.Checked = false;
                        m_250KbpsRadioButton.Checked = true;
                        break;
                }

                // Puts the stored key (mask or empty) into the masked box; entering the box later
                // clears it.
                m_NetworkKeyTextBox.Text = m_sNetworkKey;
            }
        }

        /// <summary>
        /// Runs on the worker after all reads. On success it decides key support by comparing the
        /// firmware version with 2.0, sets both key fields, pushes the values to the controls and
        /// only then enables them as READY, so the user never edits half-filled boxes. Examples:
        /// "2.0" compares equal and counts as supported, "2.1" is supported, "1.9" is not. On
        /// failure only FAULT is applied, and the controls keep what they showed before.
        /// </summary>
        private void UpdateFrmDongleSettingsInfo(Boolean l_bUpdateError)
        {
            Version xFirmwareVersion = null;
            Version xAESFirmwareVersion = null;
            FormAESSupport l_AESSupport;

            l_AESSupport = FormAESSupport.UNKNOWN;

            if (l_bUpdateError == false)
            {
                xFirmwareVersion = new Version(m_sFirmwareVersion);
                xAESFirmwareVersion = new Version("2.0");

                if (xFirmwareVersion.CompareTo(xAESFirmwareVersion) >= 0)
                {
                    // Both fields get the same mask string, so an untouched key box compares equal
                    // and no key is sent.
                    m_sNetworkKey = new String(m_cDefaultNetkeyMaskChar, m_iDefaultNetKeyMaskLength);
                    m_sNetworkKeyNew = m_sNetworkKey;
                    l_AESSupport = FormAESSupport.SUPPORTED;
                }
                else
                {
                    // Without key support both fields stay empty and the key box stays disabled,
                    // so the key never differs.
                    m_sNetworkKey = String.Empty;
                    m_sNetworkKeyNew = m_sNetworkKey;
                    l_AESSupport = FormAESSupport.UNSUPPORTED;
                }

                CrossThread_UpdateFormControlValues(this, null);

                CrossThread_UpdateFormControlEnableStatus(FormControlState.READY,
                                                          l_AESSupport);
            }
            else
            {
                CrossThread_UpdateFormControlEnableStatus(FormControlState.FAULT,
                                                          FormAESSupport.UNKNOWN);
            }
        }

        /// <summary>
        /// Entering the box wipes the displayed mask so a new key is typed from scratch, and turns
        /// on the copying of the box text in UpdateNewNetworkKey. Entering and leaving without
        /// typing leaves the box empty, which then counts as a key change.
        /// </summary>
        private void Enter_NetworkKeyTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            m_NetworkKeyTextBox.Text = String.Empty;
            m_bNetworkKeyFocus = true;
        }

        /// <summary>
        /// The same filter is wired to all eight MAC boxes and both network ID boxes, each through
        /// its own handler with identical logic; a suppressed key press never reaches the box.
        /// </summary>
        private void KeyDown_MacAddressByteOneTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                // Hex digit keys, numpad digits and the editing keys pass. Any modifier blocks
                // the key.
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteTwoTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteThreeTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteFourTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteFiveTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteSixTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteSevenTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_MacAddressByteEightTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The network ID boxes reuse the MAC key check, since both take two hex digits per box.
        /// </summary>
        private void KeyDown_NetworkIDHighByteTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        private void KeyDown_NetworkIDLowByteTextBox(Object l_Sender, KeyEventArgs l_EventArgs)
        {
            if (l_EventArgs.Control == false &&
                l_EventArgs.Alt == false &&
                l_EventArgs.Shift == false)
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        
        /// <summary>
        /// When a byte box reaches two characters, focus jumps to the next box. The handlers form a
        /// chain from box one to box eight; box eight and the low network ID box have no such
        /// handler because they are last in their groups.
        /// </summary>
        private void TextChanged_MacAddressByteOneTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteOneTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteTwoTextBox.Focus();
            }
        }

        private void TextChanged_MacAddressByteTwoTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteTwoTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteThreeTextBox.Focus();
            }
        }

        private void TextChanged_MacAddressByteThreeTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteThreeTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteFourTextBox.Focus();
            }
        }

        private void TextChanged_MacAddressByteFourTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteFourTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteFiveTextBox.Focus();
            }
        }

        /// <summary>
        /// Wired to box five's TextChanged under this name in InitializeComponent.
        /// </summary>
        private void TestChanged_MacAddressByteFiveTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteFiveTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteSixTextBox.Focus();
            }
        }

        private void TextChanged_MacAddressByteSixTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteSixTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteSevenTextBox.Focus();
            }
        }

        private void TextChanged_MacAddressByteSevenTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_MacAddressByteSevenTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_MacAddressByteEightTextBox.Focus();
            }
        }

        /// <summary>
        /// Moves to the low byte once the high byte holds two digits.
        /// </summary>
        private void TextChanged_NetworkIDHighByteTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            if (m_NetworkIDHighByteTextBox.Text.Length == m_iTextBoxMaxCharsLimiter)
            {
                m_NetworkIDLowByteTextBox.Focus();
            }
        }

        /// <summary>
        /// Replaces each space with an underscore as the name is typed and moves the caret to just
        /// after the first replaced position. Assigning Text raises TextChanged again, but the new
        /// text has no space, so the nested call changes nothing. Example: "A BC" gives iIndex 1,
        /// the text becomes "A_BC", 1 is below 3, and the caret lands at 2, right after the
        /// underscore; a trailing space takes the else branch instead.
        /// </summary>
        private void TextChanged_NodeNameTextBox(Object l_Sender, EventArgs l_EventArgs)
        {
            Int32 iIndex = 0;
            Exception exc = null;

            try
            {
                iIndex = m_NodeNameTextBox.Text.IndexOf(' ');

                if (iIndex > -1)
                {
                    m_NodeNameTextBox.Text = m_NodeNameTextBox.Text.Replace(' ', '_');

                    if (iIndex < m_NodeNameTextBox.Text.Length - 1)
                    {
                        m_NodeNameTextBox.SelectionStart = iIndex + 1;
                    }
                    else
                    {
                        m_NodeNameTextBox.SelectionStart = m_NodeNameTextBox.Text.Length + 1;
                    }
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("TextChanged_NodeNameTextBox()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }
        }
        #endregion

        #region Dongle Configuration
        /// <summary>
        /// Sends the get-MAC command and waits for the port's event. Success requires the event
        /// plus exactly one pooled reply that ParseHexString accepts with '-' as separator. Returns
        /// true on error and clears m_DongleMacAddr on any error, so no partial value is shown. The
        /// ReadySerialPort argument matches the reply count checked below: 1 here, 4 for the
        /// handshake.
        /// </summary>
        Boolean GetDongleMacAddress()
        {
            Boolean bReceiveSuccess = false;
            Boolean bRetVal = false;
            String sRetVal = null;
            Exception exc = null;

            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            sRetVal = String.Empty;

            m_RPSerialPort.ReadySerialPort(1);
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleMacAddressMsg());

            // The wait ends after 1000 ms or when the event is set, whichever comes first; false
            // means no synchronization context is exited.
            bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

            // More than one reply counts as an error, just like none.
            if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
            {
                if (m_RPSerialPort.MessagePool.Count == 1)
                {
                    try
                    {
                        sRetVal = (String)m_RPSerialPort.MessagePool[0];
                        
                        if (m_DongleMacAddr.ParseHexString(sRetVal, '-') == false)
                        {
                            bRetVal = true;
                        }
                    }
                    catch (Exception exc_)
                    {
                        exc = exc_;

                        bRetVal = true;

                        FrmMessageWindow.WriteLine(exc.Message,
                                                   String.Format("Exception - GetDongleMacAddress()"),
                                                   FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }
            else
            {
                bRetVal = true;
            }

            if (bRetVal)
            {
                m_DongleMacAddr.Clear();
            }

            return bRetVal;
        }

        /// <summary>
        /// Same pattern as the MAC read, but the reply is parsed as decimal text, matching
        /// SetDongleNetworkID, which sends GetDecString and parses the readback as decimal.
        /// </summary>
        Boolean GetDongleNetworkID()
        {
            Boolean bReceiveSuccess = false;
            Boolean bRetVal = false;
            String sRetVal = null;
            Exception exc = null;

            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            sRetVal = String.Empty;

            m_RPSerialPort.ReadySerialPort(1);
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleNetworkIDMsg());

            bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

            if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
            {
                if (m_RPSerialPort.MessagePool.Count == 1)
                {
                    try
                    {
                        sRetVal = (String)m_RPSerialPort.MessagePool[0];

                       if (m_DongleNetworkID.ParseDecString(sRetVal) == false)
                        {
                            bRetVal = true;
                        }
                    }
                    catch (Exception exc_)
                    {
                        exc = exc_;

                        bRetVal = true;

                        FrmMessageWindow.WriteLine(exc.Message,
                                                   String.Format("Exception - GetDongleNetworkID()"),
                                                   FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }
            else
            {
                bRetVal = true;
            }

            if (bRetVal)
            {
                m_DongleNetworkID.Clear();
            }

            return bRetVal;
        }

        /// <summary>
        /// Same pattern; the single reply is taken as the name without further checks, and any
        /// error stores "-" instead. m_sNodeName is overwritten on both paths.
        /// </summary>
        Boolean GetDongleNodeName()
        {
            Boolean bReceiveSuccess = false;
            String sRetVal = null;
            Boolean bRetVal = false;
            Exception exc = null;

            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            sRetVal = String.Empty;

            m_RPSerialPort.ReadySerialPort(1);
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleNodeNameMsg());

            bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

            if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
            {
                if (m_RPSerialPort.MessagePool.Count == 1)
                {
                    try
                    {
                        sRetVal = (String)m_RPSerialPort.MessagePool[0];
                    }
                    catch (Exception exc_)
                    {
                        exc = exc_;

                        bRetVal = true;

                        FrmMessageWindow.WriteLine(exc.Message,
                                                   String.Format("Exception - GetDongleNodeName()"),
                                                   FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }
            else
            {
                bRetVal = true;
            }

            if (bRetVal)
            {
                sRetVal = String.Format("-");
            }

            m_sNodeName = sRetVal;

            return bRetVal;
        }

        /// <summary>
        /// Converts the single reply to a number and accepts only 0 to 2; "2" gives RADIO_1000KBPS.
        /// An out-of-range reply such as "5", or a non-numeric one, falls back to RADIO_250KBPS and
        /// returns true.
        /// </summary>
        Boolean GetDongleRadioRate()
        {
            Boolean bReceiveSuccess = false;
            Boolean bRetVal = false;
            RadioRate l_RadioRateRetVal = RadioRate.UNKNOWN;
            Exception exc = null;

            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            l_RadioRateRetVal = RadioRate.UNKNOWN;

            m_RPSerialPort.ReadySerialPort(1);
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleRadioRateMsg());

            bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

            if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
            {
                if (m_RPSerialPort.MessagePool.Count == 1)
                {
                    try
                    {
                        l_RadioRateRetVal = (RadioRate)System.Convert.ToUInt16(m_RPSerialPort.MessagePool[0]);

                        if (l_RadioRateRetVal < RadioRate.RADIO_250KBPS ||
                            l_RadioRateRetVal > RadioRate.RADIO_1000KBPS)
                        {
                            bRetVal = true;
                        }
                    }
                    catch (Exception exc_)
                    {
                        exc = exc_;

                        bRetVal = true;

                        FrmMessageWindow.WriteLine(exc.Message,
                                                   String.Format("Exception - GetDongleRadioRate()"),
                                                   FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }
            else
            {
                bRetVal = true;
            }

            if (bRetVal)
            {
                l_RadioRateRetVal = RadioRate.RADIO_250KBPS;
            }

            m_RadioRate = l_RadioRateRetVal;

            return bRetVal;
        }

        /// <summary>
        /// Uses the handshake, which must yield exactly four reply lines. The first line must be
        /// one of four accepted identifier strings, the second is taken as the firmware version and
        /// the third as the build date; the fourth is not read. On any error both strings become
        /// "-", which never reaches the Version parse because that happens only when no read
        /// failed.
        /// </summary>
        Boolean GetDongleVersion()
        {
            Boolean bReceiveSuccess = false;
            String sBuildDate = null;
            String sVersion = null;
            Boolean bRetVal = false;
            Exception exc = null;

            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            sBuildDate = String.Empty;
            sVersion = sBuildDate;

            // 4 here, matching the four-line reply checked below.
            m_RPSerialPort.ReadySerialPort(4);
            m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetHandshakeMsg());

            bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

            if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
            {
                if (m_RPSerialPort.MessagePool.Count == 4)
                {
                    try
                    {
                        // Any other identifier fails the read, and the whole form then goes to
                        // FAULT.
                        if ((m_RPSerialPort.MessagePool[0].ToString() == String.Format("ZIC2410_USB_DONGLE")) ||
                            (m_RPSerialPort.MessagePool[0].ToString() == String.Format("SS200_USB_DONGLE")) ||
                            (m_RPSerialPort.MessagePool[0].ToString() == String.Format("RF200_USB_DONGLE")) ||
                            (m_RPSerialPort.MessagePool[0].ToString() == String.Format("SN220_USB_DONGLE")))
                        {
                            sBuildDate = (String)m_RPSerialPort.MessagePool[2];
                            // Index 1 holds the version and index 2 the build date.
                            sVersion = (String)m_RPSerialPort.MessagePool[1];
                        }
                        else
                        {
                            bRetVal = true;
                        }
                    }
                    catch (Exception exc_)
                    {
                        exc = exc_;

                        bRetVal = true;

                        FrmMessageWindow.WriteLine(exc.Message,
                                                   String.Format("Exception - GetDongleVersion()"),
                                                   FrmMessageWindow.messageType.EXCEPTION);
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }
            else
            {
                bRetVal = true;
            }

            if (bRetVal)
            {
                sBuildDate = String.Format("-");
                sVersion = String.Format("-");
            }

            m_sFirmwareVersion = sVersion;
            m_sFirmwareBuildDate = sBuildDate;

            return bRetVal;
        }

        /// <summary>
        /// Thread-pool entry queued by OnLoad. The five reads run in sequence on the one port, each
        /// waiting for its own reply before the next command is written, and every read runs even
        /// if an earlier one failed. One failure sends the whole form to FAULT, and the read values
        /// are then not shown.
        /// </summary>
        private void Worker_GetDongleConfiguration(Object l_Sender)
        {
            Boolean bGetDongleVersionInfo_Error = false;
            Boolean bGetMacAddress_Error = false;
            Boolean bGetNodeName_Error = false;
            Boolean bGetNetworkID_Error = false;
            Boolean bGetRadioRate_Error = false;

            bGetDongleVersionInfo_Error = false;
            bGetMacAddress_Error = bGetDongleVersionInfo_Error;
            bGetNodeName_Error = bGetMacAddress_Error;
            bGetNetworkID_Error = bGetNodeName_Error;
            bGetRadioRate_Error = bGetNetworkID_Error;

            bGetDongleVersionInfo_Error = GetDongleVersion();
            bGetMacAddress_Error = GetDongleMacAddress();
            bGetNodeName_Error = GetDongleNodeName();
            bGetNetworkID_Error = GetDongleNetworkID();
            bGetRadioRate_Error = GetDongleRadioRate();

            if (bGetDongleVersionInfo_Error ||
                bGetMacAddress_Error ||
                bGetNodeName_Error ||
                bGetNetworkID_Error ||
                bGetRadioRate_Error)
            {
                // true makes UpdateFrmDongleSettingsInfo skip the version check and apply FAULT.
                UpdateFrmDongleSettingsInfo(true);
            }
            else
            {
                UpdateFrmDongleSettingsInfo(false);
            }
        }


        /// <summary>
        /// Sends the New address as '-'-separated decimal text, then immediately requests the
        /// address again and returns true only when the readback parses and equals
        /// m_DongleMacAddrNew; true here means success, unlike the Get methods. The using block
        /// disposes the buffer on every path, including the return inside it.
        /// </summary>
        Boolean SetDongleMacAddress()
        {
            Boolean bReceiveSuccess = false;
            Boolean bSetSuccess = false;
            ExtdMacAddress l_MacAddressBuffer = null;
            Boolean bRetVal = false;
            String sMacAddress = null;
            Exception exc = null;

            using (l_MacAddressBuffer = new ExtdMacAddress())
            {
                sMacAddress = String.Empty;
                bSetSuccess = false;
                bRetVal = bSetSuccess;

                try
                {
                    sMacAddress = m_DongleMacAddrNew.GetDecString('-');

                    // Only one wait follows both writes, so the reply examined is the one gathered
                    // after the second ReadySerialPort call.
                    m_RPSerialPort.ReadySerialPort(1);
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetUSBDongleMacAddressMsg(sMacAddress));
                    m_RPSerialPort.ReadySerialPort(1);
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleMacAddressMsg());

                    bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

                    if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
                    {
                        if (m_RPSerialPort.MessagePool.Count == 1)
                        {
                            // A readback that fails to parse leaves bSetSuccess false, and the
                            // method reports failure.
                            bSetSuccess = l_MacAddressBuffer.ParseHexString((String)m_RPSerialPort.MessagePool[0], '-');

                            if (bSetSuccess && l_MacAddressBuffer.Equals(m_DongleMacAddrNew))
                            {
                                bRetVal = true;
                            }
                        }
                    }
                }
                catch (Exception exc_)
                {
                    exc = exc_;

                    FrmMessageWindow.WriteLine(exc.Message,
                                               String.Format("Exception - SetDongleMacAddress()"),
                                               FrmMessageWindow.messageType.EXCEPTION);
                }

                return bRetVal;
            }
        }

        /// <summary>
        /// Writes the New name, reads it back and returns true only on an exact string match; any
        /// exception is logged and counts as failure.
        /// </summary>
        Boolean SetDongleNodeName()
        {
            String sNodeName = null;
            Boolean bReceiveSuccess = false;
            Boolean bRetVal = false;
            Exception exc = null;

            sNodeName = String.Empty;
            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            try
            {
                m_RPSerialPort.ReadySerialPort(1);
                m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetUSBDongleNodeName(m_sNodeNameNew));
                m_RPSerialPort.ReadySerialPort(1);
                m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleNodeNameMsg());

                bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

                if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
                {
                    if (m_RPSerialPort.MessagePool.Count == 1)
                    {
                        sNodeName = (String)m_RPSerialPort.MessagePool[0];

                        if (sNodeName == m_sNodeNameNew)
                        {
                            bRetVal = true;
                        }
                    }
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("Exception - SetDongleNodeName()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return bRetVal;
        }

        /// <summary>
        /// Same set-then-read-back scheme as the MAC, with the ID sent and parsed back as decimal
        /// text.
        /// </summary>
        Boolean SetDongleNetworkID()
        {
            Boolean bReceiveSuccess = false;
            Boolean bSetSuccess = false;
            NetworkID l_NetworkIDBuffer = null;
            Boolean bRetVal = false;
            String sNetworkID = null;
            Exception exc = null;

            using (l_NetworkIDBuffer = new NetworkID())
            {
                sNetworkID = String.Empty;
                bSetSuccess = false;
                bRetVal = bSetSuccess;

                try
                {
                    sNetworkID = m_DongleNetworkIDNew.GetDecString();

                    m_RPSerialPort.ReadySerialPort(1);
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetUSBDongleNetworkIDMsg(sNetworkID));
                    m_RPSerialPort.ReadySerialPort(1);
                    m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleNetworkIDMsg());

                    bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

                    if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
                    {
                        if (m_RPSerialPort.MessagePool.Count == 1)
                        {
                            bSetSuccess = l_NetworkIDBuffer.ParseDecString((String)m_RPSerialPort.MessagePool[0]);

                            if (bSetSuccess && l_NetworkIDBuffer.Equals(m_DongleNetworkIDNew))
                            {
                                bRetVal = true;
                            }
                        }
                    }
                }
                catch (Exception exc_)
                {
                    exc = exc_;

                    FrmMessageWindow.WriteLine(exc.Message,
                                               String.Format("Exception - SetDongleNetworkID()"),
                                               FrmMessageWindow.messageType.EXCEPTION);
                }

                return bRetVal;
            }
        }

        /// <summary>
        /// Sends the New rate as its byte value (0, 1 or 2) and returns true only when the readback
        /// converts to the same rate.
        /// </summary>
        Boolean SetDongleRadioRate()
        {
            Boolean bReceiveSuccess = false;
            String sRetVal = null;
            Boolean bRetVal = false;
            RadioRate l_RadioRateBuffer = RadioRate.UNKNOWN;
            Exception exc = null;

            l_RadioRateBuffer = RadioRate.UNKNOWN;
            sRetVal = String.Empty;
            bReceiveSuccess = false;
            bRetVal = bReceiveSuccess;

            try
            {
                m_RPSerialPort.ReadySerialPort(1);
                m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetUSBDongleRadioRateMsg((byte)m_RadioRateNew));
                m_RPSerialPort.ReadySerialPort(1);
                m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildGetUSBDongleRadioRateMsg());

                bReceiveSuccess = m_RPSerialPort.SerialPortAutoResetEvent.WaitOne(1000, false);

                if (bReceiveSuccess && m_RPSerialPort.MessagePool.Count > 0)
                {
                    if (m_RPSerialPort.MessagePool.Count == 1)
                    {
                        sRetVal = (String)m_RPSerialPort.MessagePool[0];

                        // A non-numeric reply throws here; the exception is caught and the result
                        // stays false.
                        l_RadioRateBuffer = (RadioRate)System.Convert.ToUInt16(sRetVal);

                        if (l_RadioRateBuffer == m_RadioRateNew)
                        {
                            bRetVal = true;
                        }
                    }
                }
            }
            catch (Exception exc_)
            {
                exc = exc_;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("Exception - SetDongleRadioRate()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return bRetVal;
        }

        /// <summary>
        /// Sends the key with no readback, so true means only that the write did not throw.
        /// </summary>
        Boolean SetNetworkKey()
        {
            Boolean bRetVal = false;
            Exception exc = null;

            bRetVal = false;

            try
            {
                m_RPSerialPort.ReadySerialPort(1);
                m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildSetUSBDongleNetworkKey(m_sNetworkKeyNew));

                bRetVal = true;
            }
            catch (Exception exc_)
            {
                exc = exc_;

                FrmMessageWindow.WriteLine(exc.Message,
                                           String.Format("Exception - SetNetworkKey()"),
                                           FrmMessageWindow.messageType.EXCEPTION);
            }

            return bRetVal;
        }

        /// <summary>
        /// Runs on the thread pool after Accept and sends only the settings whose New value differs
        /// from the read one, in this order: node name, MAC address, network ID, radio rate,
        /// network key. Failed fields are collected into one message. A successful MAC, network ID
        /// or key change sets bRebootPending, and a single reboot command follows the result
        /// message. DialogResult becomes OK whether or not anything failed.
        /// </summary>
        private void Worker_SetDongleConfiguration(Object l_Sender)
        {
            const Boolean bFalse = false;
            String sErrMsg = null;
            Boolean bReceiveSuccess = true;
            Boolean bRebootPending = false;

            bReceiveSuccess = false;
            bRebootPending = bReceiveSuccess;

            sErrMsg = String.Empty;

            // The Set methods return true on success, hence the comparison with false.
            if (m_sNodeName != m_sNodeNameNew)
            {
                if (SetDongleNodeName() == bFalse)
                {
                    sErrMsg = sErrMsg + String.Format("Node Name\n");
                }
            }

            if (!m_DongleMacAddr.Equals(m_DongleMacAddrNew))
            {
                if (SetDongleMacAddress())
                {
                    bRebootPending = true;
                }
                else
                {
                    sErrMsg = sErrMsg + String.Format("Mac Address\n");
                }
            }

            if (!m_DongleNetworkID.Equals(m_DongleNetworkIDNew))
            {
                if (SetDongleNetworkID())
                {
                    bRebootPending = true;
                }
                else
                {
                    sErrMsg = sErrMsg + String.Format("Network ID\n");
                }
            }

            if (m_RadioRate != m_RadioRateNew)
            {
                if (SetDongleRadioRate() == bFalse)
                {
                    sErrMsg = sErrMsg + String.Format("Radio Rate\n");
                }
            }
            
            if (m_sNetworkKey != m_sNetworkKeyNew)
            {
                if (SetNetworkKey())
                {
                    bRebootPending = true;
                }
                else
                {
                    sErrMsg = sErrMsg + String.Format("Network Key\n");
                }
            }

            // An empty message means every attempted setting succeeded. MessageBox.Show blocks
            // this worker until dismissed, so the reboot below waits for the user.
            if (sErrMsg == String.Empty)
            {
                MessageBox.Show(String.Format("Dongle configuration updated!"),
                                String.Format("Dongle Updated"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(String.Format("Failed to update parameters:\n{0}", sErrMsg),
                                String.Format("Dongle Update Failed"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            // A node name or radio rate change on its own does not lead to a reboot.
            if (bRebootPending == true)
            {
                m_RPSerialPort.ReadySerialPort(1);
                m_RPSerialPort.DonglePort.WriteLine(DongleMsgBuilder.BuildUSBDongleRebootMsg());
            }

            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: creates every control, wires the click, key, enter and text handlers,
        /// and fixes the form at one size with no control box, so there is no title-bar close
        /// button and Accept or Cancel end the dialog. The byte boxes start disabled until
        /// CrossThread_UpdateFormControlEnableStatus runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_1000KbpsRadioButton = new System.Windows.Forms.RadioButton();
            this.m_250KbpsRadioButton = new System.Windows.Forms.RadioButton();
            this.m_500KbpsRadioButton = new System.Windows.Forms.RadioButton();
            this.m_AcceptButton = new System.Windows.Forms.Button();
            this.m_BuildDateInfoLabel = new System.Windows.Forms.Label();
            this.m_BuildDateLabel = new System.Windows.Forms.Label();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_DongleInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.m_MacAddressByteOneTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteTwoTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteThreeTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteFourTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteFiveTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteSixTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteSevenTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressByteEightTextBox = new System.Windows.Forms.TextBox();
            this.m_MacAddressLabel = new System.Windows.Forms.Label();
            this.m_NetworkIDHighByteTextBox = new System.Windows.Forms.TextBox();
            this.m_NetworkIDLabel = new System.Windows.Forms.Label();
            this.m_NetworkIDLowByteTextBox = new System.Windows.Forms.TextBox();
            this.m_NetworkKeyLabel = new System.Windows.Forms.Label();
            this.m_NetworkKeyTextBox = new System.Windows.Forms.TextBox();
            this.m_NodeNameLabel = new System.Windows.Forms.Label();
            this.m_NodeNameTextBox = new System.Windows.Forms.TextBox();
            this.m_RadioRateLabel = new System.Windows.Forms.Label();
            this.m_VersionInfoLabel = new System.Windows.Forms.Label();
            this.m_VersionLabel = new System.Windows.Forms.Label();
            this.m_DongleInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_1000KbpsRadioButton
            // 
            this.m_1000KbpsRadioButton.AutoSize = true;
            this.m_1000KbpsRadioButton.Location = new System.Drawing.Point(93, 161);
            this.m_1000KbpsRadioButton.Name = "m_1000KbpsRadioButton";
            this.m_1000KbpsRadioButton.Size = new System.Drawing.Size(60, 17);
            this.m_1000KbpsRadioButton.TabIndex = 19;
            this.m_1000KbpsRadioButton.TabStop = true;
            this.m_1000KbpsRadioButton.Text = "1 Mbps";
            this.m_1000KbpsRadioButton.UseVisualStyleBackColor = true;
            this.m_1000KbpsRadioButton.Click += new System.EventHandler(this.Click_1000KbpsRadioButton);
            // 
            // m_250KbpsRadioButton
            // 
            this.m_250KbpsRadioButton.AutoSize = true;
            this.m_250KbpsRadioButton.Location = new System.Drawing.Point(234, 161);
            this.m_250KbpsRadioButton.Name = "m_250KbpsRadioButton";
            this.m_250KbpsRadioButton.Size = new System.Drawing.Size(70, 17);
            this.m_250KbpsRadioButton.TabIndex = 21;
            this.m_250KbpsRadioButton.TabStop = true;
            this.m_250KbpsRadioButton.Text = "250 Kbps";
            this.m_250KbpsRadioButton.UseVisualStyleBackColor = true;
            this.m_250KbpsRadioButton.Click += new System.EventHandler(this.Click_250KbpsRadioButton);
            // 
            // m_500KbpsRadioButton
            // 
            this.m_500KbpsRadioButton.AutoSize = true;
            this.m_500KbpsRadioButton.Location = new System.Drawing.Point(158, 161);
            this.m_500KbpsRadioButton.Name = "m_500KbpsRadioButton";
            this.m_500KbpsRadioButton.Size = new System.Drawing.Size(70, 17);
            this.m_500KbpsRadioButton.TabIndex = 20;
            this.m_500KbpsRadioButton.TabStop = true;
            this.m_500KbpsRadioButton.Text = "500 Kbps";
            this.m_500KbpsRadioButton.UseVisualStyleBackColor = true;
            this.m_500KbpsRadioButton.Click += new System.EventHandler(this.Click_500KbpsRadioButton);
            // 
            // m_AcceptButton
            // 
            this.m_AcceptButton.Location = new System.Drawing.Point(12, 247);
            this.m_AcceptButton.Name = "m_AcceptButton";
            this.m_AcceptButton.Size = new System.Drawing.Size(75, 23);
            this.m_AcceptButton.TabIndex = 24;
            this.m_AcceptButton.Text = "Accept";
            this.m_AcceptButton.UseVisualStyleBackColor = true;
            this.m_AcceptButton.Click += new System.EventHandler(this.Click_AcceptButton);
            // 
            // m_BuildDateInfoLabel
            // 
            this.m_BuildDateInfoLabel.AutoSize = true;
            this.m_BuildDateInfoLabel.Location = new System.Drawing.Point(90, 23);
            this.m_BuildDateInfoLabel.Name = "m_BuildDateInfoLabel";
            this.m_BuildDateInfoLabel.Size = new System.Drawing.Size(0, 13);
            this.m_BuildDateInfoLabel.TabIndex = 1;
            // 
            // m_BuildDateLabel
            // 
            this.m_BuildDateLabel.AutoSize = true;
            this.m_BuildDateLabel.Location = new System.Drawing.Point(27, 23);
            this.m_BuildDateLabel.Name = "m_BuildDateLabel";
            this.m_BuildDateLabel.Size = new System.Drawing.Size(59, 13);
            this.m_BuildDateLabel.TabIndex = 0;
            this.m_BuildDateLabel.Text = "Build Date:";
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Location = new System.Drawing.Point(93, 247);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 25;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.Click_CancelButton);
            // 
            // m_DongleInfoGroupBox
            // 
            this.m_DongleInfoGroupBox.Controls.Add(this.m_1000KbpsRadioButton);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_250KbpsRadioButton);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_500KbpsRadioButton);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_BuildDateInfoLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_BuildDateLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteOneTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteTwoTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteThreeTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteFourTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteFiveTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteSixTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteSevenTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressByteEightTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_MacAddressLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NetworkIDHighByteTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NetworkIDLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NetworkIDLowByteTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NetworkKeyLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NetworkKeyTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NodeNameLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_NodeNameTextBox);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_RadioRateLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_VersionInfoLabel);
            this.m_DongleInfoGroupBox.Controls.Add(this.m_VersionLabel);
            this.m_DongleInfoGroupBox.Location = new System.Drawing.Point(12, 12);
            this.m_DongleInfoGroupBox.Name = "m_DongleInfoGroupBox";
            this.m_DongleInfoGroupBox.Size = new System.Drawing.Size(330, 229);
            this.m_DongleInfoGroupBox.TabIndex = 0;
            this.m_DongleInfoGroupBox.TabStop = false;
            this.m_DongleInfoGroupBox.Text = "Settings";
            // 
            // m_MacAddressByteOneTextBox
            // 
            this.m_MacAddressByteOneTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteOneTextBox.Enabled = false;
            this.m_MacAddressByteOneTextBox.Location = new System.Drawing.Point(93, 54);
            this.m_MacAddressByteOneTextBox.Name = "m_MacAddressByteOneTextBox";
            this.m_MacAddressByteOneTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteOneTextBox.TabIndex = 5;
            this.m_MacAddressByteOneTextBox.TextChanged += new System.EventHandler(this.TextChanged_MacAddressByteOneTextBox);
            this.m_MacAddressByteOneTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteOneTextBox);
            // 
            // m_MacAddressByteTwoTextBox
            // 
            this.m_MacAddressByteTwoTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteTwoTextBox.Enabled = false;
            this.m_MacAddressByteTwoTextBox.Location = new System.Drawing.Point(121, 54);
            this.m_MacAddressByteTwoTextBox.Name = "m_MacAddressByteTwoTextBox";
            this.m_MacAddressByteTwoTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteTwoTextBox.TabIndex = 6;
            this.m_MacAddressByteTwoTextBox.TextChanged += new System.EventHandler(this.TextChanged_MacAddressByteTwoTextBox);
            this.m_MacAddressByteTwoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteTwoTextBox);
            // 
            // m_MacAddressByteThreeTextBox
            // 
            this.m_MacAddressByteThreeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteThreeTextBox.Enabled = false;
            this.m_MacAddressByteThreeTextBox.Location = new System.Drawing.Point(149, 54);
            this.m_MacAddressByteThreeTextBox.Name = "m_MacAddressByteThreeTextBox";
            this.m_MacAddressByteThreeTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteThreeTextBox.TabIndex = 7;
            this.m_MacAddressByteThreeTextBox.TextChanged += new System.EventHandler(this.TextChanged_MacAddressByteThreeTextBox);
            this.m_MacAddressByteThreeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteThreeTextBox);
            // 
            // m_MacAddressByteFourTextBox
            // 
            this.m_MacAddressByteFourTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteFourTextBox.Enabled = false;
            this.m_MacAddressByteFourTextBox.Location = new System.Drawing.Point(177, 54);
            this.m_MacAddressByteFourTextBox.Name = "m_MacAddressByteFourTextBox";
            this.m_MacAddressByteFourTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteFourTextBox.TabIndex = 8;
            this.m_MacAddressByteFourTextBox.TextChanged += new System.EventHandler(this.TextChanged_MacAddressByteFourTextBox);
            this.m_MacAddressByteFourTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteFourTextBox);
            // 
            // m_MacAddressByteFiveTextBox
            // 
            this.m_MacAddressByteFiveTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteFiveTextBox.Enabled = false;
            this.m_MacAddressByteFiveTextBox.Location = new System.Drawing.Point(205, 54);
            this.m_MacAddressByteFiveTextBox.Name = "m_MacAddressByteFiveTextBox";
            this.m_MacAddressByteFiveTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteFiveTextBox.TabIndex = 9;
            this.m_MacAddressByteFiveTextBox.TextChanged += new System.EventHandler(this.TestChanged_MacAddressByteFiveTextBox);
            this.m_MacAddressByteFiveTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteFiveTextBox);
            // 
            // m_MacAddressByteSixTextBox
            // 
            this.m_MacAddressByteSixTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteSixTextBox.Enabled = false;
            this.m_MacAddressByteSixTextBox.Location = new System.Drawing.Point(233, 54);
            this.m_MacAddressByteSixTextBox.Name = "m_MacAddressByteSixTextBox";
            this.m_MacAddressByteSixTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteSixTextBox.TabIndex = 10;
            this.m_MacAddressByteSixTextBox.TextChanged += new System.EventHandler(this.TextChanged_MacAddressByteSixTextBox);
            this.m_MacAddressByteSixTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteSixTextBox);
            // 
            // m_MacAddressByteSevenTextBox
            // 
            this.m_MacAddressByteSevenTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteSevenTextBox.Enabled = false;
            this.m_MacAddressByteSevenTextBox.Location = new System.Drawing.Point(261, 54);
            this.m_MacAddressByteSevenTextBox.Name = "m_MacAddressByteSevenTextBox";
            this.m_MacAddressByteSevenTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteSevenTextBox.TabIndex = 11;
            this.m_MacAddressByteSevenTextBox.TextChanged += new System.EventHandler(this.TextChanged_MacAddressByteSevenTextBox);
            this.m_MacAddressByteSevenTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteSevenTextBox);
            // 
            // m_MacAddressByteEightTextBox
            // 
            this.m_MacAddressByteEightTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_MacAddressByteEightTextBox.Enabled = false;
            this.m_MacAddressByteEightTextBox.Location = new System.Drawing.Point(289, 54);
            this.m_MacAddressByteEightTextBox.Name = "m_MacAddressByteEightTextBox";
            this.m_MacAddressByteEightTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_MacAddressByteEightTextBox.TabIndex = 12;
            this.m_MacAddressByteEightTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MacAddressByteEightTextBox);
            // 
            // m_MacAddressLabel
            // 
            this.m_MacAddressLabel.AutoSize = true;
            this.m_MacAddressLabel.Location = new System.Drawing.Point(14, 58);
            this.m_MacAddressLabel.Name = "m_MacAddressLabel";
            this.m_MacAddressLabel.Size = new System.Drawing.Size(72, 13);
            this.m_MacAddressLabel.TabIndex = 4;
            this.m_MacAddressLabel.Text = "Mac Address:";
            // 
            // m_NetworkIDHighByteTextBox
            // 
            this.m_NetworkIDHighByteTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_NetworkIDHighByteTextBox.Enabled = false;
            this.m_NetworkIDHighByteTextBox.Location = new System.Drawing.Point(93, 124);
            this.m_NetworkIDHighByteTextBox.Name = "m_NetworkIDHighByteTextBox";
            this.m_NetworkIDHighByteTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_NetworkIDHighByteTextBox.TabIndex = 16;
            this.m_NetworkIDHighByteTextBox.TextChanged += new System.EventHandler(this.TextChanged_NetworkIDHighByteTextBox);
            this.m_NetworkIDHighByteTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_NetworkIDHighByteTextBox);
            // 
            // m_NetworkIDLabel
            // 
            this.m_NetworkIDLabel.AutoSize = true;
            this.m_NetworkIDLabel.Location = new System.Drawing.Point(22, 128);
            this.m_NetworkIDLabel.Name = "m_NetworkIDLabel";
            this.m_NetworkIDLabel.Size = new System.Drawing.Size(64, 13);
            this.m_NetworkIDLabel.TabIndex = 15;
            this.m_NetworkIDLabel.Text = "Network ID:";
            // 
            // m_NetworkIDLowByteTextBox
            // 
            this.m_NetworkIDLowByteTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_NetworkIDLowByteTextBox.Enabled = false;
            this.m_NetworkIDLowByteTextBox.Location = new System.Drawing.Point(120, 124);
            this.m_NetworkIDLowByteTextBox.Name = "m_NetworkIDLowByteTextBox";
            this.m_NetworkIDLowByteTextBox.Size = new System.Drawing.Size(23, 20);
            this.m_NetworkIDLowByteTextBox.TabIndex = 17;
            this.m_NetworkIDLowByteTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_NetworkIDLowByteTextBox);
            // 
            // m_NetworkKeyLabel
            // 
            this.m_NetworkKeyLabel.AutoSize = true;
            this.m_NetworkKeyLabel.Location = new System.Drawing.Point(14, 198);
            this.m_NetworkKeyLabel.Name = "m_NetworkKeyLabel";
            this.m_NetworkKeyLabel.Size = new System.Drawing.Size(71, 13);
            this.m_NetworkKeyLabel.TabIndex = 22;
            this.m_NetworkKeyLabel.Text = "Network Key:";
            // 
            // m_NetworkKeyTextBox
            // 
            this.m_NetworkKeyTextBox.Location = new System.Drawing.Point(93, 194);
            this.m_NetworkKeyTextBox.MaxLength = 32;
            this.m_NetworkKeyTextBox.Name = "m_NetworkKeyTextBox";
            this.m_NetworkKeyTextBox.PasswordChar = '*';
            this.m_NetworkKeyTextBox.Size = new System.Drawing.Size(219, 20);
            this.m_NetworkKeyTextBox.TabIndex = 23;
            this.m_NetworkKeyTextBox.UseSystemPasswordChar = true;
            this.m_NetworkKeyTextBox.Enter += new System.EventHandler(this.Enter_NetworkKeyTextBox);
            // 
            // m_NodeNameLabel
            // 
            this.m_NodeNameLabel.AutoSize = true;
            this.m_NodeNameLabel.Location = new System.Drawing.Point(19, 93);
            this.m_NodeNameLabel.Name = "m_NodeNameLabel";
            this.m_NodeNameLabel.Size = new System.Drawing.Size(67, 13);
            this.m_NodeNameLabel.TabIndex = 13;
            this.m_NodeNameLabel.Text = "Node Name:";
            // 
            // m_NodeNameTextBox
            // 
            this.m_NodeNameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_NodeNameTextBox.Location = new System.Drawing.Point(93, 89);
            this.m_NodeNameTextBox.Name = "m_NodeNameTextBox";
            this.m_NodeNameTextBox.Size = new System.Drawing.Size(219, 20);
            this.m_NodeNameTextBox.TabIndex = 14;
            this.m_NodeNameTextBox.TextChanged += new System.EventHandler(this.TextChanged_NodeNameTextBox);
            // 
            // m_RadioRateLabel
            // 
            this.m_RadioRateLabel.AutoSize = true;
            this.m_RadioRateLabel.Location = new System.Drawing.Point(22, 163);
            this.m_RadioRateLabel.Name = "m_RadioRateLabel";
            this.m_RadioRateLabel.Size = new System.Drawing.Size(64, 13);
            this.m_RadioRateLabel.TabIndex = 18;
            this.m_RadioRateLabel.Text = "Radio Rate:";
            // 
            // m_VersionInfoLabel
            // 
            this.m_VersionInfoLabel.AutoSize = true;
            this.m_VersionInfoLabel.Location = new System.Drawing.Point(247, 23);
            this.m_VersionInfoLabel.Name = "m_VersionInfoLabel";
            this.m_VersionInfoLabel.Size = new System.Drawing.Size(0, 13);
            this.m_VersionInfoLabel.TabIndex = 3;
            // 
            // m_VersionLabel
            // 
            this.m_VersionLabel.AutoSize = true;
            this.m_VersionLabel.Location = new System.Drawing.Point(202, 23);
            this.m_VersionLabel.Name = "m_VersionLabel";
            this.m_VersionLabel.Size = new System.Drawing.Size(45, 13);
            this.m_VersionLabel.TabIndex = 2;
            this.m_VersionLabel.Text = "Version:";
            // 
            // FrmDongleSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 282);
            this.ControlBox = false;
            this.Controls.Add(this.m_DongleInfoGroupBox);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_AcceptButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 310);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 310);
            this.Name = "FrmDongleSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Configuration Settings";
            this.m_DongleInfoGroupBox.ResumeLayout(false);
            this.m_DongleInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
