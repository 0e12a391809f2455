/*
 * Provides a modal dialog that collects an eight-field hex MAC address, a channel number and a
 * date/time, and hands the request to its owner through two events. Read Clock and Set Clock both
 * parse every field as hex and require each to fit in a byte. They then store a dash-joined string
 * of fields six to eight, lock the dialog with a wait message, and raise DemandGetDateTime or
 * DemandSetDateTime. The owner reads the values through the public properties and unlocks the
 * dialog with CrossThreadUpdateSetDateTimeFormControls, which can be called from any thread.
 * WindowLocation must hold a boxed Point before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RenviLio
{
   public partial class FrmSetDateTime : Form
   {
      #region Class Variables

      private System.Windows.Forms.GroupBox FrmSetDateTimeGroupBoxScriptInfo;
      private System.Windows.Forms.Label FrmSetDateTimeLabelMacAddress;
      private System.Windows.Forms.Label FrmSetDateTimeLabelChannel;
      private System.Windows.Forms.Label FrmSetDateTimeLabelStatus;
      private System.Windows.Forms.Label FrmSetDateTimeLabelStatusInfo;
      private System.Windows.Forms.Label FrmSetDateTimeLabelDateTime;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteOne;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteTwo;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteThree;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteFour;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteFive;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteSix;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteSeven;
      private System.Windows.Forms.TextBox FrmSetDateTimeTextBoxMacAddressByteEight;
      private System.Windows.Forms.NumericUpDown FrmSetDateTimeNumericUpDownChannelValue;
      private System.Windows.Forms.Button FrmSetDateTimeButtonReset;
      private System.Windows.Forms.Button FrmSetDateTimeButtonApply;
      private System.Windows.Forms.Button FrmSetDateTimeButtonRead;
      private System.Windows.Forms.Button FrmSetDateTimeButtonClose;
      private System.Windows.Forms.DateTimePicker DlgDateTimePicker;
      private System.ComponentModel.Container components;
      /// <summary>
      /// Written only by the Read and Apply click handlers: fields six, seven and eight joined by
      /// dashes when all eight fields parse, otherwise string.Empty. For example, fields "1A", "2B"
      /// and "3C" give "1A-2B-3C".
      /// </summary>
      private string m_sUpdateMacAddress;
      /// <summary>
      /// Boxed as ValueType, but Load_FrmSetDateTime unboxes it as a Point. Leaving it null or
      /// storing any other value type makes that unboxing throw when the form loads.
      /// </summary>
      private System.ValueType m_ParentLocation;

      #endregion

      #region Externally-Exposed Events, Delegates and Methods

      public delegate void DemandGetDateTimeEventHandler(object l_Sender, EventArgs l_EventArgs);
      public event DemandGetDateTimeEventHandler DemandGetDateTime;
      /// <summary>
      /// Raised only after the MAC fields pass validation in Click_FrmSetDateTimeButtonRead.
      /// </summary>
      private void OnDemandGetDateTime(object l_Sender, EventArgs l_EventArgs)
      {
         // Copying the delegate to a local first means a handler that unsubscribes between the
         // null test and the call cannot leave a null to invoke.
         DemandGetDateTimeEventHandler l_Handler = DemandGetDateTime;
         if (l_Handler != null)
         {
            // Passes the form itself as sender, not the clicked button it received, so subscribers
            // can cast the sender to FrmSetDateTime to read its properties.
            l_Handler(this, l_EventArgs);
         }
      }

      public delegate void DemandSetDateTimeEventHandler(object l_Sender, EventArgs l_EventArgs);
      public event DemandSetDateTimeEventHandler DemandSetDateTime;
      /// <summary>
      /// Raised only after the MAC fields pass validation in Click_FrmSetDateTimeButtonApply. The
      /// same local-copy pattern is used as in OnDemandGetDateTime.
      /// </summary>
      private void OnDemandSetDateTime(object l_Sender, EventArgs l_EventArgs)
      {
         DemandSetDateTimeEventHandler l_Handler = DemandSetDateTime;
         if (l_Handler != null)
         {
            l_Handler(this, l_EventArgs);
         }
      }

      #endregion

      #region Reference Properties

      public System.ValueType WindowLocation
      {
         get { return m_ParentLocation; }
         set { m_ParentLocation = value; }
      }
 
      /// <summary>
      /// Reads and writes the channel box directly. Its Maximum is 15 and its Minimum keeps the
      /// default 0, so setting a value outside 0..15 throws ArgumentOutOfRangeException.
      /// </summary>
      public decimal ChannelUpDownValue
      {
         get { return(FrmSetDateTimeNumericUpDownChannelValue.Value); }
         set { FrmSetDateTimeNumericUpDownChannelValue.Value = value; }
      }

      /// <summary>
      /// Returns whatever the last Read or Apply click stored, or a value set here. The next click
      /// overwrites any value set here.
      /// </summary>
      public string FullMacAddress
      {
         get { return (m_sUpdateMacAddress); }
         set { m_sUpdateMacAddress = value; }
      }

      /// <summary>
      /// The picker accepts only values from 1900-01-01 to 2099-12-31, set in InitializeComponent.
      /// A value outside that range makes the setter throw.
      /// </summary>
      public DateTime DatePickerDateTime
      {
         get { return(DlgDateTimePicker.Value); }
         set { DlgDateTimePicker.Value = value; }
      }

      #endregion

      #region MAC Address Properties

      /// <summary>
      /// Fields four to eight are exposed as raw text, at most two upper-case characters when
      /// typed. Setting a two-character value fires that box's TextChanged handler, which moves
      /// focus to the next field.
      /// </summary>
      public string MacAddressByteFour
      {
         get { return(FrmSetDateTimeTextBoxMacAddressByteFour.Text); }
         set { FrmSetDateTimeTextBoxMacAddressByteFour.Text = value; }
      }

      public string MacAddressByteFive
      {
         get { return(FrmSetDateTimeTextBoxMacAddressByteFive.Text); }
         set { FrmSetDateTimeTextBoxMacAddressByteFive.Text = value; }
      }


      public string MacAddressByteSix
      {
         get { return(FrmSetDateTimeTextBoxMacAddressByteSix.Text); }
         set { FrmSetDateTimeTextBoxMacAddressByteSix.Text = value; }
      }


      public string MacAddressByteSeven
      {
         get { return(FrmSetDateTimeTextBoxMacAddressByteSeven.Text); }
         set { FrmSetDateTimeTextBoxMacAddressByteSeven.Text = value; }
      }


      public string MacAddressByteEight
      {
         get { return(FrmSetDateTimeTextBoxMacAddressByteEight.Text); }
         set { FrmSetDateTimeTextBoxMacAddressByteEight.Text = value; }
      }

      #endregion

      #region Constructor

      public FrmSetDateTime()
      {
         // Required for Windows Form Designer support
         InitializeComponent();
      }

      #endregion

      #region Cross-Thread Calls

      /// <summary>
      /// The signature matches CrossThreadUpdateSetDateTimeFormControls exactly, so Invoke can call
      /// that method again with the same arguments.
      /// </summary>
      public delegate void UpdateFrmSetDateTimeFormControlsDelegate(string l_sDateTimeStatusInfo, bool l_bDateTimeButtonReset, bool l_bDateTimeButtonRead, bool l_bDateTimeButtonApply, bool l_bDateTimeButtonClose, bool l_bDateTimeTextBoxesMacAddress, bool l_bDateTimeNumericUpDownChannel, bool l_bDateTimePicker);
      /// <summary>
      /// Argument order is status text, then Reset, Read, Apply, Close, MAC boxes, channel and
      /// picker. Passing false for Close also makes FormClosing_FrmSetDateTime cancel any close
      /// attempt.
      /// </summary>
      public void CrossThreadUpdateSetDateTimeFormControls(string l_sDateTimeStatusInfo, bool l_bDateTimeButtonReset, bool l_bDateTimeButtonRead, bool l_bDateTimeButtonApply, bool l_bDateTimeButtonClose, bool l_bDateTimeTextBoxesMacAddress, bool l_bDateTimeNumericUpDownChannel, bool l_bDateTimePicker)
      {
         // When called from a worker thread, the call is re-queued onto the UI thread. There
         // InvokeRequired is false, so the else branch changes the controls.
         if (this.InvokeRequired)
         {
            UpdateFrmSetDateTimeFormControlsDelegate l_del = new UpdateFrmSetDateTimeFormControlsDelegate(CrossThreadUpdateSetDateTimeFormControls);
            object[] l_arrArgs = new object[] {l_sDateTimeStatusInfo, l_bDateTimeButtonReset, l_bDateTimeButtonRead, l_bDateTimeButtonApply, l_bDateTimeButtonClose, l_bDateTimeTextBoxesMacAddress, l_bDateTimeNumericUpDownChannel, l_bDateTimePicker };
            // Invoke blocks the calling thread until the UI thread has run the update.
            this.Invoke(l_del, l_arrArgs);
         }
         else
         {
            FrmSetDateTimeNumericUpDownChannelValue.Enabled = l_bDateTimeNumericUpDownChannel;
            FrmSetDateTimeButtonReset.Enabled = l_bDateTimeButtonReset;
            FrmSetDateTimeButtonRead.Enabled = l_bDateTimeButtonRead;
            FrmSetDateTimeButtonApply.Enabled = l_bDateTimeButtonApply;
            FrmSetDateTimeButtonClose.Enabled = l_bDateTimeButtonClose;
            FrmSetDateTimeLabelStatusInfo.Text = l_sDateTimeStatusInfo;
            DlgDateTimePicker.Enabled = l_bDateTimePicker;
         }
      }
      #endregion

      #region Encapsulated Methods

      /// <summary>
      /// Returns true for 0-9, a-f and A-F, and false for anything else. For example, 'c' gives
      /// true and 'G' gives false.
      /// </summary>
      private static bool CheckHexChar(char l_KeyPress)
      {
         bool l_bCharFound = false;
         if ((l_KeyPress >= '0' && l_KeyPress <= '9') || (l_KeyPress >= 'a' && l_KeyPress <= 'f') || (l_KeyPress >= 'A' && l_KeyPress <= 'F' ))
         {
            l_bCharFound = true;
         }
         return(l_bCharFound);
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Validates the MAC fields and, if they pass, locks the dialog and asks the owner to write
      /// the picker's date/time.
      /// </summary>
      private void Click_FrmSetDateTimeButtonApply(object l_Sender, EventArgs l_EventArgs)
      {
         UInt16 l_u2Byte1OutOfRange = 0;
         UInt16 l_u2Byte2OutOfRange = 0;
         UInt16 l_u2Byte3OutOfRange = 0;
         UInt16 l_u2Byte4OutOfRange = 0;
         UInt16 l_u2Byte5OutOfRange = 0;
         UInt16 l_u2Byte6OutOfRange = 0;
         UInt16 l_u2Byte7OutOfRange = 0;
         UInt16 l_u2Byte8OutOfRange = 0;
         bool   l_bMacAddressOutOfRange = false;

         try
         {
            // Convert.ToUInt16 with base 16 throws on text it cannot parse as hex, for example
            // "G1". The catch block below turns that into a validation failure.
            l_u2Byte1OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteOne.Text, 16);
            l_u2Byte2OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteTwo.Text, 16);
            l_u2Byte3OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteThree.Text, 16);
            l_u2Byte4OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteFour.Text, 16);
            l_u2Byte5OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteFive.Text, 16);
            l_u2Byte6OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteSix.Text, 16);
            l_u2Byte7OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteSeven.Text, 16);
            l_u2Byte8OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteEight.Text, 16);
            // Typed text is limited to two hex digits by MaxLength, so at most "FF" = 255.
            // MaxLength does not limit text set in code, though: "100" set through a property
            // parses to 256 and fails here.
            if ((l_u2Byte1OutOfRange >= 0 && l_u2Byte1OutOfRange <= 255) && (l_u2Byte2OutOfRange >= 0 && l_u2Byte2OutOfRange <= 255) && (l_u2Byte3OutOfRange >= 0 && l_u2Byte3OutOfRange <= 255) && (l_u2Byte4OutOfRange >= 0 && l_u2Byte4OutOfRange <= 255) && (l_u2Byte5OutOfRange >= 0 && l_u2Byte5OutOfRange <= 255) && (l_u2Byte6OutOfRange >= 0 && l_u2Byte6OutOfRange <= 255) && (l_u2Byte7OutOfRange >= 0 && l_u2Byte7OutOfRange <= 255) && (l_u2Byte8OutOfRange >= 0 && l_u2Byte8OutOfRange <= 255))
            {
               l_bMacAddressOutOfRange = false;
               // Only fields six to eight go into the shared string. Fields one to five are
               // checked but not stored.
               m_sUpdateMacAddress = string.Format("{0}-{1}-{2}", FrmSetDateTimeTextBoxMacAddressByteSix.Text, FrmSetDateTimeTextBoxMacAddressByteSeven.Text, FrmSetDateTimeTextBoxMacAddressByteEight.Text);
            }
            else
            {
               l_bMacAddressOutOfRange = true;
               // The empty string marks a failed validation for anyone reading FullMacAddress.
               m_sUpdateMacAddress = string.Empty;
            }
         }
         catch (Exception l_ez)
         {
            l_bMacAddressOutOfRange = true;
            m_sUpdateMacAddress = string.Empty;
            // The exception message goes to FrmMessageWindow, tagged with this handler's name and
            // the EXCEPTION type. The warning box below is still shown.
            FrmMessageWindow.WriteLine(l_ez.Message, String.Format("Click_FrmSetDateTimeButtonApply()"), FrmMessageWindow.messageType.EXCEPTION);
         }

         if (!l_bMacAddressOutOfRange)
         {
            // Every listed control is disabled, Close included, so the dialog cannot be closed
            // until the owner calls this method again. Nothing in this form re-enables them on its
            // own.
            CrossThreadUpdateSetDateTimeFormControls("Please wait for the node to reply.", false, false, false, false, false, false, false);
            OnDemandSetDateTime(l_Sender, l_EventArgs);
         }
         else
         {
            MessageBox.Show(String.Format("The MAC address values do not fall within an acceptable range! Please correct the value(s) before proceeding."), String.Format("MAC Address Value(s) Unacceptable!"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
         }
      }

      /// <summary>
      /// Setting DialogResult ends a ShowDialog loop. FormClosing does not cancel here, because
      /// this button can only be clicked while it is enabled.
      /// </summary>
      private void Click_FrmSetDateTimeButtonClose(object l_Sender, EventArgs l_EventArgs)
      {
         DialogResult = DialogResult.Cancel;
      }

      /// <summary>
      /// Uses the same parsing, range check, failure handling and locking as the Apply handler, but
      /// raises DemandGetDateTime instead.
      /// </summary>
      private void Click_FrmSetDateTimeButtonRead(object l_Sender, EventArgs l_EventArgs)
      {
         UInt16 l_u2Byte1OutOfRange = 0;
         UInt16 l_u2Byte2OutOfRange = 0;
         UInt16 l_u2Byte3OutOfRange = 0;
         UInt16 l_u2Byte4OutOfRange = 0;
         UInt16 l_u2Byte5OutOfRange = 0;
         UInt16 l_u2Byte6OutOfRange = 0;
         UInt16 l_u2Byte7OutOfRange = 0;
         UInt16 l_u2Byte8OutOfRange = 0;
         bool   l_bMacAddressOutOfRange = false;

         try
         {
            l_u2Byte1OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteOne.Text, 16);
            l_u2Byte2OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteTwo.Text, 16);
            l_u2Byte3OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteThree.Text, 16);
            l_u2Byte4OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteFour.Text, 16);
            l_u2Byte5OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteFive.Text, 16);
            l_u2Byte6OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteSix.Text, 16);
            l_u2Byte7OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteSeven.Text, 16);
            l_u2Byte8OutOfRange = Convert.ToUInt16(FrmSetDateTimeTextBoxMacAddressByteEight.Text, 16);
            if ((l_u2Byte1OutOfRange >= 0 && l_u2Byte1OutOfRange <= 255) && (l_u2Byte2OutOfRange >= 0 && l_u2Byte2OutOfRange <= 255) && (l_u2Byte3OutOfRange >= 0 && l_u2Byte3OutOfRange <= 255) && (l_u2Byte4OutOfRange >= 0 && l_u2Byte4OutOfRange <= 255) && (l_u2Byte5OutOfRange >= 0 && l_u2Byte5OutOfRange <= 255) && (l_u2Byte6OutOfRange >= 0 && l_u2Byte6OutOfRange <= 255) && (l_u2Byte7OutOfRange >= 0 && l_u2Byte7OutOfRange <= 255) && (l_u2Byte8OutOfRange >= 0 && l_u2Byte8OutOfRange <= 255))
            {
               l_bMacAddressOutOfRange = false;
               m_sUpdateMacAddress = string.Format("{0}-{1}-{2}", FrmSetDateTimeTextBoxMacAddressByteSix.Text, FrmSetDateTimeTextBoxMacAddressByteSeven.Text, FrmSetDateTimeTextBoxMacAddressByteEight.Text);
            }
            else
            {
               l_bMacAddressOutOfRange = true;
               m_sUpdateMacAddress = string.Empty;
            }
         }
         catch (Exception l_ez)
         {
            l_bMacAddressOutOfRange = true;
            m_sUpdateMacAddress = string.Empty;
            FrmMessageWindow.WriteLine(l_ez.Message, String.Format("Click_FrmSetDateTimeButtonRead()"), FrmMessageWindow.messageType.EXCEPTION);
         }

         if (!l_bMacAddressOutOfRange)
         {
            CrossThreadUpdateSetDateTimeFormControls("Please wait for the node to reply.", false, false, false, false, false, false, false);
            OnDemandGetDateTime(l_Sender, l_EventArgs);
         }
         else
         {
            MessageBox.Show(String.Format("The MAC address values do not fall within an acceptable range! Please correct the value(s) before proceeding."), String.Format("MAC Address Value(s) Unacceptable!"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, false);
         }
      }

      private void Click_FrmSetDateTimeButtonReset(object l_Sender, EventArgs l_EventArgs)
      {
         // Uses local time. This stays inside the picker's allowed range as long as the system
         // clock is between 1900 and 2099.
         DateTime l_DateTimeNow = DateTime.Now;
         DlgDateTimePicker.Value = l_DateTimeNow;
      }

      /// <summary>
      /// ControlBox is false, so the dialog closes only through the Close button, Alt+F4 or code.
      /// All of these pass through this check.
      /// </summary>
      private void FormClosing_FrmSetDateTime(object l_Sender, System.Windows.Forms.FormClosingEventArgs l_EventArgs)
      {
         // Cancel the closing of the form if the close button is not enabled.
         if (!FrmSetDateTimeButtonClose.Enabled)
         {
            l_EventArgs.Cancel = true;
         }
      }


      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteOne(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {
    
      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteTwo(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {

      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteThree(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {
 
      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteFour(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {

      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteFive(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {

      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteSix(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {

      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteSeven(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {

      }

      private void KeyDown_FrmSetDateTimeTextBoxMacAddressByteEight(object l_Sender, System.Windows.Forms.KeyEventArgs l_EventArgs)
      {

      }

      /// <summary>
      /// MaxLength is 2, so typing a second character reaches this check and moves focus on.
      /// Pasting or setting two characters in code does the same.
      /// </summary>
      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteOne(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the first MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteOne.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteTwo.Focus();
         }

      }

      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteTwo(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the second MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteTwo.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteThree.Focus();
         }

      }

      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteThree(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the third MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteThree.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteFour.Focus();
         }

      }

      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteFour(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the fourth MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteFour.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteFive.Focus();
         }

      }

      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteFive(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the fifth MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteFive.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteSix.Focus();
         }

      }

      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteSix(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the sixth MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteSix.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteSeven.Focus();
         }

      }

      /// <summary>
      /// Field eight has no TextChanged handler wired, so focus stays in the last field.
      /// </summary>
      private void TextChanged_FrmSetDateTimeTextBoxMacAddressByteSeven(object l_Sender, EventArgs l_EventArgs)
      {
         // Did the user manually enter the first two hex characters of the seventh MAC address value ?
         if (FrmSetDateTimeTextBoxMacAddressByteSeven.Text.Length == 2)
         {
            FrmSetDateTimeTextBoxMacAddressByteEight.Focus();
         }
      }

      #endregion

      #region Method Implementation

      /// <summary>
      /// Places the form where the main window stands, as the other dialogs do in OnLoad.
      /// </summary>
      private void Load_FrmSetDateTime(object l_Sender, EventArgs l_EventArgs)
      {
          // The cast unboxes the Point stored through WindowLocation.
          Point l_Location = (Point)m_ParentLocation;
          // Positions the dialog at that point in desktop coordinates.
          SetDesktopLocation(l_Location.X, l_Location.Y);
      }

      /// <summary>
      /// Builds the fixed-size 360x250 layout without a control box. Each MAC box is set to
      /// MaxLength 2 and upper-case input. The channel box has a maximum of 15, and the picker
      /// shows dd/MM/yyyy, H:mm:ss within 1900–2099. All click, text, key, Load and FormClosing
      /// handlers are wired here.
      /// </summary>
      private void InitializeComponent()
      {
         this.FrmSetDateTimeGroupBoxScriptInfo = new System.Windows.Forms.GroupBox();
         this.FrmSetDateTimeLabelMacAddress = new System.Windows.Forms.Label();
         this.FrmSetDateTimeTextBoxMacAddressByteOne = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteTwo = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteThree = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteFour = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteFive = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteSix = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteSeven = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeTextBoxMacAddressByteEight = new System.Windows.Forms.TextBox();
         this.FrmSetDateTimeLabelChannel = new System.Windows.Forms.Label();
         this.FrmSetDateTimeNumericUpDownChannelValue = new System.Windows.Forms.NumericUpDown();
         this.FrmSetDateTimeLabelDateTime = new System.Windows.Forms.Label();
         this.DlgDateTimePicker = new System.Windows.Forms.DateTimePicker();
         this.FrmSetDateTimeButtonReset = new System.Windows.Forms.Button();
         this.FrmSetDateTimeLabelStatus = new System.Windows.Forms.Label();
         this.FrmSetDateTimeLabelStatusInfo = new System.Windows.Forms.Label();
         this.FrmSetDateTimeButtonRead = new System.Windows.Forms.Button();
         this.FrmSetDateTimeButtonApply = new System.Windows.Forms.Button();
         this.FrmSetDateTimeButtonClose = new System.Windows.Forms.Button();
         this.FrmSetDateTimeGroupBoxScriptInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.FrmSetDateTimeNumericUpDownChannelValue)).BeginInit();
         this.SuspendLayout();
         // 
         // FrmSetDateTimeGroupBoxScriptInfo
         // 
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeLabelMacAddress);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteOne);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteTwo);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteThree);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteFour);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteFive);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteSix);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteSeven);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeTextBoxMacAddressByteEight);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeLabelChannel);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeNumericUpDownChannelValue);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeLabelDateTime);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.DlgDateTimePicker);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeButtonReset);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeLabelStatus);
         this.FrmSetDateTimeGroupBoxScriptInfo.Controls.Add(this.FrmSetDateTimeLabelStatusInfo);
         this.FrmSetDateTimeGroupBoxScriptInfo.Location = new System.Drawing.Point(12, 12);
         this.FrmSetDateTimeGroupBoxScriptInfo.Name = "FrmSetDateTimeGroupBoxScriptInfo";
         this.FrmSetDateTimeGroupBoxScriptInfo.Size = new System.Drawing.Size(331, 169);
         this.FrmSetDateTimeGroupBoxScriptInfo.TabIndex = 0;
         this.FrmSetDateTimeGroupBoxScriptInfo.TabStop = false;
         this.FrmSetDateTimeGroupBoxScriptInfo.Text = "Options/Settings";
         // 
         // FrmSetDateTimeLabelMacAddress
         // 
         this.FrmSetDateTimeLabelMacAddress.AutoSize = true;
         this.FrmSetDateTimeLabelMacAddress.Location = new System.Drawing.Point(8, 31);
         this.FrmSetDateTimeLabelMacAddress.Name = "FrmSetDateTimeLabelMacAddress";
         this.FrmSetDateTimeLabelMacAddress.Size = new System.Drawing.Size(72, 13);
         this.FrmSetDateTimeLabelMacAddress.TabIndex = 1;
         this.FrmSetDateTimeLabelMacAddress.Text = "Mac Address:";
         // 
         // FrmSetDateTimeTextBoxMacAddressByteOne
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteOne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteOne.Location = new System.Drawing.Point(87, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteOne.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteOne.Name = "FrmSetDateTimeTextBoxMacAddressByteOne";
         this.FrmSetDateTimeTextBoxMacAddressByteOne.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteOne.TabIndex = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteOne.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteOne);
         this.FrmSetDateTimeTextBoxMacAddressByteOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteOne);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteTwo
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.Location = new System.Drawing.Point(116, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.Name = "FrmSetDateTimeTextBoxMacAddressByteTwo";
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.TabIndex = 3;
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteTwo);
         this.FrmSetDateTimeTextBoxMacAddressByteTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteTwo);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteThree
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteThree.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteThree.Location = new System.Drawing.Point(145, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteThree.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteThree.Name = "FrmSetDateTimeTextBoxMacAddressByteThree";
         this.FrmSetDateTimeTextBoxMacAddressByteThree.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteThree.TabIndex = 4;
         this.FrmSetDateTimeTextBoxMacAddressByteThree.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteThree);
         this.FrmSetDateTimeTextBoxMacAddressByteThree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteThree);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteFour
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteFour.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteFour.Location = new System.Drawing.Point(174, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteFour.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteFour.Name = "FrmSetDateTimeTextBoxMacAddressByteFour";
         this.FrmSetDateTimeTextBoxMacAddressByteFour.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteFour.TabIndex = 5;
         this.FrmSetDateTimeTextBoxMacAddressByteFour.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteFour);
         this.FrmSetDateTimeTextBoxMacAddressByteFour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteFour);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteFive
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteFive.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteFive.Location = new System.Drawing.Point(203, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteFive.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteFive.Name = "FrmSetDateTimeTextBoxMacAddressByteFive";
         this.FrmSetDateTimeTextBoxMacAddressByteFive.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteFive.TabIndex = 6;
         this.FrmSetDateTimeTextBoxMacAddressByteFive.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteFive);
         this.FrmSetDateTimeTextBoxMacAddressByteFive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteFive);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteSix
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteSix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteSix.Location = new System.Drawing.Point(232, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteSix.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteSix.Name = "FrmSetDateTimeTextBoxMacAddressByteSix";
         this.FrmSetDateTimeTextBoxMacAddressByteSix.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteSix.TabIndex = 7;
         this.FrmSetDateTimeTextBoxMacAddressByteSix.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteSix);
         this.FrmSetDateTimeTextBoxMacAddressByteSix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteSix);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteSeven
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.Location = new System.Drawing.Point(261, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.Name = "FrmSetDateTimeTextBoxMacAddressByteSeven";
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.TabIndex = 8;
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.TextChanged += new System.EventHandler(this.TextChanged_FrmSetDateTimeTextBoxMacAddressByteSeven);
         this.FrmSetDateTimeTextBoxMacAddressByteSeven.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteSeven);
         // 
         // FrmSetDateTimeTextBoxMacAddressByteEight
         // 
         this.FrmSetDateTimeTextBoxMacAddressByteEight.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.FrmSetDateTimeTextBoxMacAddressByteEight.Location = new System.Drawing.Point(290, 27);
         this.FrmSetDateTimeTextBoxMacAddressByteEight.MaxLength = 2;
         this.FrmSetDateTimeTextBoxMacAddressByteEight.Name = "FrmSetDateTimeTextBoxMacAddressByteEight";
         this.FrmSetDateTimeTextBoxMacAddressByteEight.Size = new System.Drawing.Size(23, 20);
         this.FrmSetDateTimeTextBoxMacAddressByteEight.TabIndex = 9;
         this.FrmSetDateTimeTextBoxMacAddressByteEight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_FrmSetDateTimeTextBoxMacAddressByteEight);
         // 
         // FrmSetDateTimeLabelChannel
         // 
         this.FrmSetDateTimeLabelChannel.AutoSize = true;
         this.FrmSetDateTimeLabelChannel.Location = new System.Drawing.Point(31, 58);
         this.FrmSetDateTimeLabelChannel.Name = "FrmSetDateTimeLabelChannel";
         this.FrmSetDateTimeLabelChannel.Size = new System.Drawing.Size(49, 13);
         this.FrmSetDateTimeLabelChannel.TabIndex = 10;
         this.FrmSetDateTimeLabelChannel.Text = "Channel:";
         // 
         // FrmSetDateTimeNumericUpDownChannelValue
         // 
         this.FrmSetDateTimeNumericUpDownChannelValue.Location = new System.Drawing.Point(87, 54);
         this.FrmSetDateTimeNumericUpDownChannelValue.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0});
         this.FrmSetDateTimeNumericUpDownChannelValue.Name = "FrmSetDateTimeNumericUpDownChannelValue";
         this.FrmSetDateTimeNumericUpDownChannelValue.Size = new System.Drawing.Size(51, 20);
         this.FrmSetDateTimeNumericUpDownChannelValue.TabIndex = 11;
         // 
         // FrmSetDateTimeLabelDateTime
         // 
         this.FrmSetDateTimeLabelDateTime.AutoSize = true;
         this.FrmSetDateTimeLabelDateTime.Location = new System.Drawing.Point(21, 84);
         this.FrmSetDateTimeLabelDateTime.Name = "FrmSetDateTimeLabelDateTime";
         this.FrmSetDateTimeLabelDateTime.Size = new System.Drawing.Size(59, 13);
         this.FrmSetDateTimeLabelDateTime.TabIndex = 12;
         this.FrmSetDateTimeLabelDateTime.Text = "Date/Tme:";
         // 
         // DlgDateTimePicker
         // 
         this.DlgDateTimePicker.CustomFormat = "dd/MM/yyyy, H:mm:ss";
         this.DlgDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.DlgDateTimePicker.Location = new System.Drawing.Point(87, 80);
         this.DlgDateTimePicker.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
         this.DlgDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
         this.DlgDateTimePicker.Name = "DlgDateTimePicker";
         this.DlgDateTimePicker.Size = new System.Drawing.Size(226, 20);
         this.DlgDateTimePicker.TabIndex = 13;
         // 
         // FrmSetDateTimeButtonReset
         // 
         this.FrmSetDateTimeButtonReset.Location = new System.Drawing.Point(203, 106);
         this.FrmSetDateTimeButtonReset.Name = "FrmSetDateTimeButtonReset";
         this.FrmSetDateTimeButtonReset.Size = new System.Drawing.Size(109, 23);
         this.FrmSetDateTimeButtonReset.TabIndex = 14;
         this.FrmSetDateTimeButtonReset.Text = "Reset Date/Time";
         this.FrmSetDateTimeButtonReset.UseVisualStyleBackColor = true;
         this.FrmSetDateTimeButtonReset.Click += new System.EventHandler(this.Click_FrmSetDateTimeButtonReset);
         // 
         // FrmSetDateTimeLabelStatus
         // 
         this.FrmSetDateTimeLabelStatus.AutoSize = true;
         this.FrmSetDateTimeLabelStatus.Location = new System.Drawing.Point(40, 139);
         this.FrmSetDateTimeLabelStatus.Name = "FrmSetDateTimeLabelStatus";
         this.FrmSetDateTimeLabelStatus.Size = new System.Drawing.Size(40, 13);
         this.FrmSetDateTimeLabelStatus.TabIndex = 15;
         this.FrmSetDateTimeLabelStatus.Text = "Status:";
         // 
         // FrmSetDateTimeLabelStatusInfo
         // 
         this.FrmSetDateTimeLabelStatusInfo.AutoSize = true;
         this.FrmSetDateTimeLabelStatusInfo.Location = new System.Drawing.Point(87, 139);
         this.FrmSetDateTimeLabelStatusInfo.Name = "FrmSetDateTimeLabelStatusInfo";
         this.FrmSetDateTimeLabelStatusInfo.Size = new System.Drawing.Size(10, 13);
         this.FrmSetDateTimeLabelStatusInfo.TabIndex = 16;
         this.FrmSetDateTimeLabelStatusInfo.Text = "-";
         // 
         // FrmSetDateTimeButtonRead
         // 
         this.FrmSetDateTimeButtonRead.Location = new System.Drawing.Point(93, 187);
         this.FrmSetDateTimeButtonRead.Name = "FrmSetDateTimeButtonRead";
         this.FrmSetDateTimeButtonRead.Size = new System.Drawing.Size(75, 23);
         this.FrmSetDateTimeButtonRead.TabIndex = 18;
         this.FrmSetDateTimeButtonRead.Text = "Read Clock";
         this.FrmSetDateTimeButtonRead.UseVisualStyleBackColor = true;
         this.FrmSetDateTimeButtonRead.Click += new System.EventHandler(this.Click_FrmSetDateTimeButtonRead);
         // 
         // FrmSetDateTimeButtonApply
         // 
         this.FrmSetDateTimeButtonApply.Location = new System.Drawing.Point(12, 187);
         this.FrmSetDateTimeButtonApply.Name = "FrmSetDateTimeButtonApply";
         this.FrmSetDateTimeButtonApply.Size = new System.Drawing.Size(75, 23);
         this.FrmSetDateTimeButtonApply.TabIndex = 17;
         this.FrmSetDateTimeButtonApply.Text = "Set Clock";
         this.FrmSetDateTimeButtonApply.UseVisualStyleBackColor = true;
         this.FrmSetDateTimeButtonApply.Click += new System.EventHandler(this.Click_FrmSetDateTimeButtonApply);
         // 
         // FrmSetDateTimeButtonClose
         // 
         this.FrmSetDateTimeButtonClose.Location = new System.Drawing.Point(174, 187);
         this.FrmSetDateTimeButtonClose.Name = "FrmSetDateTimeButtonClose";
         this.FrmSetDateTimeButtonClose.Size = new System.Drawing.Size(75, 23);
         this.FrmSetDateTimeButtonClose.TabIndex = 19;
         this.FrmSetDateTimeButtonClose.Text = "Close";
         this.FrmSetDateTimeButtonClose.UseVisualStyleBackColor = true;
         this.FrmSetDateTimeButtonClose.Click += new System.EventHandler(this.Click_FrmSetDateTimeButtonClose);
         // 
         // FrmSetDateTime
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(354, 222);
         this.ControlBox = false;
         this.Controls.Add(this.FrmSetDateTimeButtonRead);
         this.Controls.Add(this.FrmSetDateTimeGroupBoxScriptInfo);
         this.Controls.Add(this.FrmSetDateTimeButtonClose);
         this.Controls.Add(this.FrmSetDateTimeButtonApply);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(360, 250);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(360, 250);
         this.Name = "FrmSetDateTime";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.Text = "Date/Time Configuration";
         this.Load += new System.EventHandler(this.Load_FrmSetDateTime);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_FrmSetDateTime);
         this.FrmSetDateTimeGroupBoxScriptInfo.ResumeLayout(false);
         this.FrmSetDateTimeGroupBoxScriptInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.FrmSetDateTimeNumericUpDownChannelValue)).EndInit();
         this.ResumeLayout(false);

      }

      /// <summary>
      /// components is disposed only on an explicit dispose. The finally block makes sure the base
      /// Form is disposed even if that step throws.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            try
            {
               if (components != null)
               {
                  components.Dispose();
               }
            }
            finally
            {
               base.Dispose(disposing);
            }
         }
         else
         {
            base.Dispose(false);
         }
      }

      #endregion
   }
}
