/*
 * A modal dialog where the user enters an eight-part hex address, a channel and a log type, picks
 * a .log target file, and then asks for log data to be downloaded or cleared, or for a running
 * download to be cancelled. The form does no transfer itself. Download, Clear and Cancel check the
 * input, store the choices in fields that the public properties read back, lock the controls, and
 * raise DemandDownloadLogData, DemandClearLogData or DemandCancelDownloadLogData for a subscriber.
 * That subscriber, possibly on another thread, reports back through the CrossThread_ methods.
 * These marshal onto the UI thread to set which controls are enabled, the status text and the
 * progress bar. While the Close button is disabled, the form refuses every attempt to close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace RenviLio
{
    public partial class FrmDownloadLogData : System.Windows.Forms.Form
    {
        #region event handler definitions
        //Event Handler Declaration
        public delegate void DemandCancelDownloadLogDataEventHandler(
            object l_Sender,
            EventArgs l_EventArgs);

        /// <summary>
        /// Signature shared by all three request events; the sender handed to subscribers is always
        /// the form itself, never the button that was clicked.
        /// </summary>
        public delegate void DemandClearLogDataEventHandler(
            object l_Sender,
            EventArgs l_EventArgs);

        public delegate void DemandDownloadLogDataEventHandler(
            object l_Sender,
            EventArgs l_EventArgs);

        /// <summary>
        /// Raised from the Cancel button's click, after that button has disabled itself, so one
        /// click sends exactly one cancel request.
        /// </summary>
        public event DemandCancelDownloadLogDataEventHandler DemandCancelDownloadLogData;

        /// <summary>
        /// Raised only after all eight address boxes pass the range check and the user answers Yes
        /// to the warning; by then every control, Close included, is disabled.
        /// </summary>
        public event DemandClearLogDataEventHandler DemandClearLogData;

        /// <summary>
        /// Raised only after the address check passes; by then the log index, log name, both output
        /// flags and FullMacAddress are stored, and only Cancel is left enabled.
        /// </summary>
        public event DemandDownloadLogDataEventHandler DemandDownloadLogData;

        private void OnDemandCancelDownloadLogData(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Copying the delegate into a local first means a handler removed on another thread
            // between the null test and the call cannot leave a null delegate to invoke.
            DemandCancelDownloadLogDataEventHandler l_Handler = this.DemandCancelDownloadLogData;
            // With no subscriber the request is dropped silently, and the Cancel button stays
            // disabled as the click left it.
            if (l_Handler != null)
            {
                // The form, not l_Sender, is passed on, so handlers receive FrmDownloadLogData
                // even though a button raised the click.
                l_Handler(this, l_EventArgs);
            }
            return;
        }

        private void OnDemandClearLogData(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            DemandClearLogDataEventHandler l_Handler = this.DemandClearLogData;
            // With no subscriber nothing is cleared, and because the Clear click has already
            // disabled every control, Close included, the form stays locked.
            if (l_Handler != null)
            {
                l_Handler(this, l_EventArgs);
            }
            return;
        }

        private void OnDemandDownloadLogData(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            DemandDownloadLogDataEventHandler l_Handler = this.DemandDownloadLogData;
            // With no subscriber no download starts, and the form stays in the state the Download
            // click set, with only Cancel enabled.
            if (l_Handler != null)
            {
                l_Handler(this, l_EventArgs);
            }
            return;
        }
        #endregion

        #region parameter/class variable definitions
        /// <summary>
        /// Full path accepted by the Save dialog, exposed through FilePath; it is reset to
        /// string.Empty whenever a Save attempt is rejected or cancelled.
        /// </summary>
        private string m_sFilePath;
        /// <summary>
        /// File name cut from m_sFilePath; it is used for the length test and shown in the Log File
        /// label.
        /// </summary>
        private string m_sFileName;
        /// <summary>
        /// Address text built by Download or Clear from boxes six to eight, or string.Empty after a
        /// failed check; null before either has run.
        /// </summary>
        private string m_sUpdateMacAddress;
        /// <summary>
        /// Combo box text captured when Download is clicked; Clear does not touch it.
        /// </summary>
        private string m_sLogTypeName;

        /// <summary>
        /// Combo box index captured by both Download and Clear.
        /// </summary>
        private UInt16 m_iLogTypeSelection;

        /// <summary>
        /// Check box states copied at Download time, so ticking the boxes afterwards does not
        /// change what the properties report.
        /// </summary>
        private bool m_bOutputReadableChecked;
        private bool m_bOutputCSVChecked;

        /// <summary>
        /// Holds a boxed Point supplied through WindowLocation; Load unboxes it, so it must be a
        /// Point, not null, by the time the form loads.
        /// </summary>
        private ValueType m_ParentLocation;
        #endregion

        #region Windows Generated Component Declaration
        private System.Windows.Forms.Button FrmDownloadLogDataButtonSave;
        private System.Windows.Forms.Button FrmDownloadLogDataButtonClose;
        private System.Windows.Forms.Button FrmDownloadLogDataButtonDownload;
        private System.Windows.Forms.Button FrmDownloadLogDataButtonCancel;
        private System.Windows.Forms.Button FrmDownloadLogDataButtonClear;
        private System.Windows.Forms.GroupBox DlgScriptUploadGroupBoxScriptInfo;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelMacAddress;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelChannel;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelLogFileName;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelLogFileNameInfo;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelOutput;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelLogSelect;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelProgress;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelStatus;
        private System.Windows.Forms.Label FrmDownloadLogDataLabelStatusInfo;
        private System.Windows.Forms.NumericUpDown FrmDownloadLogDataNumericUpDownChannelValue;
        private System.Windows.Forms.ComboBox FrmDownloadLogDataComboBoxLogSelect;
        private System.Windows.Forms.SaveFileDialog FrmDownloadLogDataSaveFileDialog;
        private System.Windows.Forms.ProgressBar FrmDownloadLogDataProgressBarProgress;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteOne;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteTwo;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteThree;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteFour;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteFive;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteSix;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteSeven;
        private System.Windows.Forms.TextBox FrmDownloadLogDataTextBoxMacAddressByteEight;
        private System.Windows.Forms.CheckBox FrmDownloadLogDataCheckBoxCSV;
        private System.Windows.Forms.CheckBox FrmDownloadLogDataCheckBoxReadable;

        // Required designer variable.
        private System.ComponentModel.Container components = null;
        #endregion

        #region Parameter/Class Accessors/Modifiers
        /// <summary>
        /// Boxed screen position the form moves to in Load; assign a Point before showing the form.
        /// </summary>
        public ValueType WindowLocation
        {
            get
            {
                return (m_ParentLocation);
            }
            set
            {
                m_ParentLocation = value;
            }
        }
        /// <summary>
        /// Reads or writes the channel spinner directly. The designer limits it to 0 through 15,
        /// and NumericUpDown throws ArgumentOutOfRangeException for a value outside that range.
        /// </summary>
        public decimal ChannelUpDownValue
        {
            get
            {
                return (this.FrmDownloadLogDataNumericUpDownChannelValue.Value);
            }
            set
            {
                this.FrmDownloadLogDataNumericUpDownChannelValue.Value = value;
            }
        }
        /// <summary>
        /// Writes straight into box four, so assigning two characters fires its TextChanged handler
        /// and moves focus to box five. The KeyDown filter and MaxLength limit only what is typed,
        /// not text set here.
        /// </summary>
        public string MacAddressByteFour
        {
            get
            {
                return (this.FrmDownloadLogDataTextBoxMacAddressByteFour.Text);
            }
            set
            {
                this.FrmDownloadLogDataTextBoxMacAddressByteFour.Text = value;
            }
        }
        /// <summary>
        /// Same as MacAddressByteFour, but for box five; two characters assigned here move focus to
        /// box six.
        /// </summary>
        public string MacAddressByteFive
        {
            get
            {
                return (this.FrmDownloadLogDataTextBoxMacAddressByteFive.Text);
            }
            set
            {
                this.FrmDownloadLogDataTextBoxMacAddressByteFive.Text = value;
            }
        }
        /// <summary>
        /// Box six is the first of the three boxes whose text Download and Clear copy into
        /// FullMacAddress.
        /// </summary>
        public string MacAddressByteSix
        {
            get
            {
                return (this.FrmDownloadLogDataTextBoxMacAddressByteSix.Text);
            }
            set
            {
                this.FrmDownloadLogDataTextBoxMacAddressByteSix.Text = value;
            }

        }
        /// <summary>
        /// Two characters assigned here move focus to box eight, the last step of the auto-advance
        /// chain.
        /// </summary>
        public string MacAddressByteSeven
        {
            get
            {
                return (this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Text);
            }
            set
            {
                this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Text = value;
            }
        }
        /// <summary>
        /// Box eight has no TextChanged handler, so filling it leaves focus where it is.
        /// </summary>
        public string MacAddressByteEight
        {
            get
            {
                return (this.FrmDownloadLogDataTextBoxMacAddressByteEight.Text);
            }
            set
            {
                this.FrmDownloadLogDataTextBoxMacAddressByteEight.Text = value;
            }
        }
        /// <summary>
        /// Meaningful only after Download or Clear has run; before that it holds the field default
        /// 0.
        /// </summary>
        public UInt16 SelectedLogIndex
        {
            get
            {
                return (m_iLogTypeSelection);
            }
        }
        /// <summary>
        /// Set only by Download, and only once all eight boxes have parsed; null until then.
        /// </summary>
        public string SelectedLogName
        {
            get
            {
                return (m_sLogTypeName);
            }
        }
        /// <summary>
        /// Read this after Save. The setter stores a path without updating the Log File label or
        /// the enabled state of Download.
        /// </summary>
        public string FilePath
        {
            get
            {
                return (m_sFilePath);
            }
            set
            {
                m_sFilePath = value;
            }
        }
        /// <summary>
        /// Holds the dash-joined text of boxes six, seven and eight, for example 1A-2B-3C. It is
        /// string.Empty when the last Download or Clear failed its check.
        /// </summary>
        public string FullMacAddress
        {
            get
            {
                return (m_sUpdateMacAddress);
            }
            set
            {
                m_sUpdateMacAddress = value;
            }
        }
        /// <summary>
        /// Snapshot of the Readable check box taken at the last Download click; false before any
        /// Download.
        /// </summary>
        public bool OutputReadableChecked
        {
            get
            {
                return (m_bOutputReadableChecked);
            }
        }
        /// <summary>
        /// Snapshot of the CSV check box taken at the last Download click; false before any
        /// Download.
        /// </summary>
        public bool OutputCSVChecked
        {
            get
            {
                return (m_bOutputCSVChecked);
            }
        }
        #endregion

        #region Developer Defined/Intialized Methods/Functions
        //FrmDownloadLogData()
        //
        //  constructor for the FrmDownloadLogData form
        //
        public FrmDownloadLogData()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit Dispose, not on the finalizer
            // path.
            if(disposing)
            {
                if (components!=null)
                {
                    components.Dispose();
                }
            }
            // The base Form releases the window handle and, when disposing, the child controls.
            base.Dispose(disposing);
            return;
        }
        #endregion

        #region cross-threaded methods
        //CrossThread_UpdateDownloadLogDataFormControls(...)
        //
        public delegate void UpdateFrmDownloadLogDataFormControlsDelegate(
            string l_sDownloadLogDataStatusInfo,
            bool l_bDownloadLogDataButtonSave,
            bool l_bDownloadLogDataButtonCancel,
            bool l_bDownloadLogDataButtonDownload,
            bool l_bDownloadLogDataButtonClear,
            bool l_bDownloadLogDataButtonClose,
            bool l_bDownloadLogDataTextBoxesMacAddress,
            bool l_bDownloadLogDataNumericUpDownChannel,
            bool l_bDownloadLogDataComboBoxLogSelect,
            bool l_bDownloadLogDataCheckBoxes);

        /// <summary>
        /// Sets the enabled state of the Save, Cancel, Download, Clear and Close buttons, the
        /// channel spinner, the log combo box and both output check boxes, which share one flag,
        /// and writes the status label. Called off the UI thread, it re-runs itself there through
        /// Invoke, so callers on any thread can use it.
        /// </summary>
        public void CrossThread_UpdateDownloadLogDataFormControls(
            string l_sDownloadLogDataStatusInfo,
            bool l_bDownloadLogDataButtonSave,
            bool l_bDownloadLogDataButtonCancel,
            bool l_bDownloadLogDataButtonDownload,
            bool l_bDownloadLogDataButtonClear,
            bool l_bDownloadLogDataButtonClose,
            bool l_bDownloadLogDataTextBoxesMacAddress,
            bool l_bDownloadLogDataNumericUpDownChannel,
            bool l_bDownloadLogDataComboBoxLogSelect,
            bool l_bDownloadLogDataCheckBoxes)
        {
            object[] l_ObjectParameters = null;
            // InvokeRequired is true when the caller is not on the thread that created the form's
            // handle, and Windows Forms controls may only be changed from that thread.
            if (this.InvokeRequired == true)
            {
                // The delegate points back at this same method, so the second run, now on the UI
                // thread, takes the else branch.
                UpdateFrmDownloadLogDataFormControlsDelegate l_DelegateUpdateFrmDownloadLogDataFormControls =
                    new UpdateFrmDownloadLogDataFormControlsDelegate(this.CrossThread_UpdateDownloadLogDataFormControls);
                // The order must match the parameter list exactly. Invoke binds by position, so
                // swapping two bools would silently flip two controls.
                l_ObjectParameters = new object[] { 
                    l_sDownloadLogDataStatusInfo,
                    l_bDownloadLogDataButtonSave,
                    l_bDownloadLogDataButtonCancel,
                    l_bDownloadLogDataButtonDownload,
                    l_bDownloadLogDataButtonClear,
                    l_bDownloadLogDataButtonClose,
                    l_bDownloadLogDataTextBoxesMacAddress,
                    l_bDownloadLogDataNumericUpDownChannel,
                    l_bDownloadLogDataComboBoxLogSelect,
                    l_bDownloadLogDataCheckBoxes};
                // Invoke is synchronous: the calling thread waits until the UI thread has applied
                // the update, so the change is visible when this call returns.
                this.Invoke(l_DelegateUpdateFrmDownloadLogDataFormControls, l_ObjectParameters);
            }
            else
            {
                FrmDownloadLogDataButtonSave.Enabled = l_bDownloadLogDataButtonSave;
                FrmDownloadLogDataButtonCancel.Enabled = l_bDownloadLogDataButtonCancel;
                FrmDownloadLogDataButtonDownload.Enabled = l_bDownloadLogDataButtonDownload;
                FrmDownloadLogDataButtonClear.Enabled = l_bDownloadLogDataButtonClear;
                // Passing false for Close also makes FormClosing cancel every close, so this flag
                // decides whether the form can be dismissed.
                FrmDownloadLogDataButtonClose.Enabled = l_bDownloadLogDataButtonClose;
                FrmDownloadLogDataNumericUpDownChannelValue.Enabled = l_bDownloadLogDataNumericUpDownChannel;
                FrmDownloadLogDataComboBoxLogSelect.Enabled = l_bDownloadLogDataComboBoxLogSelect;
                // One flag drives both output check boxes; they cannot be enabled separately
                // through this method.
                FrmDownloadLogDataCheckBoxReadable.Enabled = l_bDownloadLogDataCheckBoxes;
                FrmDownloadLogDataCheckBoxCSV.Enabled = l_bDownloadLogDataCheckBoxes;
                // An empty string blanks the status label, as a successful Save does.
                FrmDownloadLogDataLabelStatusInfo.Text = l_sDownloadLogDataStatusInfo;
            }
            return;
        }

        //CrossThread_UpdateDownloadLogDataProgressBar(
        //  UInt16 l_iProgressBarProgress,
        //  UInt16 l_iProgressBarStep,
        //  UInt16 l_iProgressBarMaximum)
        //
        public delegate void UpdateFrmDownloadLogDataProgressBarDelegate(
            UInt16 l_iProgressBarProgress,
            UInt16 l_iProgressBarStep,
            UInt16 l_iProgressBarMaximum);

        /// <summary>
        /// Sets the progress bar's maximum, step size and current value in one call, marshalled to
        /// the UI thread the same way as the control update. For example, (0, 1, 40) empties the
        /// bar and prepares it for forty steps of one.
        /// </summary>
        public void CrossThread_UpdateDownloadLogDataProgressBar(
            UInt16 l_iProgressBarProgress,
            UInt16 l_iProgressBarStep,
            UInt16 l_iProgressBarMaximum)
        {
            object[] l_ObjectParameters = null;
            if (this.InvokeRequired == true)
            {
                UpdateFrmDownloadLogDataProgressBarDelegate l_DelegateUpdateFrmDownloadLogDataProgressBar =
                        new UpdateFrmDownloadLogDataProgressBarDelegate(this.CrossThread_UpdateDownloadLogDataProgressBar);
                // The UInt16 values are boxed here and unboxed into the delegate's UInt16
                // parameters, so the argument types must stay UInt16.
                l_ObjectParameters = new object[] {l_iProgressBarProgress, l_iProgressBarStep, l_iProgressBarMaximum};
                this.Invoke(l_DelegateUpdateFrmDownloadLogDataProgressBar, l_ObjectParameters);
            }
            else
            {
                // Maximum is set first so Value is checked against the new range. ProgressBar
                // throws ArgumentOutOfRangeException for a Value above Maximum, such as Value 50
                // against an old Maximum of 40.
                FrmDownloadLogDataProgressBarProgress.Maximum = l_iProgressBarMaximum;
                FrmDownloadLogDataProgressBarProgress.Step = l_iProgressBarStep;
                FrmDownloadLogDataProgressBarProgress.Value = l_iProgressBarProgress;
            }
            return;
        }

        //CrossThread_UpdateDownloadLogDataProgressBarPerformStep()
        //
        public delegate void UpdateFrmDownloadLogDataProgressBarPerformStepDelegate();

        /// <summary>
        /// Advances the bar by its Step, marshalled like the other cross-thread methods. Call it
        /// once per unit of work after setting the range with
        /// CrossThread_UpdateDownloadLogDataProgressBar.
        /// </summary>
        public void CrossThread_UpdateDownloadLogDataProgressBarPerformStep()
        {
            object[] l_ObjectParameters = null;
            if (this.InvokeRequired == true)
            {
                UpdateFrmDownloadLogDataProgressBarPerformStepDelegate l_DelegateUpdateFrmDownloadLogDataProgressStep =
                        new UpdateFrmDownloadLogDataProgressBarPerformStepDelegate(this.CrossThread_UpdateDownloadLogDataProgressBarPerformStep);
                // An empty argument array matches the parameterless delegate.
                l_ObjectParameters = new object[] { };
                this.Invoke(l_DelegateUpdateFrmDownloadLogDataProgressStep, l_ObjectParameters);
            }
            else
            {
                // PerformStep stops at Maximum, so extra calls leave the bar full rather than
                // throwing.
                FrmDownloadLogDataProgressBarProgress.PerformStep();
            }
            return;
        }
        #endregion

        /// <summary>
        /// Accepts only 0-9, a-f and A-F. CheckMacKey passes in a key code cast to char, so the
        /// digit-row keys arrive as '0' to '9' and letter keys as 'A' to 'Z'.
        /// </summary>
        private static bool CheckHexChar(char l_KeyPress)
        {
            bool l_bHexChar = false;
            if ((l_KeyPress >= '0') && (l_KeyPress <= '9'))
            { //is 0-9
                l_bHexChar = true;
            }
            else if ((l_KeyPress >= 'a') && (l_KeyPress <= 'f'))
            { //is a-f
                l_bHexChar = true;
            }
            else if ((l_KeyPress >= 'A') && (l_KeyPress <= 'F'))
            { //is A-F
                l_bHexChar = true;
            }
            return (l_bHexChar);
        }

        /// <summary>
        /// Accepts hex digit keys, numpad digit keys and the editing keys Backspace, Delete and
        /// the arrows.
        /// </summary>
        internal static bool CheckMacKey(Keys l_KeyCode)
        {
            // Numpad digits are accepted before the char cast because their codes, 96 to 105, cast
            // to '`' and 'a' to 'i'. CheckHexChar would then accept NumPad1 to NumPad6 but refuse
            // NumPad0, NumPad7, NumPad8 and NumPad9.
            if ((l_KeyCode >= Keys.NumPad0) && (l_KeyCode <= Keys.NumPad9))
            {
                return (true);
            }
            // Editing and arrow keys pass, so a full two-character box can still be corrected in
            // place.
            switch (l_KeyCode)
            {
                case Keys.Back:
                case Keys.Delete:
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return (true);
            }
            // Any other key falls to the hex test; F1, for example, has code 112, casts to 'p' and
            // is refused.
            return (CheckHexChar((char)l_KeyCode));
        }

        #region User Interface Events
        //Click_FrmDownloadLogDataButtonCancel(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void Click_FrmDownloadLogDataButtonCancel(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // The button is disabled before the event is raised, so a second click cannot send
            // another cancel. Only a later CrossThread_UpdateDownloadLogDataFormControls call
            // re-enables it.
            FrmDownloadLogDataButtonCancel.Enabled = false;
            this.OnDemandCancelDownloadLogData(l_Sender, l_EventArgs);
            return;
        }

        //Click_FrmDownloadLogDataButtonClear(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void Click_FrmDownloadLogDataButtonClear(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Checks the address the same way Download does and records the log index. It then
            // asks for confirmation, locks the form and raises DemandClearLogData. It does not
            // record the log name or the output check boxes.
            bool l_bMacAddressByteBad = false;
            UInt16 l_iMacAddressByteOne = 0;
            UInt16 l_iMacAddressByteTwo = 0;
            UInt16 l_iMacAddressByteThree = 0;
            UInt16 l_iMacAddressByteFour = 0;
            UInt16 l_iMacAddressByteFive = 0;
            UInt16 l_iMacAddressByteSix = 0;
            UInt16 l_iMacAddressByteSeven = 0;
            UInt16 l_iMacAddressByteEight = 0;

            Exception l_Exception = null;
            try
            {

                // Each box is parsed in base 16, in order; the first box that fails to parse
                // throws, which skips the rest and jumps to the catch.
                l_iMacAddressByteOne = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteOne.Text, 16);
                l_iMacAddressByteTwo = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteTwo.Text, 16);
                l_iMacAddressByteThree = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteThree.Text, 16);
                l_iMacAddressByteFour = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteFour.Text, 16);
                l_iMacAddressByteFive = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteFive.Text, 16);
                l_iMacAddressByteSix = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteSix.Text, 16);
                l_iMacAddressByteSeven = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Text, 16);
                l_iMacAddressByteEight = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteEight.Text, 16);

                // With nothing selected, SelectedIndex is -1, which this cast turns into 65535 in
                // C#'s default unchecked context.
                m_iLogTypeSelection = (UInt16)FrmDownloadLogDataComboBoxLogSelect.SelectedIndex;

                // MaxLength 2 and the key filter keep each box to at most two hex digits, so
                // parsed values fall within 0x00 to 0xFF; 'FF', for example, parses to 255.
                if  ((l_iMacAddressByteOne >= 0) && (l_iMacAddressByteOne <= 255) &&
                    (l_iMacAddressByteTwo >= 0) && (l_iMacAddressByteTwo <= 255) &&
                    (l_iMacAddressByteThree >= 0) && (l_iMacAddressByteThree <= 255) &&
                    (l_iMacAddressByteFour >= 0) && (l_iMacAddressByteFour <= 255) &&
                    (l_iMacAddressByteFive >= 0) && (l_iMacAddressByteFive <= 255) &&
                    (l_iMacAddressByteSix >= 0) && (l_iMacAddressByteSix <= 255) &&
                    (l_iMacAddressByteSeven >= 0) && (l_iMacAddressByteSeven <= 255) &&
                    (l_iMacAddressByteEight >= 0) && (l_iMacAddressByteEight <= 255))
                {
                    l_bMacAddressByteBad = false;
                    // Only boxes six to eight go into the string, joined with dashes as typed;
                    // boxes one to five are checked but left out.
                    m_sUpdateMacAddress = string.Format("{0}-{1}-{2}", 
                        this.FrmDownloadLogDataTextBoxMacAddressByteSix.Text,
                        this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Text,
                        this.FrmDownloadLogDataTextBoxMacAddressByteEight.Text);
                }
                else
                {
                    l_bMacAddressByteBad = true;
                    m_sUpdateMacAddress = string.Empty;
                }
            }
            catch (Exception l_ExceptionTemp)
            {

                l_Exception = l_ExceptionTemp;
                l_bMacAddressByteBad = true;
                // Emptied on a parse failure too, so FullMacAddress never keeps an address from an
                // earlier successful click after a failed one.
                m_sUpdateMacAddress = string.Empty;

                // The exception text goes to the message window, and the flag set above also
                // brings up the range warning below.
                FrmMessageWindow.WriteLine(
                    l_Exception.Message,
                    string.Format("Click_FrmDownloadLogDataButtonDownload()"),
                    FrmMessageWindow.messageType.EXCEPTION);
            }
            
            if (l_bMacAddressByteBad == false)
            {

                // The prompt is modal; answering No leaves every control unchanged and raises
                // nothing.
                if (MessageBox.Show(string.Format("You are about to clear log data, continue?"),
                        string.Format("Clear Log Data"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    // Every flag is false, Close included, so FormClosing refuses to close the
                    // form until a later update turns Close back on.
                    CrossThread_UpdateDownloadLogDataFormControls(
                        string.Format("Please wait for the node to reply."),
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false);

                    // Raised after the lock, so a handler that replies at once, even synchronously
                    // on this thread, can re-enable controls without being overwritten.
                    this.OnDemandClearLogData(l_Sender, l_EventArgs);
                }

            }

            else
            {

                // Shown both for an out-of-range value and after a parse exception, since both
                // paths set the flag; DefaultDesktopOnly displays it on the active desktop.
                MessageBox.Show(
                    string.Format("The MAC address values do not fall within an acceptable range! Please correct the value(s) before proceeding."), 
                    string.Format("MAC Address Value(s) Unacceptable!"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly,
                    false);
            }
            return;
        }

        //Click_FrmDownloadLogDataButtonClose(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void Click_FrmDownloadLogDataButtonClose(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Closes the Dialog 
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        //Click_FrmDownloadLogDataButtonSave(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void Click_FrmDownloadLogDataButtonSave(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Runs the Save dialog and accepts only a name longer than four characters ending in
            // lowercase '.log'. If the file is missing, it offers to create it. It then either
            // shows the file name and enables Download, or resets the path and disables Download.
            bool l_bErrorFlag = false;
            FileStream l_FileStream = null;
            Exception l_Exception = null;
            string l_sFileExtension = null;

            // FilterIndex 1 below selects the first pair, '*.log'.
            FrmDownloadLogDataSaveFileDialog.Filter = "log files (*.log)|*.log|All files (*.*)|*.*";
            FrmDownloadLogDataSaveFileDialog.FilterIndex = 1;
            FrmDownloadLogDataSaveFileDialog.RestoreDirectory = true;
            FrmDownloadLogDataSaveFileDialog.Title = "Save Log File";
            // With both existence checks off, the dialog returns any typed path; whether the file
            // exists is handled below with the Create File prompt.
            FrmDownloadLogDataSaveFileDialog.CheckFileExists = false;
            FrmDownloadLogDataSaveFileDialog.CheckPathExists = false;
            // Clearing FileName stops the previous choice from being offered again.
            FrmDownloadLogDataSaveFileDialog.FileName = string.Empty;
            

            if (FrmDownloadLogDataSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                m_sFilePath = FrmDownloadLogDataSaveFileDialog.FileName;
                // Everything up to and including the last directory separator is stripped,
                // leaving the bare file name. If the separator is absent, LastIndexOf returns -1
                // and nothing is removed.
                m_sFileName = m_sFilePath.Remove(0, m_sFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                // The file name must exceed four characters, so '.log' alone (4) is refused while
                // 'a.log' (5) passes; for a path like C:\logs\run.log the name is run.log.
                if (m_sFileName.Length > 4)
                {
                    // The last four characters of the full path are compared case-sensitively, so
                    // 'run.LOG' is refused.
                    l_sFileExtension = m_sFilePath.Substring(m_sFilePath.Length - 4, 4);
                    if (string.Compare(l_sFileExtension, ".log") != 0)
                    {
                        MessageBox.Show(
                            string.Format("The file selected is invalid.\n\nPlease select a valid .log file."),
                            string.Format("Invalid File"),
                             MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        l_bErrorFlag = true;
                    }
                    else
                    {
                        // An existing file is accepted untouched; only a missing file leads to the
                        // create prompt.
                        if (File.Exists(m_sFilePath) == false)
                        {
                            if (MessageBox.Show(
                                string.Format("The file does not exist.\n\nWould you like to create the file?"),
                                string.Format("Create File?"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                try
                                {
                                    // File.Create makes an empty file and the stream is closed at
                                    // once, so no handle stays open when the path is used later.
                                    l_FileStream = File.Create(m_sFilePath);
                                    if (l_FileStream != null)
                                    {
                                        l_FileStream.Close();
                                    }
                                }
                                catch (Exception l_ExceptionTemp)
                                {
                                    l_Exception = l_ExceptionTemp;
                                    l_bErrorFlag = true;
                                    FrmMessageWindow.WriteLine(
                                        l_Exception.Message,
                                        string.Format("Click_FrmDownloadLogDataButtonSave()"),
                                        FrmMessageWindow.messageType.EXCEPTION);
                                }
                            }
                            else
                            {
                                // Declining to create the file counts as an error, which resets
                                // the selection below.
                                l_bErrorFlag = true;
                            }

                        }
                    }
                }
                else
                {
                    MessageBox.Show(
                        string.Format("The file name entered is invalid.\n\nPlease specify a valid file name."),
                        string.Format("Invalid File Name"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    l_bErrorFlag = true;
                }
            }
            else
            {
                // Cancelling the dialog also resets the selection, dropping any file chosen
                // earlier.
                l_bErrorFlag = true;
            }
            

            if (l_bErrorFlag == false)
            {

                // On success everything but Cancel is enabled and the status text is blanked.
                CrossThread_UpdateDownloadLogDataFormControls(
                    string.Empty,
                    true,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true);

                FrmDownloadLogDataLabelLogFileNameInfo.Text = m_sFileName;
            }
            else
            {
                // Download is switched off here and again by the update call below, which also
                // passes false for it.
                FrmDownloadLogDataButtonDownload.Enabled = false;

                CrossThread_UpdateDownloadLogDataFormControls(
                    string.Format("Select a log file to download data."),
                    true,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true);

                FrmDownloadLogDataLabelLogFileNameInfo.Text = string.Format("-");

                // Both fields are emptied, so FilePath reads empty rather than the rejected path.
                m_sFilePath = string.Empty;
                m_sFileName = string.Empty;


            }
            return;
        }
        //Click_FrmDownloadLogDataButtonDownload(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void Click_FrmDownloadLogDataButtonDownload(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Parses and checks the address as Clear does, and also records the log name and both
            // output flags. It then leaves only Cancel enabled and raises DemandDownloadLogData.
            bool l_bMacAddressByteBad = false;
            UInt16 l_iMacAddressByteOne = 0;
            UInt16 l_iMacAddressByteTwo = 0;
            UInt16 l_iMacAddressByteThree = 0;
            UInt16 l_iMacAddressByteFour = 0;
            UInt16 l_iMacAddressByteFive = 0;
            UInt16 l_iMacAddressByteSix = 0;
            UInt16 l_iMacAddressByteSeven = 0;
            UInt16 l_iMacAddressByteEight = 0;

            Exception l_Exception = null;
            try
            {
                l_iMacAddressByteOne = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteOne.Text, 16);
                l_iMacAddressByteTwo = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteTwo.Text, 16);
                l_iMacAddressByteThree = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteThree.Text, 16);
                l_iMacAddressByteFour = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteFour.Text, 16);
                l_iMacAddressByteFive = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteFive.Text, 16);
                l_iMacAddressByteSix = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteSix.Text, 16);
                l_iMacAddressByteSeven = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Text, 16);
                l_iMacAddressByteEight = (UInt16)Convert.ToInt16(this.FrmDownloadLogDataTextBoxMacAddressByteEight.Text, 16);

                // These four choices are stored before the range check and stay stored even when
                // the check fails.
                m_iLogTypeSelection = (UInt16)FrmDownloadLogDataComboBoxLogSelect.SelectedIndex;
                m_sLogTypeName = this.FrmDownloadLogDataComboBoxLogSelect.Text;

                m_bOutputReadableChecked = this.FrmDownloadLogDataCheckBoxReadable.Checked;
                m_bOutputCSVChecked = this.FrmDownloadLogDataCheckBoxCSV.Checked;

                if  ((l_iMacAddressByteOne >= 0) && (l_iMacAddressByteOne <= 255) &&
                    (l_iMacAddressByteTwo >= 0) && (l_iMacAddressByteTwo <= 255) &&
                    (l_iMacAddressByteThree >= 0) && (l_iMacAddressByteThree <= 255) &&
                    (l_iMacAddressByteFour >= 0) && (l_iMacAddressByteFour <= 255) &&
                    (l_iMacAddressByteFive >= 0) && (l_iMacAddressByteFive <= 255) &&
                    (l_iMacAddressByteSix >= 0) && (l_iMacAddressByteSix <= 255) &&
                    (l_iMacAddressByteSeven >= 0) && (l_iMacAddressByteSeven <= 255) &&
                    (l_iMacAddressByteEight >= 0) && (l_iMacAddressByteEight <= 255))
                {
                    l_bMacAddressByteBad = false;
                    // Built from boxes six, seven and eight only; boxes reading 00, 1F and A0 give
                    // 00-1F-A0.
                    m_sUpdateMacAddress = string.Format("{0}-{1}-{2}", 
                        this.FrmDownloadLogDataTextBoxMacAddressByteSix.Text,
                        this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Text,
                        this.FrmDownloadLogDataTextBoxMacAddressByteEight.Text);
                }
                else
                {
                    l_bMacAddressByteBad = true;
                    m_sUpdateMacAddress = string.Empty;
                }
            }
            catch (Exception l_ExceptionTemp)
            {

                l_Exception = l_ExceptionTemp;
                l_bMacAddressByteBad = true;
                m_sUpdateMacAddress = string.Empty;
                
                FrmMessageWindow.WriteLine(
                    l_Exception.Message,
                    string.Format("Click_FrmDownloadLogDataButtonDownload()"),
                    FrmMessageWindow.messageType.EXCEPTION);
            }

            if (l_bMacAddressByteBad == false)
            {
                // Cancel is the only control left enabled, so the running download can still be
                // stopped while Close stays off and the form cannot be closed.
                CrossThread_UpdateDownloadLogDataFormControls(
                    string.Format("Please wait for the node to reply."),
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false);

                // Raised after the lock, as in Clear, so updates a subscriber makes in reply are
                // not overwritten by this handler.
                this.OnDemandDownloadLogData(l_Sender, l_EventArgs);
            }
            else
            {

                MessageBox.Show(
                    string.Format("The MAC address values do not fall within an acceptable range! Please correct the value(s) before proceeding."),
                    string.Format("MAC Address Value(s) Unacceptable!"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly,
                    false);

            }

            return;
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteOne(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteOne(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                // KeyCode is a key, not a typed character: letter keys map to uppercase codes and
                // digit keys to '0'..'9'. Numpad digits and editing keys are also let through.
                // Lowercase input is covered by CharacterCasing.Upper on the boxes.
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    // Every other key is swallowed by this filter.
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Any held modifier, Shift included, refuses the key outright, even a digit;
                // SuppressKeyPress also suppresses the KeyPress event, so nothing is inserted.
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteTwo(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteTwo(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // Same filter as box one; the eight KeyDown handlers differ only in the box they are
            // attached to.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteThree(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteThree(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // A key is let through only with no modifier held and a true result from CheckMacKey.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteFour(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteFour(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // Same rule for box four: a modifier, or a key CheckMacKey refuses, is swallowed.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteFive(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteFive(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // Same rule for box five.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteSix(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteSix(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // Same rule for box six, the first box copied into FullMacAddress.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteSeven(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteSeven(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // Same rule for box seven.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //KeyDown_FrmDownloadLogDataTextBoxMacAddressByteEight(
        //  object l_Sender,
        //  System.Windows.Forms.KeyEventArgs l_EventArgs)
        //
        private void KeyDown_FrmDownloadLogDataTextBoxMacAddressByteEight(
            object l_Sender,
            System.Windows.Forms.KeyEventArgs l_EventArgs)
        {
            // Same rule for box eight, which has a key filter but no auto-advance.
            if (!l_EventArgs.Control && !l_EventArgs.Alt && !l_EventArgs.Shift)
            { //no stupid key combinations
                if (CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                l_EventArgs.SuppressKeyPress = true;
            }
        }
        //FormClosing_FrmDownloadLogData(
        //  object l_Sender,
        //  System.Windows.Forms.FormClosingEventArgs l_EventArgs)
        //
        private void FormClosing_FrmDownloadLogData(
            object l_Sender,
            System.Windows.Forms.FormClosingEventArgs l_EventArgs)
        {
            // Every close, whether from Close's DialogResult, Alt+F4 or code, is cancelled while
            // Close is disabled; this is how Clear and Download hold the form open during a
            // request.
            if (FrmDownloadLogDataButtonClose.Enabled == false)
            {
                l_EventArgs.Cancel = true;
            }
            return;
        }

        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteOne(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteOne(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Reaching two characters moves focus on, so an address can be typed as sixteen hex
            // digits without pressing Tab; deleting back below two does not move focus.
            if (FrmDownloadLogDataTextBoxMacAddressByteOne.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteTwo.Focus();
            }
            return;
        }
        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteTwo(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteTwo(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Box two hands focus to box three once it holds two characters.
            if (FrmDownloadLogDataTextBoxMacAddressByteTwo.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteThree.Focus();
            }
            return;
        }
        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteThree(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteThree(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Box three hands focus to box four once it holds two characters.
            if (FrmDownloadLogDataTextBoxMacAddressByteThree.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteFour.Focus();
            }
            return;
        }

        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteFour(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteFour(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Box four hands focus to box five; this also fires when MacAddressByteFour is
            // assigned two characters.
            if (FrmDownloadLogDataTextBoxMacAddressByteFour.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteFive.Focus();
            }
            return;
        }
        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteFive(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteFive(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Box five hands focus to box six once it holds two characters.
            if (FrmDownloadLogDataTextBoxMacAddressByteFive.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteSix.Focus();
            }
            return;
        }
        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteSix(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteSix(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Box six hands focus to box seven once it holds two characters.
            if (FrmDownloadLogDataTextBoxMacAddressByteSix.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteSeven.Focus();
            }
            return;
        }
        //TextChanged_FrmDownloadLogDataTextBoxMacAddressByteSeven(
        //  object l_Sender,
        //  EventArgs l_EventArgs)
        //
        private void TextChanged_FrmDownloadLogDataTextBoxMacAddressByteSeven(
            object l_Sender,
            EventArgs l_EventArgs)
        {
            // Box seven hands focus to box eight, the end of the chain.
            if (FrmDownloadLogDataTextBoxMacAddressByteSeven.Text.Length == 2)
            {
                FrmDownloadLogDataTextBoxMacAddressByteEight.Focus();
            }
            return;
        }
        #endregion

        #region Windows Generated Component Initialization
        /// <summary>
        /// Places the form where the main window stands, as the other dialogs do in OnLoad.
        /// </summary>
        private void Load_FrmDownloadLogData(object l_Sender, EventArgs l_EventArgs)
        {
            // Unboxing throws NullReferenceException if WindowLocation was never set, and
            // InvalidCastException if it holds a value type other than Point.
            Point l_Location = (Point)m_ParentLocation;
            // SetDesktopLocation places the form's top-left corner at that point in working-area
            // coordinates.
            SetDesktopLocation(l_Location.X, l_Location.Y);
            // The log types are listed in LogType order, since the selected index is cast to it.
            FrmDownloadLogDataComboBoxLogSelect.Items.AddRange(Enum.GetNames(typeof(LogEntryDataArgs.LogType)));
            // SYSTEM_LOG is preselected by its numeric value, so SelectedLogIndex reports that
            // value if the user keeps the default.
            FrmDownloadLogDataComboBoxLogSelect.SelectedIndex = (int)LogEntryDataArgs.LogType.SYSTEM_LOG;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DlgScriptUploadGroupBoxScriptInfo = new System.Windows.Forms.GroupBox();
            this.FrmDownloadLogDataCheckBoxCSV = new System.Windows.Forms.CheckBox();
            this.FrmDownloadLogDataCheckBoxReadable = new System.Windows.Forms.CheckBox();
            this.FrmDownloadLogDataLabelOutput = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataLabelLogSelect = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataComboBoxLogSelect = new System.Windows.Forms.ComboBox();
            this.FrmDownloadLogDataNumericUpDownChannelValue = new System.Windows.Forms.NumericUpDown();
            this.FrmDownloadLogDataLabelChannel = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataTextBoxMacAddressByteEight = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteSix = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteFive = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteFour = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteThree = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataTextBoxMacAddressByteOne = new System.Windows.Forms.TextBox();
            this.FrmDownloadLogDataLabelMacAddress = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataButtonCancel = new System.Windows.Forms.Button();
            this.FrmDownloadLogDataLabelLogFileNameInfo = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataLabelStatusInfo = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataLabelProgress = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataButtonSave = new System.Windows.Forms.Button();
            this.FrmDownloadLogDataLabelStatus = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataLabelLogFileName = new System.Windows.Forms.Label();
            this.FrmDownloadLogDataProgressBarProgress = new System.Windows.Forms.ProgressBar();
            this.FrmDownloadLogDataSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FrmDownloadLogDataButtonClose = new System.Windows.Forms.Button();
            this.FrmDownloadLogDataButtonDownload = new System.Windows.Forms.Button();
            this.FrmDownloadLogDataButtonClear = new System.Windows.Forms.Button();
            this.DlgScriptUploadGroupBoxScriptInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrmDownloadLogDataNumericUpDownChannelValue)).BeginInit();
            this.SuspendLayout();
            // 
            // DlgScriptUploadGroupBoxScriptInfo
            // 
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataCheckBoxCSV);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataCheckBoxReadable);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelOutput);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelLogSelect);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataComboBoxLogSelect);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataNumericUpDownChannelValue);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelChannel);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteEight);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteSeven);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteSix);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteFive);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteFour);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteThree);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteTwo);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataTextBoxMacAddressByteOne);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelMacAddress);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataButtonCancel);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelLogFileNameInfo);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelStatusInfo);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelProgress);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataButtonSave);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelStatus);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataLabelLogFileName);
            this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmDownloadLogDataProgressBarProgress);
            this.DlgScriptUploadGroupBoxScriptInfo.Location = new System.Drawing.Point(12, 12);
            this.DlgScriptUploadGroupBoxScriptInfo.Name = "DlgScriptUploadGroupBoxScriptInfo";
            this.DlgScriptUploadGroupBoxScriptInfo.Size = new System.Drawing.Size(330, 219);
            this.DlgScriptUploadGroupBoxScriptInfo.TabIndex = 0;
            this.DlgScriptUploadGroupBoxScriptInfo.TabStop = false;
            this.DlgScriptUploadGroupBoxScriptInfo.Text = @"Options/Settings";
            // 
            // FrmDownloadLogDataCheckBoxCSV
            // 
            this.FrmDownloadLogDataCheckBoxCSV.AutoSize = true;
            this.FrmDownloadLogDataCheckBoxCSV.Location = new System.Drawing.Point(202, 107);
            this.FrmDownloadLogDataCheckBoxCSV.Name = "FrmDownloadLogDataCheckBoxCSV";
            this.FrmDownloadLogDataCheckBoxCSV.Size = new System.Drawing.Size(82, 17);
            this.FrmDownloadLogDataCheckBoxCSV.TabIndex = 17;
            this.FrmDownloadLogDataCheckBoxCSV.Text = @"Output CSV";
            this.FrmDownloadLogDataCheckBoxCSV.UseVisualStyleBackColor = true;
            // 
            // FrmDownloadLogDataCheckBoxReadable
            // 
            this.FrmDownloadLogDataCheckBoxReadable.AutoSize = true;
            this.FrmDownloadLogDataCheckBoxReadable.Location = new System.Drawing.Point(89, 107);
            this.FrmDownloadLogDataCheckBoxReadable.Name = "FrmDownloadLogDataCheckBoxReadable";
            this.FrmDownloadLogDataCheckBoxReadable.Size = new System.Drawing.Size(107, 17);
            this.FrmDownloadLogDataCheckBoxReadable.TabIndex = 16;
            this.FrmDownloadLogDataCheckBoxReadable.Text = @"Output Readable";
            this.FrmDownloadLogDataCheckBoxReadable.UseVisualStyleBackColor = true;
            // 
            // FrmDownloadLogDataLabelOutput
            // 
            this.FrmDownloadLogDataLabelOutput.AutoSize = true;
            this.FrmDownloadLogDataLabelOutput.Location = new System.Drawing.Point(40, 109);
            this.FrmDownloadLogDataLabelOutput.Name = "FrmDownloadLogDataLabelOutput";
            this.FrmDownloadLogDataLabelOutput.Size = new System.Drawing.Size(42, 13);
            this.FrmDownloadLogDataLabelOutput.TabIndex = 15;
            this.FrmDownloadLogDataLabelOutput.Text = @"Output:";
            // 
            // FrmDownloadLogDataLabelLogSelect
            // 
            this.FrmDownloadLogDataLabelLogSelect.AutoSize = true;
            this.FrmDownloadLogDataLabelLogSelect.Location = new System.Drawing.Point(21, 136);
            this.FrmDownloadLogDataLabelLogSelect.Name = "FrmDownloadLogDataLabelLogSelect";
            this.FrmDownloadLogDataLabelLogSelect.Size = new System.Drawing.Size(61, 13);
            this.FrmDownloadLogDataLabelLogSelect.TabIndex = 18;
            this.FrmDownloadLogDataLabelLogSelect.Text = @"Select Log:";
            // 
            // FrmDownloadLogDataComboBoxLogSelect
            // 
            this.FrmDownloadLogDataComboBoxLogSelect.FormattingEnabled = true;
            this.FrmDownloadLogDataComboBoxLogSelect.Location = new System.Drawing.Point(88, 132);
            this.FrmDownloadLogDataComboBoxLogSelect.Name = "FrmDownloadLogDataComboBoxLogSelect";
            this.FrmDownloadLogDataComboBoxLogSelect.Size = new System.Drawing.Size(169, 21);
            this.FrmDownloadLogDataComboBoxLogSelect.TabIndex = 19;
            // 
            // FrmDownloadLogDataNumericUpDownChannelValue
            // 
            this.FrmDownloadLogDataNumericUpDownChannelValue.Location = new System.Drawing.Point(89, 51);
            this.FrmDownloadLogDataNumericUpDownChannelValue.Maximum = new decimal(new int[] {
                15,
                0,
                0,
                0});
            this.FrmDownloadLogDataNumericUpDownChannelValue.Name = "FrmDownloadLogDataNumericUpDownChannelValue";
            this.FrmDownloadLogDataNumericUpDownChannelValue.Size = new System.Drawing.Size(51, 20);
            this.FrmDownloadLogDataNumericUpDownChannelValue.TabIndex = 11;
            // 
            // FrmDownloadLogDataLabelChannel
            // 
            this.FrmDownloadLogDataLabelChannel.AutoSize = true;
            this.FrmDownloadLogDataLabelChannel.Location = new System.Drawing.Point(33, 55);
            this.FrmDownloadLogDataLabelChannel.Name = "FrmDownloadLogDataLabelChannel";
            this.FrmDownloadLogDataLabelChannel.Size = new System.Drawing.Size(49, 13);
            this.FrmDownloadLogDataLabelChannel.TabIndex = 10;
            this.FrmDownloadLogDataLabelChannel.Text = @"Channel:";
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteEight
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.Location = new System.Drawing.Point(292, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.Name = "FrmDownloadLogDataTextBoxMacAddressByteEight";
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.TabIndex = 9;
            this.FrmDownloadLogDataTextBoxMacAddressByteEight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteEight);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteSeven
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Location = new System.Drawing.Point(263, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Name = "FrmDownloadLogDataTextBoxMacAddressByteSeven";
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.TabIndex = 8;
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteSeven);
            this.FrmDownloadLogDataTextBoxMacAddressByteSeven.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteSeven);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteSix
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.Location = new System.Drawing.Point(234, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.Name = "FrmDownloadLogDataTextBoxMacAddressByteSix";
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.TabIndex = 7;
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteSix);
            this.FrmDownloadLogDataTextBoxMacAddressByteSix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteSix);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteFive
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.Location = new System.Drawing.Point(205, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.Name = "FrmDownloadLogDataTextBoxMacAddressByteFive";
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.TabIndex = 6;
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteFive);
            this.FrmDownloadLogDataTextBoxMacAddressByteFive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteFive);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteFour
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.Location = new System.Drawing.Point(176, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.Name = "FrmDownloadLogDataTextBoxMacAddressByteFour";
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.TabIndex = 5;
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteFour);
            this.FrmDownloadLogDataTextBoxMacAddressByteFour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteFour);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteThree
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.Location = new System.Drawing.Point(147, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.Name = "FrmDownloadLogDataTextBoxMacAddressByteThree";
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.TabIndex = 4;
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteThree);
            this.FrmDownloadLogDataTextBoxMacAddressByteThree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteThree);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteTwo
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.Location = new System.Drawing.Point(118, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.Name = "FrmDownloadLogDataTextBoxMacAddressByteTwo";
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.TabIndex = 3;
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteTwo);
            this.FrmDownloadLogDataTextBoxMacAddressByteTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteTwo);
            // 
            // FrmDownloadLogDataTextBoxMacAddressByteOne
            // 
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.Location = new System.Drawing.Point(89, 24);
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.MaxLength = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.Name = "FrmDownloadLogDataTextBoxMacAddressByteOne";
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.Size = new System.Drawing.Size(23, 20);
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.TabIndex = 2;
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.TextChanged += new System.EventHandler(this.TextChanged_FrmDownloadLogDataTextBoxMacAddressByteOne);
            this.FrmDownloadLogDataTextBoxMacAddressByteOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmDownloadLogDataTextBoxMacAddressByteOne);
            // 
            // FrmDownloadLogDataLabelMacAddress
            // 
            this.FrmDownloadLogDataLabelMacAddress.AutoSize = true;
            this.FrmDownloadLogDataLabelMacAddress.Location = new System.Drawing.Point(10, 28);
            this.FrmDownloadLogDataLabelMacAddress.Name = "FrmDownloadLogDataLabelMacAddress";
            this.FrmDownloadLogDataLabelMacAddress.Size = new System.Drawing.Size(72, 13);
            this.FrmDownloadLogDataLabelMacAddress.TabIndex = 1;
            this.FrmDownloadLogDataLabelMacAddress.Text = @"Mac Address:";
            // 
            // FrmDownloadLogDataButtonCancel
            // 
            this.FrmDownloadLogDataButtonCancel.Location = new System.Drawing.Point(264, 158);
            this.FrmDownloadLogDataButtonCancel.Name = "FrmDownloadLogDataButtonCancel";
            this.FrmDownloadLogDataButtonCancel.Size = new System.Drawing.Size(51, 23);
            this.FrmDownloadLogDataButtonCancel.TabIndex = 22;
            this.FrmDownloadLogDataButtonCancel.Text = @"Cancel";
            this.FrmDownloadLogDataButtonCancel.UseVisualStyleBackColor = true;
            this.FrmDownloadLogDataButtonCancel.Click += new System.EventHandler(this.Click_FrmDownloadLogDataButtonCancel);
            // 
            // FrmDownloadLogDataLabelLogFileNameInfo
            // 
            this.FrmDownloadLogDataLabelLogFileNameInfo.AutoSize = true;
            this.FrmDownloadLogDataLabelLogFileNameInfo.Location = new System.Drawing.Point(89, 82);
            this.FrmDownloadLogDataLabelLogFileNameInfo.Name = "FrmDownloadLogDataLabelLogFileNameInfo";
            this.FrmDownloadLogDataLabelLogFileNameInfo.Size = new System.Drawing.Size(10, 13);
            this.FrmDownloadLogDataLabelLogFileNameInfo.TabIndex = 13;
            this.FrmDownloadLogDataLabelLogFileNameInfo.Text = @"-";
            // 
            // FrmDownloadLogDataLabelStatusInfo
            // 
            this.FrmDownloadLogDataLabelStatusInfo.AutoSize = true;
            this.FrmDownloadLogDataLabelStatusInfo.Location = new System.Drawing.Point(89, 190);
            this.FrmDownloadLogDataLabelStatusInfo.Name = "FrmDownloadLogDataLabelStatusInfo";
            this.FrmDownloadLogDataLabelStatusInfo.Size = new System.Drawing.Size(10, 13);
            this.FrmDownloadLogDataLabelStatusInfo.TabIndex = 24;
            this.FrmDownloadLogDataLabelStatusInfo.Text = @"-";
            // 
            // FrmDownloadLogDataLabelProgress
            // 
            this.FrmDownloadLogDataLabelProgress.AutoSize = true;
            this.FrmDownloadLogDataLabelProgress.Location = new System.Drawing.Point(31, 163);
            this.FrmDownloadLogDataLabelProgress.Name = "FrmDownloadLogDataLabelProgress";
            this.FrmDownloadLogDataLabelProgress.Size = new System.Drawing.Size(51, 13);
            this.FrmDownloadLogDataLabelProgress.TabIndex = 20;
            this.FrmDownloadLogDataLabelProgress.Text = @"Progress:";
            // 
            // FrmDownloadLogDataButtonSave
            // 
            this.FrmDownloadLogDataButtonSave.Location = new System.Drawing.Point(264, 77);
            this.FrmDownloadLogDataButtonSave.Name = "FrmDownloadLogDataButtonSave";
            this.FrmDownloadLogDataButtonSave.Size = new System.Drawing.Size(51, 23);
            this.FrmDownloadLogDataButtonSave.TabIndex = 14;
            this.FrmDownloadLogDataButtonSave.Text = @"Save";
            this.FrmDownloadLogDataButtonSave.UseVisualStyleBackColor = true;
            this.FrmDownloadLogDataButtonSave.Click += new System.EventHandler(this.Click_FrmDownloadLogDataButtonSave);
            // 
            // FrmDownloadLogDataLabelStatus
            // 
            this.FrmDownloadLogDataLabelStatus.AutoSize = true;
            this.FrmDownloadLogDataLabelStatus.Location = new System.Drawing.Point(42, 190);
            this.FrmDownloadLogDataLabelStatus.Name = "FrmDownloadLogDataLabelStatus";
            this.FrmDownloadLogDataLabelStatus.Size = new System.Drawing.Size(40, 13);
            this.FrmDownloadLogDataLabelStatus.TabIndex = 23;
            this.FrmDownloadLogDataLabelStatus.Text = @"Status:";
            // 
            // FrmDownloadLogDataLabelLogFileName
            // 
            this.FrmDownloadLogDataLabelLogFileName.AutoSize = true;
            this.FrmDownloadLogDataLabelLogFileName.Location = new System.Drawing.Point(35, 82);
            this.FrmDownloadLogDataLabelLogFileName.Name = "FrmDownloadLogDataLabelLogFileName";
            this.FrmDownloadLogDataLabelLogFileName.Size = new System.Drawing.Size(47, 13);
            this.FrmDownloadLogDataLabelLogFileName.TabIndex = 12;
            this.FrmDownloadLogDataLabelLogFileName.Text = @"Log File:";
            // 
            // FrmDownloadLogDataProgressBarProgress
            // 
            this.FrmDownloadLogDataProgressBarProgress.Location = new System.Drawing.Point(89, 158);
            this.FrmDownloadLogDataProgressBarProgress.Name = "FrmDownloadLogDataProgressBarProgress";
            this.FrmDownloadLogDataProgressBarProgress.Size = new System.Drawing.Size(168, 23);
            this.FrmDownloadLogDataProgressBarProgress.Step = 1;
            this.FrmDownloadLogDataProgressBarProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.FrmDownloadLogDataProgressBarProgress.TabIndex = 21;
            // 
            // FrmDownloadLogDataButtonClose
            // 
            this.FrmDownloadLogDataButtonClose.Location = new System.Drawing.Point(174, 237);
            this.FrmDownloadLogDataButtonClose.Name = "FrmDownloadLogDataButtonClose";
            this.FrmDownloadLogDataButtonClose.Size = new System.Drawing.Size(75, 23);
            this.FrmDownloadLogDataButtonClose.TabIndex = 27;
            this.FrmDownloadLogDataButtonClose.Text = @"Close";
            this.FrmDownloadLogDataButtonClose.UseVisualStyleBackColor = true;
            this.FrmDownloadLogDataButtonClose.Click += new System.EventHandler(this.Click_FrmDownloadLogDataButtonClose);
            // 
            // FrmDownloadLogDataButtonDownload
            // 
            this.FrmDownloadLogDataButtonDownload.Location = new System.Drawing.Point(12, 237);
            this.FrmDownloadLogDataButtonDownload.Name = "FrmDownloadLogDataButtonDownload";
            this.FrmDownloadLogDataButtonDownload.Size = new System.Drawing.Size(75, 23);
            this.FrmDownloadLogDataButtonDownload.TabIndex = 25;
            this.FrmDownloadLogDataButtonDownload.Text = @"Download";
            this.FrmDownloadLogDataButtonDownload.UseVisualStyleBackColor = true;
            this.FrmDownloadLogDataButtonDownload.Click += new System.EventHandler(this.Click_FrmDownloadLogDataButtonDownload);
            // 
            // FrmDownloadLogDataButtonClear
            // 
            this.FrmDownloadLogDataButtonClear.Location = new System.Drawing.Point(93, 237);
            this.FrmDownloadLogDataButtonClear.Name = "FrmDownloadLogDataButtonClear";
            this.FrmDownloadLogDataButtonClear.Size = new System.Drawing.Size(75, 23);
            this.FrmDownloadLogDataButtonClear.TabIndex = 26;
            this.FrmDownloadLogDataButtonClear.Text = @"Clear Log";
            this.FrmDownloadLogDataButtonClear.UseVisualStyleBackColor = true;
            this.FrmDownloadLogDataButtonClear.Click += new System.EventHandler(this.Click_FrmDownloadLogDataButtonClear);
            // 
            // FrmDownloadLogData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 272);
            this.ControlBox = false;
            this.Controls.Add(this.FrmDownloadLogDataButtonClear);
            this.Controls.Add(this.DlgScriptUploadGroupBoxScriptInfo);
            this.Controls.Add(this.FrmDownloadLogDataButtonClose);
            this.Controls.Add(this.FrmDownloadLogDataButtonDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 300);
            this.Name = "FrmDownloadLogData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = @"Log Data Manager";
            this.Load += new System.EventHandler(this.Load_FrmDownloadLogData);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_FrmDownloadLogData);
            this.DlgScriptUploadGroupBoxScriptInfo.ResumeLayout(false);
            this.DlgScriptUploadGroupBoxScriptInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrmDownloadLogDataNumericUpDownChannelValue)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}//end namespace
