#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion


namespace RenviLio
{
    /// <summary>
    /// Extended Windows Forms form class to create 
    /// a script upload window dialog window.
    /// </summary>
    public partial class FrmUploadScript : System.Windows.Forms.Form
    {
        #region Declaration Section
        #region Constant Declarations
        /// <summary>
        /// CRC 16 polynomial (reversed).
        /// </summary>
        private const ushort CRCPOLY = 0xA001;
        #endregion

        #region Variable Declarations
        // CRC lookup table and read buffer
        private ushort[] m_CRC16Table;
        /// <summary>
        /// Single-byte buffer, reallocated on every CRC calculation.
        /// </summary>
        private byte[] m_byteBuffer;

        // Script file information
        private ValueType m_FileDateTimeInfo;
        private FileInfo m_FileInfo;
        private FileStream m_FileStream;
        private string m_sFilePath;
        private string m_sFileName;
        private string m_sCRC;
        private string m_sCreationDate;
        private string m_sFileData;
        /// <summary>
        /// Set by the Upload button to bytes six to eight as "XX-XX-XX", or to empty when
        /// validation fails.
        /// </summary>
        private string m_sUpdateMacAddress;
        private long m_iFileLength;

        // Location of the parent window
        private ValueType m_ParentLocation;
        #endregion

        #region Type Declarations
        /// <summary>
        /// Parameter order here fixes the order of the object array built in
        /// CrossThread_UpdateUploadScriptFormControls.
        /// </summary>
        public delegate void UpdateFrmUploadScriptFormControlsDelegate(
                        string l_sScriptNameInfo,
                        string l_sScriptDateInfo,
                        string l_sScriptCRCInfo,
                        string l_sScriptStatusInfo,
                        UInt16 l_iProgressBarProgress,
                        UInt16 l_iProgressBarStep,
                        bool l_bScriptButtonOpen,
                        bool l_bScriptButtonCancel,
                        bool l_bScriptButtonClose,
                        bool l_bScriptButtonUpload,
                        bool l_bScriptTextBoxesMacAddress,
                        bool l_bScriptNumericUpDownChannel
            );

        /// <summary>
        /// Define a event handler delegate
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        public delegate void DemandUploadScriptEventHandler(
                        object l_Sender, 
                        EventArgs l_EventArgs
            );
        /// <summary>
        /// Raised when Cancel is clicked during an upload.
        /// </summary>
        public delegate void DemandCancelUploadScriptEventHandler(
                        object l_Sender, 
                        EventArgs l_EventArgs
            );
        #endregion

        #region Events
        /// <summary>
        /// Raised when the user clicks on the upload button
        /// </summary>
        public event DemandUploadScriptEventHandler DemandUploadScript;
        /// <summary>
        /// Raised after Cancel has disabled itself; see OnDemandCancelUploadScript.
        /// </summary>
        public event DemandCancelUploadScriptEventHandler DemandCancelUploadScript;
        #endregion

        #region Structure Declarations
        #endregion
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public FrmUploadScript()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Class Property Procedures
        /// <summary>
        /// Location of window/form.
        /// </summary>
        public ValueType WindowLocation
        {
            get
            {
                // Stored boxed as ValueType; callers must unbox to the type they stored.
                return m_ParentLocation;
            }
            set
            {
                m_ParentLocation = value;
            }
        }

        /// <summary>
        /// Is the open script file button enabled/usable?
        /// </summary>
        public bool ButtonOpenEnabled
        {
            get
            {
                return FrmUploadScriptButtonOpen.Enabled;
            }
            set
            {
                FrmUploadScriptButtonOpen.Enabled = value;
            }
        }

        /// <summary>
        /// Is the close script window button enabled/usable?
        /// </summary>
        public bool ButtonCloseEnabled
        {
            get
            {
                return FrmUploadScriptButtonClose.Enabled;
            }
            set
            {
                FrmUploadScriptButtonClose.Enabled = value;
            }
        }

        /// <summary>
        /// Is the cancel script button enabled/usable?
        /// </summary>
        public bool ButtonCancelEnabled
        {
            get
            {
                return FrmUploadScriptButtonCancel.Enabled;
            }
            set
            {
                FrmUploadScriptButtonCancel.Enabled = value;
            }
        }

        /// <summary>
        /// Is the upload script button enabled/usable?
        /// </summary>
        public bool ButtonUploadEnabled
        {
            get
            {
                return FrmUploadScriptButtonUpload.Enabled;
            }
            set
            {
                FrmUploadScriptButtonUpload.Enabled = value;
            }
        }

        /// <summary>
        /// Script name label text.
        /// </summary>
        public string ScriptNameLabelText
        {
            get
            {
                return FrmUploadScriptLabelScriptNameInfo.Text;
            }
            set
            {
                FrmUploadScriptLabelScriptNameInfo.Text = value;
            }
        }

        /// <summary>
        /// Script date label text.
        /// </summary>
        public string ScriptDateLabelText
        {
            get
            {
                return FrmUploadScriptLabelScriptDateInfo.Text;
            }
            set
            {
                FrmUploadScriptLabelScriptDateInfo.Text = value;
            }
        }

        /// <summary>
        /// CRC label text.
        /// </summary>
        public string CRCLabelInfoText
        {
            get
            {
                return FrmUploadScriptLabelCRCInfo.Text;
            }
            set
            {
                FrmUploadScriptLabelCRCInfo.Text = value;
            }
        }

        /// <summary>
        /// Upload script status label text.
        /// </summary>
        public string StatusLabelText
        {
            get
            {
                return FrmUploadScriptLabelStatusInfo.Text;
            }
            set
            {
                FrmUploadScriptLabelStatusInfo.Text = value;
            }
        }

        /// <summary>
        /// Progress bar increment step value.
        /// </summary>
        public Int16 ProgressBarStep
        {
            get
            {
                // Narrowing cast; a Step above 32767 would wrap to a negative value.
                return (Int16)FrmUploadScriptProgressBarProgress.Step;
            }
            set
            {
                FrmUploadScriptProgressBarProgress.Step = value;
            }
        }

        /// <summary>
        /// Progress bar current value.
        /// </summary>
        public Int16 ProgressBarValue
        {
            get
            {
                // Narrowing cast; the bar's Value is assumed to fit in Int16.
                return (Int16)FrmUploadScriptProgressBarProgress.Value;
            }
            set
            {
                FrmUploadScriptProgressBarProgress.Value = value;
            }
        }

        /// <summary>
        /// Is the script channel up/down number control enabled?
        /// </summary>
        public bool ChannelUpDownEnabled
        {
            get
            {
                return FrmUploadScriptNumericUpDownChannelValue.Enabled;
            }
            set
            {
                FrmUploadScriptNumericUpDownChannelValue.Enabled = value;
            }
        }

        /// <summary>
        /// MAC address byte four text box.
        /// </summary>
        public bool MacAddressByteFourEnabled
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteFour.Enabled;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteFour.Enabled = value;
            }
        }

        /// <summary>
        /// MAC address byte five text box.
        /// </summary>
        public bool MacAddressByteFiveEnabled
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteFive.Enabled;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteFive.Enabled = value;
            }
        }

        /// <summary>
        /// MAC address byte six text box.
        /// </summary>
        public bool MacAddressByteSixEnabled
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteSix.Enabled;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteSix.Enabled = value;
            }
        }

        /// <summary>
        /// MAC address byte seven text box.
        /// </summary>
        public bool MacAddressByteSevenEnabled
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteSeven.Enabled;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteSeven.Enabled = value;
            }
        }

        /// <summary>
        /// MAC address byte eight text box.
        /// </summary>
        public bool MacAddressByteEightEnabled
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteEight.Enabled;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteEight.Enabled = value;
            }
        }

        /// <summary>
        /// MAC address byte four text box text.
        /// </summary>
        public string MacAddressByteFour
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteFour.Text;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteFour.Text = value;
            }
        }

        /// <summary>
        /// MAC address byte five text box text.
        /// </summary>
        public string MacAddressByteFive
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteFive.Text;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteFive.Text = value;
            }
        }

        /// <summary>
        /// MAC address byte six text box text.
        /// </summary>
        public string MacAddressByteSix
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteSix.Text;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteSix.Text = value;
            }
        }

        /// <summary>
        /// MAC address byte seven text box text.
        /// </summary>
        public string MacAddressByteSeven
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteSeven.Text;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteSeven.Text = value;
            }
        }

        /// <summary>
        /// MAC address byte eight text box text.
        /// </summary>
        public string MacAddressByteEight
        {
            get
            {
                return FrmUploadScriptTextBoxMacAddressByteEight.Text;
            }
            set
            {
                FrmUploadScriptTextBoxMacAddressByteEight.Text = value;
            }
        }

        /// <summary>
        /// Value of the channel NumericUpDown control.
        /// </summary>
        public Decimal ChannelUpDownValue
        {
            get
            {
                return FrmUploadScriptNumericUpDownChannelValue.Value;
            }
            set
            {
                FrmUploadScriptNumericUpDownChannelValue.Value = value;
            }
        }

        /// <summary>
        /// Full path to the script file.
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_sFilePath;
            }
            set
            {
                m_sFilePath = value;
            }
        }

        /// <summary>
        /// Full MAC address that the script will be updated to.
        /// </summary>
        public string FullMacAddress
        {
            get
            {
                return m_sUpdateMacAddress;
            }
            set
            {
                m_sUpdateMacAddress = value;
            }
        }
        #endregion

        #region Class Method Procedures
        #region Protected Methods
        /// <summary>
        /// Release the unmanaged resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        // components stays null unless the designer adds something to it, hence
                        // the check.
                        components.Dispose();
                    }
                }
                finally
                {	
                    // base.Dispose runs in finally, so the form is released even if disposing the
                    // components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Raise the upload script event to all subscribers.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        protected void RaiseEvent_DemandUploadScript(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null call.
            DemandUploadScriptEventHandler m_Handler = DemandUploadScript;
            if (m_Handler != null)
            {
                m_Handler(l_Sender, l_EventArgs);
            }
        }

        /// <summary>
        /// Raise the cancel upload script event to all subscribers.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        protected void RaiseEvent_DemandCancelUploadScript(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            // Same local copy as above, for the cancel event.
            DemandCancelUploadScriptEventHandler m_Handler = DemandCancelUploadScript;
            if (m_Handler != null)
            {
                m_Handler(l_Sender, l_EventArgs);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Update this form's controls from another thread.
        /// </summary>
        /// <remarks>
        /// This uses self reference threading. Meaning, do not 
        /// make any references to this function's class in the 
        /// call to the function, else a deadlock may occur!
        /// </remarks>
        public void CrossThread_UpdateUploadScriptFormControls(
                        string l_sScriptNameInfo,
                        string l_sScriptDateInfo,
                        string l_sScriptCRCInfo,
                        string l_sScriptStatusInfo,
                        UInt16 l_iProgressBarProgress,
                        UInt16 l_iProgressBarStep,
                        bool l_bScriptButtonOpen,
                        bool l_bScriptButtonCancel,
                        bool l_bScriptButtonClose,
                        bool l_bScriptButtonUpload,
                        bool l_bScriptTextBoxesMacAddress,
                        bool l_bScriptNumericUpDownChannel)
        {
            // Holds the twelve values handed to Invoke; their order must match the delegate's
            // parameter list exactly.
            Object[] m_objParameters = null;

            //
            // InvokeRequired requires a call to the control handle, 
            // if that happens before the Window handle is created 
            // the process itself will create a window for you.
            //
            UpdateFrmUploadScriptFormControlsDelegate m_Delegate = null;
            
            //
            // Check the current calling thread
            //
            if(this.InvokeRequired == true)
            {
                //
                // This always requires an invoke call
                //
                m_Delegate = 
                        new UpdateFrmUploadScriptFormControlsDelegate(
                                            CrossThread_UpdateUploadScriptFormControls
                                    );

                //
                // Create a place holder for parameters
                //
                m_objParameters = new Object[12];

                //
                // Set parameter values
                //
                m_objParameters[0] = l_sScriptNameInfo;
                // Slots 1 to 11 follow the delegate order; index 4 is progress and 5 is step, the
                // reverse of the order in which the else branch applies them.
                m_objParameters[1] = l_sScriptDateInfo;
                m_objParameters[2] = l_sScriptCRCInfo;
                m_objParameters[3] = l_sScriptStatusInfo;
                m_objParameters[4] = l_iProgressBarProgress;
                m_objParameters[5] = l_iProgressBarStep;
                m_objParameters[6] = l_bScriptButtonOpen;
                m_objParameters[7] = l_bScriptButtonCancel;
                m_objParameters[8] = l_bScriptButtonClose;
                m_objParameters[9] = l_bScriptButtonUpload;
                m_objParameters[10] = l_bScriptTextBoxesMacAddress;
                m_objParameters[11] = l_bScriptNumericUpDownChannel;

                //
                // Invoke the call from this form's thread
                //
                this.Invoke(m_Delegate, m_objParameters);
            }
            else
            {
                //
                // Update controls
                //
                ScriptNameLabelText = l_sScriptNameInfo;
                // Each value is written to its own control; every label setter replaces the text
                // outright.
                ScriptDateLabelText = l_sScriptDateInfo;
                CRCLabelInfoText = l_sScriptCRCInfo;
                StatusLabelText = l_sScriptStatusInfo;
                // The step is set before the value. Both are cast from UInt16 to Int16, so inputs
                // above 32767 become negative. ProgressBar throws if Value is outside its
                // Minimum..Maximum range, which is 0..100 unless set elsewhere.
                ProgressBarStep = (Int16)l_iProgressBarStep;
                ProgressBarValue = (Int16)l_iProgressBarProgress;
                ButtonOpenEnabled = l_bScriptButtonOpen;
                ButtonCloseEnabled = l_bScriptButtonClose;
                ButtonUploadEnabled = l_bScriptButtonUpload;
                ButtonCancelEnabled = l_bScriptButtonCancel;
                ChannelUpDownEnabled = l_bScriptNumericUpDownChannel;
                // A single flag enables or disables boxes four to eight together; boxes one to
                // three are not changed here.
                MacAddressByteFourEnabled = l_bScriptTextBoxesMacAddress;
                MacAddressByteFiveEnabled = l_bScriptTextBoxesMacAddress;
                MacAddressByteSixEnabled = l_bScriptTextBoxesMacAddress;
                MacAddressByteSevenEnabled = l_bScriptTextBoxesMacAddress;
                MacAddressByteEightEnabled = l_bScriptTextBoxesMacAddress;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Cancel loading of a script event.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        private void Click_FrmUploadScriptButtonCancel(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            OnDemandCancelUploadScript(l_Sender, l_EventArgs);
        }

        /// <summary>
        /// Close this dialog
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        private void Click_FrmUploadScriptButtonClose(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            // Set return type
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Open a script file and show its name, date, length and CRC.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        /// <remarks>
        /// 1. The CRC is written as the settings tab shows it and the upload
        ///    worker compares it with the node's CRC: "0x" and four upper-case
        ///    hex digits.
        /// 2. The upload worker reads the file again through FilePath.
        /// </remarks>
        private void Click_FrmUploadScriptButtonOpen(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            #region Define local variable(s) and constant(s)
            System.Exception m_Exception;
            #endregion

            #region Initialize local variable(s)
            m_Exception = null;
            #endregion

            FrmUploadScriptOpenFileDialog.Title = "Open Script File";
            FrmUploadScriptOpenFileDialog.FileName = string.Empty;

            if (FrmUploadScriptOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // 2
                    m_sFilePath = FrmUploadScriptOpenFileDialog.FileName;
                    m_FileInfo = new FileInfo(m_sFilePath);
                    m_sFileName = m_FileInfo.Name;
                    m_sCreationDate = m_FileInfo.CreationTime.ToString();
                    m_iFileLength = m_FileInfo.Length;

                    m_FileStream = m_FileInfo.OpenRead();
                    try
                    {
                        // 1
                        m_sCRC = string.Format("0x{0:X4}", (UInt16)Helper_CRC16Calculate(m_FileStream));
                    }
                    finally
                    {
                        m_FileStream.Close();
                    }

                    // A script is open: Upload, Open and Close are usable, Cancel is not
                    CrossThread_UpdateUploadScriptFormControls(
                        m_sFileName,
                        m_sCreationDate,
                        m_sCRC,
                        string.Format("File length: {0} bytes", m_iFileLength),
                        0,
                        1,
                        true,
                        false,
                        true,
                        true,
                        true,
                        true);
                }
                catch (System.Exception ex)
                {
                    m_Exception = ex;
                    // No file is left for the upload
                    m_sFilePath = string.Empty;

                    // Update message window
                    FrmMessageWindow.WriteLine(m_Exception.Message,
                                               string.Format("Click_FrmUploadScriptButtonOpen()"), 
                                               FrmMessageWindow.messageType.EXCEPTION);

                    CrossThread_UpdateUploadScriptFormControls(
                        string.Format("-"),
                        string.Format("-"),
                        string.Format("-"),
                        string.Format("Could not open the script file."),
                        0,
                        1,
                        true,
                        false,
                        true,
                        false,
                        true,
                        true);
                }
            }
        }

        /// <summary>
        /// Upload a logger script to the specified logger.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        /// <remarks>
        /// 1. Check that the mac address fields contain correct values.
        /// </remarks>
        private void Click_FrmUploadScriptButtonUpload(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            #region Define local variable(s) and constant(s)
            bool m_bFailValidation;
            System.Exception m_Exception;
            UInt16 m_iMacAddressByteOne = 0;
            UInt16 m_iMacAddressByteTwo = 0;
            UInt16 m_iMacAddressByteThree = 0;
            UInt16 m_iMacAddressByteFour = 0;
            UInt16 m_iMacAddressByteFive = 0;
            UInt16 m_iMacAddressByteSix = 0;
            UInt16 m_iMacAddressByteSeven = 0;
            UInt16 m_iMacAddressByteEight = 0;
            #endregion

            #region Initialize local variable(s)
            m_bFailValidation = false;
            m_Exception = null;
            #endregion


            #region Check Each Mac Address Byte
            // Catch exceptions
            try
            {
                //
                // 1. Convert hex to an Int16
                //
                m_iMacAddressByteOne = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteOne.Text, 16);
                // Convert.ToInt16 with base 16 throws on an empty or non-hex box, and that lands
                // in the catch below as a failed validation. MaxLength of 2 limits each box to
                // 0x00..0xFF.
                m_iMacAddressByteTwo = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteTwo.Text, 16);
                m_iMacAddressByteThree = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteThree.Text, 16);
                m_iMacAddressByteFour = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteFour.Text, 16);
                m_iMacAddressByteFive = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteFive.Text, 16);
                m_iMacAddressByteSix = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteSix.Text, 16);
                m_iMacAddressByteSeven = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteSeven.Text, 16);
                m_iMacAddressByteEight = (UInt16)Convert.ToInt16(FrmUploadScriptTextBoxMacAddressByteEight.Text, 16);

                //
                // 2. Check the validity of each value.
                //    Any value outside of a single byte fails validation.
                //
                // Has everything passed acceptability check thus far?
                if (m_iMacAddressByteOne >= 0 && m_iMacAddressByteOne  <= 255 && 
                    m_iMacAddressByteTwo >= 0 && m_iMacAddressByteTwo <= 255 &&
                    m_iMacAddressByteThree >= 0 && m_iMacAddressByteThree <= 255 &&
                    m_iMacAddressByteFour >= 0 && m_iMacAddressByteFour <= 255 &&
                    m_iMacAddressByteFive >= 0 && m_iMacAddressByteFive <= 255 &&
                    m_iMacAddressByteSix >= 0 && m_iMacAddressByteSix <= 255 &&
                    m_iMacAddressByteSeven >= 0 && m_iMacAddressByteSeven <= 255 &&
                    m_iMacAddressByteEight >= 0 && m_iMacAddressByteEight <= 255)
                {
                    m_bFailValidation = false;

                    //
                    // Copy the mac address to the variable
                    //
                    m_sUpdateMacAddress = 
                        string.Format("{0}-{1}-{2}",
                                       FrmUploadScriptTextBoxMacAddressByteSix.Text,
                                       FrmUploadScriptTextBoxMacAddressByteSeven.Text,
                                       FrmUploadScriptTextBoxMacAddressByteEight.Text);
                }
                else
                {
                    m_bFailValidation = true;
                    // An empty address marks a failed entry, so a stale address from an earlier
                    // click is never left behind.
                    m_sUpdateMacAddress = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                // Record the exception and set fail flag to true
                m_Exception = ex;
                // Any parse exception counts as a failed address; it is logged to the message
                // window and the user sees the same message box as for an out-of-range value.
                m_bFailValidation = true;
                m_sUpdateMacAddress = string.Empty;

                // Update message window
                FrmMessageWindow.WriteLine(m_Exception.Message,
                                           string.Format("Click_FrmUploadScriptButtonUpload()"), 
                                           FrmMessageWindow.messageType.EXCEPTION);
            }
            #endregion

            //
            // Only continue if the logger MAC address was acceptable
            //
            if(m_bFailValidation == false)
            {
                #region Logger System MAC address was acceptable
                // Disable commands and show cancel
                FrmUploadScriptButtonUpload.Enabled = false;
                // Cancel becomes the only command open while the upload runs.
                FrmUploadScriptButtonCancel.Enabled = true;
                FrmUploadScriptButtonOpen.Enabled = false;
                FrmUploadScriptButtonClose.Enabled = false;

                // Call defined event
                OnDemandUploadScript(l_Sender, l_EventArgs);
                #endregion
            }
            else
            {
                #region LOGGER System MAC address was not acceptable
                // Display error window
                MessageBox.Show(
                                string.Format("The MAC address values do not " +
                                              "fall within an acceptable range! " + 
                                              "Please correct the value(s) " +
                                              "before proceeding.", 
                                              new object[0]),
                                string.Format("MAC Address Value(s) " +
                                              "Unacceptable!", 
                                              new object[0]),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.DefaultDesktopOnly,
                                false
                               );
                #endregion
            }
        }

        /// <summary>
        /// Detect windows closing event.
        /// </summary>
        private void FormClosing_FrmUploadScript(
                            object l_Sender,
                            FormClosingEventArgs l_EventArgs
            )
        {
            //
            // Only allow the window to be closed if the button clicked 
            // calls the command that sets this property.
            //
            if(FrmUploadScriptButtonClose.Enabled == false)
            {
                // The dialog has no control box, so once the Close button is disabled, any other
                // attempt to close the form is cancelled here.
                l_EventArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Calculate the CRC16 value of the open script file.
        /// </summary>
        /// <param name="l_FileStream">Open script file to check</param>
        /// <returns>See description above</returns>
        private Int16 Helper_CRC16Calculate(FileStream l_FileStream)
        {
            #region Define local variable(s) and constant(s)
            UInt16 m_iCRC = 0;
            UInt16 m_iCheckByteOne = 0;
            UInt16 m_iCheckByteTwo = 0;
            UInt16 m_iTotalBytes = 0;
            // Total length read from the script's two-byte header; the loop below stops once this
            // many bytes, header included, are counted.
            uint m_iCount = 0;
            #endregion

            #region Initialize local variable(s)
            m_iCRC = 0;
            m_iCheckByteOne = 0;
            m_iCheckByteTwo = 0;
            m_iTotalBytes = 0;
            m_iCount = 0;
            #endregion


            //
            // Initialize crc table
            //
            Helper_CRC16Initialize();

            //
            // Read the script file and calculate the CRC
            //
            #region Read Payload Size (Total Script Size)
            // Read first byte of script, which holds the high byte of the payload
            // size count (total size of the script file).
            m_iCheckByteOne = (UInt16)l_FileStream.ReadByte();
            // The two header bytes count toward the total, so a header value of 300 leaves 298
            // payload bytes for the loop.
            m_iCount = m_iCount + 1;

            // Read second byte of script, which holds the low byte of the payload
            // size count (total size of the script file).
            m_iCheckByteTwo = (UInt16)l_FileStream.ReadByte();
            m_iCount = m_iCount + 1;

            //
            // 1. Construct the total bytes (Script File Size).
            m_iTotalBytes = (UInt16)((m_iCheckByteOne << 8) | m_iCheckByteTwo);
            #endregion
            
            // Add the payload size bytes to the CRC
            m_iCRC = Helper_CRC16Iterate(m_iCRC, (sbyte)m_iCheckByteOne);
            m_iCRC = Helper_CRC16Iterate(m_iCRC, (sbyte)m_iCheckByteTwo);

            // Single byte read buffer
            m_byteBuffer = new byte[1];

            // calculate the CRC on the remaining data
            while(m_iCount < m_iTotalBytes)
            {
                // Clean the byte buffer
                System.Array.Clear(m_byteBuffer, 0, m_byteBuffer.Length);

                // Read a byte
                l_FileStream.Read(m_byteBuffer, 0, 1);
                // The count advances by one on every pass whether or not Read returned a byte; a
                // byte that is not read leaves the cleared zero in the buffer, and that zero is
                // what goes into the CRC.
                m_iCount = m_iCount + (uint)m_byteBuffer.Length;

                // Update CRC
                m_iCRC = Helper_CRC16Iterate(m_iCRC, (sbyte)m_byteBuffer[0]);
            }

            // The cast keeps the 16 bits unchanged, so a register of 0xC0C1 comes back as a
            // negative Int16.
            return (Int16)(m_iCRC);
        }

        /// <summary>
        /// Initialize the CRC 16 table.
        /// </summary>
        private void Helper_CRC16Initialize()
        {
            #region Define local variable(s) and constant(s)
            uint m_iCount;
            ushort m_iCRC;
            ushort m_iValue;
            uint m_iIndex;
            #endregion

            #region Initialize local variable(s)
            m_iCount = 0;
            m_iCRC = 0;
            m_iValue = 0;
            m_iIndex = 0;
            #endregion

            //
            // Build the CRC table
            //
            m_CRC16Table = new ushort[256];

            //
            // Run 256 times
            //
            for(m_iCount = 0; m_iCount < 256; m_iCount++)
            {
                //
                // Initialize variables
                //
                m_iCRC = 0x0000;
                // Worked entry: n = 1 gives 0xA001 after the first round and 0xC0C1 after all
                // eight, so table[1] = 0xC0C1; table[0] is always 0.
                m_iValue = (ushort)m_iCount;

                //
                // Initialize loop 8 times
                //
                for(m_iIndex = 0; m_iIndex < 8; m_iIndex++)
                {
                    // Only the low bits matter here, because both registers shift right one place
                    // per round.
                    if(((m_iCRC ^ m_iValue) & 0x01) != 0)
                    {
                        //
                        // If CRC register low bit XOR with lowest bit 
                        // of value is non-zero, then shift CRC register 
                        // and XOR with CRCPOLY
                        //
                        m_iCRC = (ushort)((m_iCRC >> 1) ^ CRCPOLY);
                    }
                    else
                    {
                        //
                        // Shift just the CRC register right
                        //
                        m_iCRC = (ushort)(m_iCRC >> 1);
                    }

                    //
                    // Shift temporary register also
                    //
                    m_iValue = (ushort)(m_iValue >> 1);
                }

                //
                // Store CRC into table
                //
                m_CRC16Table[m_iCount] = m_iCRC;
            }
        }

        /// <summary>
        /// Iterate the CRC 16 value using the lookup table 
        /// and next value in the byte to check.
        /// </summary>
        /// <param name="l_iCRC">Current CRC 16, always returned.</param>
        /// <param name="l_cCheckByte">Next value in the byte to check. See output parameter.</param>
        /// <returns>See output parameter</returns>
        private UInt16 Helper_CRC16Iterate(UInt16 l_iCRC, sbyte l_cCheckByte)
        {
            #region Define local variable(s) and constant(s)
            UInt16 m_iIndex = 0;
            UInt16 m_cValue;
            #endregion

            // Convert byte to an unsigned short
            m_cValue = (UInt16)(l_cCheckByte & 0x00FF);
            // XOR with CRC
            m_iIndex = (UInt16)(l_iCRC ^ m_cValue);
            // Left 8 / right 8
            l_iCRC = (UInt16)((l_iCRC >> 8) ^ m_CRC16Table[(m_iIndex & 0x00FF)]);

            return l_iCRC;
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteOne(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                // Only hex digit keys, numpad digits, Backspace, Delete and the arrow keys get
                // through.
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteTwo(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteThree(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteFour(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteFive(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteSix(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteSeven(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Check values of key press when user enters characters/numbers.
        /// </summary>
        /// <remarks>
        /// Only hexadecimal characters allowed in this text box control.
        /// </remarks>
        private void KeyDown_FrmUploadScriptTextBoxMacAddressByteEight(
                                object l_Sender, 
                                KeyEventArgs l_EventArgs
                    )
        {
            //
            // Hexadecimal format, characters and numbers allowed
            //
            if ((l_EventArgs.Control == false) && 
                (l_EventArgs.Alt == false) &&
                (l_EventArgs.Shift == false))
            {
                if (FrmDownloadLogData.CheckMacKey(l_EventArgs.KeyCode) == false)
                {
                    l_EventArgs.SuppressKeyPress = true;
                }
            }
            else
            {
                // Ignore all events that involve control, alt, and shift keys
                l_EventArgs.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Inform event that cancel upload script button was clicked.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        private void OnDemandCancelUploadScript(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            //
            // 1. Diable cancel button to prevent multiple commands from being 
            //    passed through to the parent form.
            //
            FrmUploadScriptButtonCancel.Enabled = false;
            // The form itself is passed as sender, not the button that was clicked.
            RaiseEvent_DemandCancelUploadScript(this, l_EventArgs);
        }

        /// <summary>
        /// Inform event that upload script button was clicked.
        /// </summary>
        /// <param name="l_Sender">Source of the event caller.</param>
        /// <param name="l_EventArgs">Empty event arguments.</param>
        private void OnDemandUploadScript(
                            object l_Sender, 
                            EventArgs l_EventArgs
            )
        {
            // The form itself is passed as sender, so handlers can read FullMacAddress and the
            // channel from it.
            RaiseEvent_DemandUploadScript(this, l_EventArgs);
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteOne(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteOne.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteTwo.Focus();
            }
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteTwo(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteTwo.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteThree.Focus();
            }
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteThree(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteThree.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteFour.Focus();
            }
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteFour(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteFour.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteFive.Focus();
            }
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteFive(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteFive.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteSix.Focus();
            }
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteSix(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteSix.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteSeven.Focus();
            }
        }

        /// <summary>
        /// Automatically set the cursor in the next text box control
        /// if the current text box has its max length filled. Formatted
        /// for the mac address text box controls.
        /// </summary>
        /// <remarks>
        /// 1. Only forward (one way) movement is allowed.
        /// </remarks>
        private void TextChanged_FrmUploadScriptTextBoxMacAddressByteSeven(
                                        object l_Sender, 
                                        EventArgs l_EventArgs
                    )
        {
            // Set focus if length reached its max
            if (FrmUploadScriptTextBoxMacAddressByteSeven.Text.Length == 2)
            {
                // 1
                FrmUploadScriptTextBoxMacAddressByteEight.Focus();
            }
        }
        #endregion
        #endregion

        #region Class Implements
        #endregion

        #region Windows Forms Designer Section
        #region Class Data Elements
        // Private objects
        private System.Windows.Forms.Button FrmUploadScriptButtonOpen;
        /// <summary>
        /// Designer-generated fields. The MAC boxes have MaxLength 2 and upper casing. The channel
        /// box allows 0..15.
        /// </summary>
        private System.Windows.Forms.Button FrmUploadScriptButtonClose;
        private System.Windows.Forms.Button FrmUploadScriptButtonUpload;
        private System.Windows.Forms.Button FrmUploadScriptButtonCancel;
        private System.Windows.Forms.GroupBox DlgScriptUploadGroupBoxScriptInfo;
        private System.Windows.Forms.Label FrmUploadScriptLabelChannel;
        private System.Windows.Forms.Label FrmUploadScriptLabelStatus;
        private System.Windows.Forms.Label FrmUploadScriptLabelScriptName;
        private System.Windows.Forms.Label FrmUploadScriptLabelMacAddress;
        private System.Windows.Forms.Label FrmUploadScriptLabelScriptDate;
        private System.Windows.Forms.Label FrmUploadScriptLabelScriptDateInfo;
        private System.Windows.Forms.Label FrmUploadScriptLabelScriptNameInfo;
        private System.Windows.Forms.Label FrmUploadScriptLabelStatusInfo;
        private System.Windows.Forms.Label FrmUploadScriptLabelProgress;
        private System.Windows.Forms.Label FrmUploadScriptLabelCRCInfo;
        private System.Windows.Forms.Label FrmUploadScriptLabelCRC;
        private System.Windows.Forms.NumericUpDown FrmUploadScriptNumericUpDownChannelValue;
        private System.Windows.Forms.OpenFileDialog FrmUploadScriptOpenFileDialog;
        private System.Windows.Forms.ProgressBar FrmUploadScriptProgressBarProgress;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteOne;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteTwo;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteThree;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteFour;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteFive;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteSix;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteSeven;
        private System.Windows.Forms.TextBox FrmUploadScriptTextBoxMacAddressByteEight;

        /// <summary>
        /// Required by Windows Forms Designer
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Class Methods
        /// <summary>
        /// Places the form where the main window stands, as the other dialogs do in OnLoad.
        /// </summary>
        private void Load_FrmUploadScript(object l_Sender, EventArgs l_EventArgs)
        {
            Point l_Location = (Point)m_ParentLocation;
            SetDesktopLocation(l_Location.X, l_Location.Y);
        }

        /// <summary>
        /// Required by Windows Forms Designer
        /// </summary>
        private void InitializeComponent()
        {
			this.DlgScriptUploadGroupBoxScriptInfo = new System.Windows.Forms.GroupBox();
			this.FrmUploadScriptNumericUpDownChannelValue = new System.Windows.Forms.NumericUpDown();
			this.FrmUploadScriptLabelChannel = new System.Windows.Forms.Label();
			this.FrmUploadScriptTextBoxMacAddressByteEight = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteSeven = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteSix = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteFive = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteFour = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteThree = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteTwo = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptTextBoxMacAddressByteOne = new System.Windows.Forms.TextBox();
			this.FrmUploadScriptLabelMacAddress = new System.Windows.Forms.Label();
			this.FrmUploadScriptButtonCancel = new System.Windows.Forms.Button();
			this.FrmUploadScriptLabelCRCInfo = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelCRC = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelScriptDateInfo = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelScriptDate = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelScriptNameInfo = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelStatusInfo = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelProgress = new System.Windows.Forms.Label();
			this.FrmUploadScriptButtonOpen = new System.Windows.Forms.Button();
			this.FrmUploadScriptLabelStatus = new System.Windows.Forms.Label();
			this.FrmUploadScriptLabelScriptName = new System.Windows.Forms.Label();
			this.FrmUploadScriptProgressBarProgress = new System.Windows.Forms.ProgressBar();
			this.FrmUploadScriptOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.FrmUploadScriptButtonClose = new System.Windows.Forms.Button();
			this.FrmUploadScriptButtonUpload = new System.Windows.Forms.Button();
			this.DlgScriptUploadGroupBoxScriptInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FrmUploadScriptNumericUpDownChannelValue)).BeginInit();
			this.SuspendLayout();
			// 
			// DlgScriptUploadGroupBoxScriptInfo
			// 
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptNumericUpDownChannelValue);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelChannel);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteEight);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteSeven);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteSix);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteFive);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteFour);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteThree);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteTwo);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptTextBoxMacAddressByteOne);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelMacAddress);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptButtonCancel);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelCRCInfo);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelCRC);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelScriptDateInfo);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelScriptDate);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelScriptNameInfo);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelStatusInfo);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelProgress);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptButtonOpen);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelStatus);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptLabelScriptName);
			this.DlgScriptUploadGroupBoxScriptInfo.Controls.Add(this.FrmUploadScriptProgressBarProgress);
			this.DlgScriptUploadGroupBoxScriptInfo.Location = new System.Drawing.Point(12, 12);
			this.DlgScriptUploadGroupBoxScriptInfo.Name = "DlgScriptUploadGroupBoxScriptInfo";
			this.DlgScriptUploadGroupBoxScriptInfo.Size = new System.Drawing.Size(331, 219);
			this.DlgScriptUploadGroupBoxScriptInfo.TabIndex = 0;
			this.DlgScriptUploadGroupBoxScriptInfo.TabStop = false;
			this.DlgScriptUploadGroupBoxScriptInfo.Text = "Options/Settings";
			// 
			// FrmUploadScriptNumericUpDownChannelValue
			// 
			this.FrmUploadScriptNumericUpDownChannelValue.Location = new System.Drawing.Point(96, 54);
			this.FrmUploadScriptNumericUpDownChannelValue.Maximum = new System.Decimal(new int[] {
																									 15,
																									 0,
																									 0,
																									 0});
			this.FrmUploadScriptNumericUpDownChannelValue.Name = "FrmUploadScriptNumericUpDownChannelValue";
			this.FrmUploadScriptNumericUpDownChannelValue.Size = new System.Drawing.Size(51, 20);
			this.FrmUploadScriptNumericUpDownChannelValue.TabIndex = 11;
			// 
			// FrmUploadScriptLabelChannel
			// 
			this.FrmUploadScriptLabelChannel.AutoSize = true;
			this.FrmUploadScriptLabelChannel.Location = new System.Drawing.Point(31, 58);
			this.FrmUploadScriptLabelChannel.Name = "FrmUploadScriptLabelChannel";
			this.FrmUploadScriptLabelChannel.Size = new System.Drawing.Size(49, 13);
			this.FrmUploadScriptLabelChannel.TabIndex = 10;
			this.FrmUploadScriptLabelChannel.Text = "Channel:";
			// 
			// FrmUploadScriptTextBoxMacAddressByteEight
			// 
			this.FrmUploadScriptTextBoxMacAddressByteEight.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteEight.Location = new System.Drawing.Point(299, 27);
			this.FrmUploadScriptTextBoxMacAddressByteEight.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteEight.Name = "FrmUploadScriptTextBoxMacAddressByteEight";
			this.FrmUploadScriptTextBoxMacAddressByteEight.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteEight.TabIndex = 9;
			this.FrmUploadScriptTextBoxMacAddressByteEight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteEight);
			// 
			// FrmUploadScriptTextBoxMacAddressByteSeven
			// 
			this.FrmUploadScriptTextBoxMacAddressByteSeven.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteSeven.Location = new System.Drawing.Point(270, 27);
			this.FrmUploadScriptTextBoxMacAddressByteSeven.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteSeven.Name = "FrmUploadScriptTextBoxMacAddressByteSeven";
			this.FrmUploadScriptTextBoxMacAddressByteSeven.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteSeven.TabIndex = 8;
			this.FrmUploadScriptTextBoxMacAddressByteSeven.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteSeven);
			this.FrmUploadScriptTextBoxMacAddressByteSeven.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteSeven);
			// 
			// FrmUploadScriptTextBoxMacAddressByteSix
			// 
			this.FrmUploadScriptTextBoxMacAddressByteSix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteSix.Location = new System.Drawing.Point(241, 27);
			this.FrmUploadScriptTextBoxMacAddressByteSix.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteSix.Name = "FrmUploadScriptTextBoxMacAddressByteSix";
			this.FrmUploadScriptTextBoxMacAddressByteSix.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteSix.TabIndex = 7;
			this.FrmUploadScriptTextBoxMacAddressByteSix.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteSix);
			this.FrmUploadScriptTextBoxMacAddressByteSix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteSix);
			// 
			// FrmUploadScriptTextBoxMacAddressByteFive
			// 
			this.FrmUploadScriptTextBoxMacAddressByteFive.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteFive.Location = new System.Drawing.Point(212, 27);
			this.FrmUploadScriptTextBoxMacAddressByteFive.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteFive.Name = "FrmUploadScriptTextBoxMacAddressByteFive";
			this.FrmUploadScriptTextBoxMacAddressByteFive.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteFive.TabIndex = 6;
			this.FrmUploadScriptTextBoxMacAddressByteFive.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteFive);
			this.FrmUploadScriptTextBoxMacAddressByteFive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteFive);
			// 
			// FrmUploadScriptTextBoxMacAddressByteFour
			// 
			this.FrmUploadScriptTextBoxMacAddressByteFour.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteFour.Location = new System.Drawing.Point(183, 27);
			this.FrmUploadScriptTextBoxMacAddressByteFour.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteFour.Name = "FrmUploadScriptTextBoxMacAddressByteFour";
			this.FrmUploadScriptTextBoxMacAddressByteFour.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteFour.TabIndex = 5;
			this.FrmUploadScriptTextBoxMacAddressByteFour.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteFour);
			this.FrmUploadScriptTextBoxMacAddressByteFour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteFour);
			// 
			// FrmUploadScriptTextBoxMacAddressByteThree
			// 
			this.FrmUploadScriptTextBoxMacAddressByteThree.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteThree.Location = new System.Drawing.Point(154, 27);
			this.FrmUploadScriptTextBoxMacAddressByteThree.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteThree.Name = "FrmUploadScriptTextBoxMacAddressByteThree";
			this.FrmUploadScriptTextBoxMacAddressByteThree.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteThree.TabIndex = 4;
			this.FrmUploadScriptTextBoxMacAddressByteThree.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteThree);
			this.FrmUploadScriptTextBoxMacAddressByteThree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteThree);
			// 
			// FrmUploadScriptTextBoxMacAddressByteTwo
			// 
			this.FrmUploadScriptTextBoxMacAddressByteTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteTwo.Location = new System.Drawing.Point(125, 27);
			this.FrmUploadScriptTextBoxMacAddressByteTwo.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteTwo.Name = "FrmUploadScriptTextBoxMacAddressByteTwo";
			this.FrmUploadScriptTextBoxMacAddressByteTwo.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteTwo.TabIndex = 3;
			this.FrmUploadScriptTextBoxMacAddressByteTwo.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteTwo);
			this.FrmUploadScriptTextBoxMacAddressByteTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteTwo);
			// 
			// FrmUploadScriptTextBoxMacAddressByteOne
			// 
			this.FrmUploadScriptTextBoxMacAddressByteOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.FrmUploadScriptTextBoxMacAddressByteOne.Location = new System.Drawing.Point(96, 27);
			this.FrmUploadScriptTextBoxMacAddressByteOne.MaxLength = 2;
			this.FrmUploadScriptTextBoxMacAddressByteOne.Name = "FrmUploadScriptTextBoxMacAddressByteOne";
			this.FrmUploadScriptTextBoxMacAddressByteOne.Size = new System.Drawing.Size(23, 20);
			this.FrmUploadScriptTextBoxMacAddressByteOne.TabIndex = 2;
			this.FrmUploadScriptTextBoxMacAddressByteOne.TextChanged += new System.EventHandler(this.TextChanged_FrmUploadScriptTextBoxMacAddressByteOne);
			this.FrmUploadScriptTextBoxMacAddressByteOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmUploadScriptTextBoxMacAddressByteOne);
			// 
			// FrmUploadScriptLabelMacAddress
			// 
			this.FrmUploadScriptLabelMacAddress.AutoSize = true;
			this.FrmUploadScriptLabelMacAddress.Location = new System.Drawing.Point(8, 31);
			this.FrmUploadScriptLabelMacAddress.Name = "FrmUploadScriptLabelMacAddress";
			this.FrmUploadScriptLabelMacAddress.Size = new System.Drawing.Size(72, 13);
			this.FrmUploadScriptLabelMacAddress.TabIndex = 1;
			this.FrmUploadScriptLabelMacAddress.Text = "Mac Address:";
			// 
			// FrmUploadScriptButtonCancel
			// 
			this.FrmUploadScriptButtonCancel.Location = new System.Drawing.Point(270, 161);
			this.FrmUploadScriptButtonCancel.Name = "FrmUploadScriptButtonCancel";
			this.FrmUploadScriptButtonCancel.Size = new System.Drawing.Size(51, 23);
			this.FrmUploadScriptButtonCancel.TabIndex = 21;
			this.FrmUploadScriptButtonCancel.Text = "Cancel";
			this.FrmUploadScriptButtonCancel.UseVisualStyleBackColor = true;
			this.FrmUploadScriptButtonCancel.Click += new System.EventHandler(this.Click_FrmUploadScriptButtonCancel);
			// 
			// FrmUploadScriptLabelCRCInfo
			// 
			this.FrmUploadScriptLabelCRCInfo.AutoSize = true;
			this.FrmUploadScriptLabelCRCInfo.Location = new System.Drawing.Point(96, 139);
			this.FrmUploadScriptLabelCRCInfo.Name = "FrmUploadScriptLabelCRCInfo";
			this.FrmUploadScriptLabelCRCInfo.Size = new System.Drawing.Size(10, 13);
			this.FrmUploadScriptLabelCRCInfo.TabIndex = 18;
			this.FrmUploadScriptLabelCRCInfo.Text = "-";
			// 
			// FrmUploadScriptLabelCRC
			// 
			this.FrmUploadScriptLabelCRC.AutoSize = true;
			this.FrmUploadScriptLabelCRC.Location = new System.Drawing.Point(48, 139);
			this.FrmUploadScriptLabelCRC.Name = "FrmUploadScriptLabelCRC";
			this.FrmUploadScriptLabelCRC.Size = new System.Drawing.Size(32, 13);
			this.FrmUploadScriptLabelCRC.TabIndex = 17;
			this.FrmUploadScriptLabelCRC.Text = "CRC:";
			// 
			// FrmUploadScriptLabelScriptDateInfo
			// 
			this.FrmUploadScriptLabelScriptDateInfo.AutoSize = true;
			this.FrmUploadScriptLabelScriptDateInfo.Location = new System.Drawing.Point(96, 112);
			this.FrmUploadScriptLabelScriptDateInfo.Name = "FrmUploadScriptLabelScriptDateInfo";
			this.FrmUploadScriptLabelScriptDateInfo.Size = new System.Drawing.Size(10, 13);
			this.FrmUploadScriptLabelScriptDateInfo.TabIndex = 16;
			this.FrmUploadScriptLabelScriptDateInfo.Text = "-";
			// 
			// FrmUploadScriptLabelScriptDate
			// 
			this.FrmUploadScriptLabelScriptDate.AutoSize = true;
			this.FrmUploadScriptLabelScriptDate.Location = new System.Drawing.Point(17, 112);
			this.FrmUploadScriptLabelScriptDate.Name = "FrmUploadScriptLabelScriptDate";
			this.FrmUploadScriptLabelScriptDate.Size = new System.Drawing.Size(63, 13);
			this.FrmUploadScriptLabelScriptDate.TabIndex = 15;
			this.FrmUploadScriptLabelScriptDate.Text = "Script Date:";
			// 
			// FrmUploadScriptLabelScriptNameInfo
			// 
			this.FrmUploadScriptLabelScriptNameInfo.AutoSize = true;
			this.FrmUploadScriptLabelScriptNameInfo.Location = new System.Drawing.Point(96, 85);
			this.FrmUploadScriptLabelScriptNameInfo.Name = "FrmUploadScriptLabelScriptNameInfo";
			this.FrmUploadScriptLabelScriptNameInfo.Size = new System.Drawing.Size(10, 13);
			this.FrmUploadScriptLabelScriptNameInfo.TabIndex = 13;
			this.FrmUploadScriptLabelScriptNameInfo.Text = "-";
			// 
			// FrmUploadScriptLabelStatusInfo
			// 
			this.FrmUploadScriptLabelStatusInfo.AutoSize = true;
			this.FrmUploadScriptLabelStatusInfo.Location = new System.Drawing.Point(96, 193);
			this.FrmUploadScriptLabelStatusInfo.Name = "FrmUploadScriptLabelStatusInfo";
			this.FrmUploadScriptLabelStatusInfo.Size = new System.Drawing.Size(10, 13);
			this.FrmUploadScriptLabelStatusInfo.TabIndex = 23;
			this.FrmUploadScriptLabelStatusInfo.Text = "-";
			// 
			// FrmUploadScriptLabelProgress
			// 
			this.FrmUploadScriptLabelProgress.AutoSize = true;
			this.FrmUploadScriptLabelProgress.Location = new System.Drawing.Point(29, 166);
			this.FrmUploadScriptLabelProgress.Name = "FrmUploadScriptLabelProgress";
			this.FrmUploadScriptLabelProgress.Size = new System.Drawing.Size(51, 13);
			this.FrmUploadScriptLabelProgress.TabIndex = 19;
			this.FrmUploadScriptLabelProgress.Text = "Progress:";
			// 
			// FrmUploadScriptButtonOpen
			// 
			this.FrmUploadScriptButtonOpen.Location = new System.Drawing.Point(270, 80);
			this.FrmUploadScriptButtonOpen.Name = "FrmUploadScriptButtonOpen";
			this.FrmUploadScriptButtonOpen.Size = new System.Drawing.Size(51, 23);
			this.FrmUploadScriptButtonOpen.TabIndex = 14;
			this.FrmUploadScriptButtonOpen.Text = "Open";
			this.FrmUploadScriptButtonOpen.UseVisualStyleBackColor = true;
			this.FrmUploadScriptButtonOpen.Click += new System.EventHandler(this.Click_FrmUploadScriptButtonOpen);
			// 
			// FrmUploadScriptLabelStatus
			// 
			this.FrmUploadScriptLabelStatus.AutoSize = true;
			this.FrmUploadScriptLabelStatus.Location = new System.Drawing.Point(40, 193);
			this.FrmUploadScriptLabelStatus.Name = "FrmUploadScriptLabelStatus";
			this.FrmUploadScriptLabelStatus.Size = new System.Drawing.Size(40, 13);
			this.FrmUploadScriptLabelStatus.TabIndex = 22;
			this.FrmUploadScriptLabelStatus.Text = "Status:";
			// 
			// FrmUploadScriptLabelScriptName
			// 
			this.FrmUploadScriptLabelScriptName.AutoSize = true;
			this.FrmUploadScriptLabelScriptName.Location = new System.Drawing.Point(12, 85);
			this.FrmUploadScriptLabelScriptName.Name = "FrmUploadScriptLabelScriptName";
			this.FrmUploadScriptLabelScriptName.Size = new System.Drawing.Size(68, 13);
			this.FrmUploadScriptLabelScriptName.TabIndex = 12;
			this.FrmUploadScriptLabelScriptName.Text = "Script Name:";
			// 
			// FrmUploadScriptProgressBarProgress
			// 
			this.FrmUploadScriptProgressBarProgress.Location = new System.Drawing.Point(96, 161);
			this.FrmUploadScriptProgressBarProgress.Name = "FrmUploadScriptProgressBarProgress";
			this.FrmUploadScriptProgressBarProgress.Size = new System.Drawing.Size(168, 23);
			this.FrmUploadScriptProgressBarProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.FrmUploadScriptProgressBarProgress.TabIndex = 20;
			// 
			// FrmUploadScriptButtonClose
			// 
			this.FrmUploadScriptButtonClose.Location = new System.Drawing.Point(93, 237);
			this.FrmUploadScriptButtonClose.Name = "FrmUploadScriptButtonClose";
			this.FrmUploadScriptButtonClose.Size = new System.Drawing.Size(75, 23);
			this.FrmUploadScriptButtonClose.TabIndex = 25;
			this.FrmUploadScriptButtonClose.Text = "Close";
			this.FrmUploadScriptButtonClose.UseVisualStyleBackColor = true;
			this.FrmUploadScriptButtonClose.Click += new System.EventHandler(this.Click_FrmUploadScriptButtonClose);
			// 
			// FrmUploadScriptButtonUpload
			// 
			this.FrmUploadScriptButtonUpload.Location = new System.Drawing.Point(12, 237);
			this.FrmUploadScriptButtonUpload.Name = "FrmUploadScriptButtonUpload";
			this.FrmUploadScriptButtonUpload.Size = new System.Drawing.Size(75, 23);
			this.FrmUploadScriptButtonUpload.TabIndex = 24;
			this.FrmUploadScriptButtonUpload.Text = "Upload";
			this.FrmUploadScriptButtonUpload.UseVisualStyleBackColor = true;
			this.FrmUploadScriptButtonUpload.Click += new System.EventHandler(this.Click_FrmUploadScriptButtonUpload);
			// 
			// FrmUploadScript
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(354, 272);
			this.ControlBox = false;
			this.Controls.Add(this.DlgScriptUploadGroupBoxScriptInfo);
			this.Controls.Add(this.FrmUploadScriptButtonClose);
			this.Controls.Add(this.FrmUploadScriptButtonUpload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(360, 300);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(360, 300);
			this.Name = "FrmUploadScript";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Upload Script";
			this.Load += new System.EventHandler(this.Load_FrmUploadScript);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_FrmUploadScript);
			this.DlgScriptUploadGroupBoxScriptInfo.ResumeLayout(false);
			this.DlgScriptUploadGroupBoxScriptInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FrmUploadScriptNumericUpDownChannelValue)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion
        #endregion
    }
}
