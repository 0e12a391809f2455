/*
 * Main window logic for RenviLio. On load it allows only one running instance through a named
 * mutex and acts on command-line switches: installer hand-off, cleanup, the admin menu, and
 * finishing an auto-update. It then builds the form's resources, the OpenGL panel and the node
 * settings form, in that order, before starting the render timer that redraws the panel. Static
 * helpers convert dash-separated byte tuples between decimal and hex and hand out wrapping
 * sequence numbers. Closing the form closes the dongle serial port, and any unhandled exception is
 * logged, reported and ends the process.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Security;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;


namespace RenviLio
{
  // A namespace for the members of the RenviLio Windows Form
 
  /// <summary>
  /// RenviLio:  The RenviLio Logic
  /// </summary>
  public partial class FrmRenviLio : System.Windows.Forms.Form
  {
      /// <summary>
      /// Public flag; nothing in this file reads or writes it.
      /// </summary>
      public bool m_bUnhandledException;
      private mainState m_MainFormState;
      private System.Version m_DongleVersionInfo;
      private String m_sDongleBuildDate;
      /// <summary>
      /// Set to 3 by InitRenviLioForm together with the time-to-live below; both are multichannel
      /// ping settings.
      /// </summary>
      private ushort m_iMcastPingReplyWindowDuration;
      private ushort m_iMcastPingReplyTimeToLive;
      private ushort m_iRadioRate;
      private bool m_bAbortMultiChannelPing;
      private bool m_bIOExceptionError;
      /// <summary>
      /// Lets OnUnhandledException show the dongle error box once, even if it runs more than once
      /// before the process exits.
      /// </summary>
      private bool m_bFatalErrorDisplayed;
      private String m_sMacAddrDecimal;
      private String m_sDongleMacAddrDecimal;
      /// <summary>
      /// Held for the life of the process so that a second instance's Mutex.OpenExisting in OnLoad
      /// finds it and that instance shuts itself down.
      /// </summary>
      private Mutex m_SingleInstanceMutex;
      private FrmMessageWindow m_FrmMessageWindow;
      private bool m_bAbortScript;
      private bool m_bUserAbortedScript;
      private bool m_bUserAbortedLogDownload;
      /// <summary>
      /// Created in InitRenviLioForm; OnClosing closes its DonglePort if it is open.
      /// </summary>
      private RPSerialPort m_RPSerialPort;
      /// <summary>
      /// Created in InitOpenGLPanel with the form's size; OnSizeChanged keeps it the same size as
      /// the form, and the refresh timer renders it.
      /// </summary>
      private OpenGLPanel m_OpenGLPanel;
      private ElriRenNode m_ElriRenNode;
      /// <summary>
      /// Loaded from the embedded app.ico; set as this form's icon and reused by the node settings
      /// form, so it must be loaded before InitFrmNodeSettings runs.
      /// </summary>
      private Icon m_Icon;
      /// <summary>
      /// The bitmaps below are loaded once in InitRenviLioForm, and ChangeUIButtonState picks among
      /// them for each toolbar button's state.
      /// </summary>
      private Bitmap m_ImageConnectGray;
      private Bitmap m_ImageConnectGreen;
      private Bitmap m_ImageConnectRed;
      private Bitmap m_ImagePingGray;
      private Bitmap m_ImagePingGreen;
      private Bitmap m_ImageRefreshGray;
      private Bitmap m_ImageRefreshGreen;
      private Bitmap m_ImageStopGray;
      private Bitmap m_ImageStopGreen;
      private Bitmap m_ImageStopUpdateGray;
      private Bitmap m_ImageStopUpdateGreen;
      private Bitmap m_ImageUpdateGray;
      private Bitmap m_ImageUpdateGreen;
      private Bitmap m_ImageValidateFalse;
      private Bitmap m_ImageValidateTrue;
      private Bitmap m_ImageAboutBackground;
      private Bitmap m_ImageAddNodeGreen;
      private Bitmap m_ImageAddNodeGray;
      private Bitmap m_ImageRemoveNodeRed;
      private Bitmap m_ImageRemoveNodeGray;
      private FrmNodeDiscoverySettings m_FrmNodeDiscoverySettings;
      private FrmNodeSettings m_FrmNodeSettings;
      private FrmUploadScript m_FrmUpdateScript;
      private FrmDownloadLogData m_FrmDownloadLogData;
      private FrmSetDateTime m_FrmSetDateTime;
      private FrmAutoUpdater m_FrmUpdate;
      /// <summary>
      /// True when the process was started by the updater with a process id and an old file path;
      /// the other command-line switches are then skipped.
      /// </summary>
      private bool m_bAutoUpdated;
      /// <summary>
      /// Kept by the constructor and read in OnLoad, once the form exists.
      /// </summary>
      private String[] m_sCommandLineArgs;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// RenviLio Main Window
      /// </summary>
      public FrmRenviLio(String[] args)
      {
          // scc becomes true only after InitializeComponent returns. If it throws, the finally
          // block disposes the base form before the exception leaves the constructor.
          bool scc = false;
          try
          {
              InitializeComponent();

              // Only stored here; the switches are read in OnLoad.
              m_sCommandLineArgs = args;

              scc = true;
          }
          finally
          {
              if (scc == false)
              {
                  base.Dispose(true); // Honor the constructor exception policy ... Per FxCop
              }
          }
      }


      /// <summary>
      /// Parameterless form: m_sCommandLineArgs stays null, so OnLoad skips all command-line
      /// handling and the node menu is reduced.
      /// </summary>
      public FrmRenviLio()
      {
          bool scc = false;
          try
          {
              InitializeComponent();

              scc = true;
          }
          finally
          {
              if (scc == false)
              {
                  base.Dispose(true); // Honor the constructor exception policy ... Per FxCop
              }
          }
      }

      /// <summary>
      /// Deconstructor
      /// </summary>
      private void Destruct()
      {
          // Disposing the components stops the render timer before the panel frees its buffers.
          if (components != null)
          {
              components.Dispose();
          }
      }

      #region "Public Methods"
        /// <summary>
        /// Convert a Decimal String to a 'dash' tuple of Hex values
        /// </summary>
        /// <param name="l_sDecStr"> Decimal String</param>
        /// <returns>String result</returns>
        public static String Helper_ConvertDecStrToHexTuple(String l_sDecStr)
      {
          // Turns each decimal token into two uppercase hex digits and rejoins them with dashes.
          // For example, "192-168-1-10" becomes "C0-A8-01-0A". A token that is not a number from 0
          // to 255 makes Convert.ToByte throw; the exception is logged and the text built so far
          // is returned. Null input returns an empty string.
          ushort iLC;

          String[] sTokens = null, sHexResult;
          System.Exception exc = null;

          sHexResult = new String[1];
          sHexResult[0] = String.Empty;

          try
          {
              sTokens = l_sDecStr.Split('-');
              for (iLC = 0; iLC < sTokens.Length; iLC ++)
              {
                  sTokens[iLC] = String.Format("{0:X2}", Convert.ToByte(sTokens[iLC]));
                  // Every token except the last gets a trailing dash, so the result has no dash at
                  // either end.
                  if (iLC < sTokens.Length - 1)
                  {
                      sHexResult[0] = sHexResult[0] + String.Format("{0}-", sTokens[iLC]);
                  }
                  else
                  {
                      sHexResult[0] = sHexResult[0] + String.Format("{0}", sTokens[iLC]);
                  }
              }
          }
          catch (System.Exception e)
          {
              exc = e;
              FrmMessageWindow.WriteLine(exc.Message, String.Format("Helper_ConvertDecStrToHexTuple()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          return (sHexResult[0]);
      }
      /// <summary>
      /// Convert a 'dash' tuple of Hex values to a Decimal String
      /// </summary>
      /// <param name="l_sTuple">Hex Tuple</param>
      /// <returns>String result</returns>
      public static String Helper_ConvertHexTupleToDecStr(String l_sTuple)
      {
          // Reverses the hex tuple format: each token is read as base 16 and written in decimal.
          // For example, "C0-A8-01-0A" becomes "192-168-1-10". Tokens are not limited to one byte;
          // "1FF" gives "511". A token that cannot be parsed is logged, and the text built so far
          // is returned.
          ushort iLC;

          String[] sTokens = null, sDecStrResult;
          System.Exception exc = null;

          sDecStrResult = new String[1];
          sDecStrResult[0] = String.Empty;

          try
          {
              sTokens = l_sTuple.Split('-');
              for (iLC = 0; iLC < sTokens.Length; iLC ++)
              {
                  sTokens[iLC] = Convert.ToString(Convert.ToInt32(sTokens[iLC], 16));
                  if (iLC < sTokens.Length - 1)
                  {
                      sDecStrResult[0] = sDecStrResult[0] + String.Format("{0}-", sTokens[iLC]);
                  }
                  else
                  {
                      sDecStrResult[0] = sDecStrResult[0] + String.Format("{0}", sTokens[iLC]);
                  }
              }
          }
          catch (System.Exception e)
          {
              exc = e;
              FrmMessageWindow.WriteLine(exc.Message, String.Format("Helper_ConvertHexTupleToDecStrStr()"), FrmMessageWindow.messageType.EXCEPTION);
          }

          return (sDecStrResult[0]);
      }
      /// <summary>
      /// Get the next message sequence number (0 - 255)
      /// </summary>
      public static ushort Helper_GetNextSequenceNumber()
      {
          // Counts from 0 to 255 and wraps. Going from 255, the counter reaches 256, is reset and
          // returns 0. The next call returns 1.
          ushort iResult;

          m_iSequenceNumber ++;
          if (m_iSequenceNumber > 255)
          {
              m_iSequenceNumber = 0;
          }

          iResult = (ushort) m_iSequenceNumber;

          return (iResult);
      }

      #endregion

      #region "Main Form Events"

      protected override void OnDeactivate(EventArgs l_EventArgs)
      {
          // Drops any user interaction the panel has in progress when the main window loses focus.
          m_OpenGLPanel.ClearUserActions();

          base.OnDeactivate(l_EventArgs);
      }


      protected override void OnLoad(EventArgs l_EventArgs)
      {
          bool bContinue = true;
          String sKeepFileName = null, sProgFilesDir = null;
          bool bFailedToClose = false, bFailed = false;
          bool bAdminStatus = false;
          System.Exception exc = null;
          ToolStripItem[] tsMenuItems = null;
          Process prc = null;

          //Hook onto the AppDomain Unhandled Exception Error
          AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);

          //Is program already running?  Someone opening two copies?
          try
          {
              // OpenExisting succeeds only if another instance already holds the named mutex. That
              // instance is told to the user, and this process kills itself.
              m_SingleInstanceMutex = Mutex.OpenExisting(String.Format("RPMutex0"));
              switch (MessageBox.Show(String.Format("Another instance of RenviLio is already running!"), String.Format("Multiple Instances"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Information,
                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
                                      false))
              {
                  default:
                      break;
              }
              Process.GetCurrentProcess().Kill();
          }
          catch (System.Exception e)
          {
              // The usual path for a first instance. OpenExisting throws because the mutex does
              // not exist, so this instance creates it, and the exception text is logged to the
              // message window.
              exc = e;
              m_SingleInstanceMutex = new Mutex(false, String.Format("RPMutex0"));
              FrmMessageWindow.WriteLine(exc.Message, String.Format("OnLoad()"), FrmMessageWindow.messageType.EXCEPTION);
          }


          //Process the Command Line Arguments
          if (m_sCommandLineArgs != null)
          {
              //If started by the auto updater, the remaining arguments are not processed
              if (m_sCommandLineArgs.Length == 2)
              {
                  // Exactly two arguments, the second containing ".tmp.exe", marks a restart by
                  // the updater. Argument 0 is then the old process id and argument 1 is the old
                  // file path.
                  if (m_sCommandLineArgs[1].Contains(String.Format(".tmp.exe")))
                  {
                      m_bAutoUpdated = true;
                  }
              }

              if (m_bAutoUpdated == false)
              {
                  foreach (String sCmd in m_sCommandLineArgs)
                  {
                      // Only the part before '=' is lowercased, so "/U=x" also matches; "-cleanup"
                      // and "-adminstatus" below must match exactly.
                      if (sCmd.Split('=')[0].ToLower() == String.Format("/u"))
                      {
                          String[] sArgs = sCmd.Split('=');

                          if (sArgs.Length > 1)
                          {
                              //Save the name of the installer package
                              sKeepFileName = sArgs[1];

                              //Start using the executable in the System folder : msiexec.exe
                              sProgFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.System);

                              // Runs msiexec from the Windows System folder with "/i" and the
                              // package path. Quotes are stripped from the path and it is wrapped
                              // in one pair, so paths with spaces still work.
                              System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(sProgFilesDir + String.Format("\\msiexec.exe"), String.Format("/i \"{0}\"", sKeepFileName.Replace("\"", String.Empty)));
                              Process.Start(processInfo);

                              //Close RenviLio so that MSIEXEC can replace the files
                              Close();
                              // Close, Application.Exit and Environment.Exit(0) are all called so
                              // the process ends right away and msiexec can replace its files.
                              System.Windows.Forms.Application.Exit();
                              System.Environment.Exit(0);
                          }
                      }
                      else if (sCmd == String.Format("-cleanup"))
                      {
                          //Try to delete old user's guide
                          sProgFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                          // Builds the user's guide folder path under Program Files. The folder is
                          // deleted recursively if it exists; a failed delete is only logged, and
                          // the process then exits either way.
                          sProgFilesDir = sProgFilesDir + String.Format("\\ElriRen Technologies Inc\\RenviLio\\User's Guide");
                          if (Directory.Exists(sProgFilesDir))
                          {
                              try
                              {
                                  Directory.Delete(sProgFilesDir, true);
                              }
                              catch (System.Exception e)
                              {
                                  exc = e;
                                  FrmMessageWindow.WriteLine(String.Format("{0}", exc), String.Format("OnLoad()"), FrmMessageWindow.messageType.EXCEPTION);
                              }
                          }
                          //Cleanup done, close RenviLio
                          Close();
                          System.Windows.Forms.Application.Exit();
                          System.Environment.Exit(0);
                      }
                      else if (sCmd == String.Format("-adminstatus"))
                      {
                          bAdminStatus = true;
                      }
                  }
              }
          }

          //If not an administrator, remove the administrator functions
          if (bAdminStatus == false)
          {
              // Without -adminstatus, the Node menu is rebuilt with only the log download and
              // date/time items; the rest of its entries are removed.
              m_NodeToolStripMenuItem.DropDownItems.Clear();
              tsMenuItems = new ToolStripItem[2];
              tsMenuItems[0] = m_DownloadLogDataToolStripMenuItem;
              tsMenuItems[1] = m_SetDateTimeToolStripMenuItem;
              m_NodeToolStripMenuItem.DropDownItems.AddRange(tsMenuItems);
          }

          //If auto updated, try to cleanup renamed file
          if (m_bAutoUpdated == true)
          {
              bFailed = false;
              try
              {
                  // A process id that does not fit in a ushort, or a non-numeric argument, throws
                  // here. The update is then reported as finished with errors.
                  ushort rpid = Convert.ToUInt16(m_sCommandLineArgs[0]);
                  String sOldFile = m_sCommandLineArgs[1];
                  // '*' in the path stands for a space, so "C:\Program*Files\x.tmp.exe" becomes
                  // "C:\Program Files\x.tmp.exe".
                  sOldFile = sOldFile.Replace('*', ' ');

                  prc = Process.GetProcessById(rpid);
                  prc.CloseMainWindow();

                  // The old instance gets 5 seconds to exit after being asked to close its main
                  // window. If it is still running, the old file is not deleted and the update
                  // counts as failed.
                  bFailedToClose = !prc.WaitForExit(5000);
                  bFailed = bFailedToClose;

                  // A further 2-second wait before deleting the old file, which is deleted only if
                  // the old process exited in time.
                  Thread.Sleep(2000);
                  if (bFailed == false)
                  {
                      if (File.Exists(sOldFile) == true)
                      {
                          File.Delete(sOldFile);
                      }
                  }
              }
              catch (System.Exception e)
              {
                  exc = e;
                  bFailed = true;
                  FrmMessageWindow.WriteLine(exc.Message, String.Format("OnLoad()"), FrmMessageWindow.messageType.EXCEPTION);
              }
              // Both outcomes say the update succeeded; they differ only in whether the cleanup
              // hit errors.
              if (bFailed == false)
              {
                  switch (MessageBox.Show(String.Format("RenviLio Updated Successfully! No Errors"), String.Format("Updater"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Information,
                                          MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
                                          false))
                  {
                      default:
                          break;
                  }
              }
              else
              {
                  switch (MessageBox.Show(String.Format("RenviLio Updated Successfully! With Errors!"), String.Format("Updater"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Information,
                                          MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
                                          false))
                  {
                      default:
                          break;
                  }
              }
          }

          // Short-circuit order matters: InitOpenGLPanel sets up the refresh timer and
          // InitFrmNodeSettings uses m_Icon loaded by InitRenviLioForm, so a failure stops the
          // later steps from running.
          if (InitRenviLioForm() == true &&
              InitOpenGLPanel() == true &&
              InitFrmNodeSettings() == true)
          {
              //Success
          }
          else
          {
              bContinue = false;
          }
          // Any failed initialization step shows an error box, logs a FAULT entry and asks the
          // form to close.
          if (bContinue == false)
          {
              switch (MessageBox.Show(String.Format("An error occurred while initializing RenviLio!"), String.Format("Initialization Error!"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Error,
                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
                                      false))
              {
                  default:
                      break;
              }
              FrmMessageWindow.WriteLine(String.Format("An error occurred while initializing RenviLio!"), String.Format("OnLoad()"), FrmMessageWindow.messageType.FAULT);
              Close();
          }

          // Called by hand so the panel size, message offsets and progress bar margin match the
          // form's first size before anything is drawn.
          OnSizeChanged(EventArgs.Empty);
          Helper_SetFormDisconnectedState();

          // Rendering starts only at this point, after InitOpenGLPanel has created the panel and
          // hooked the tick handler.
          m_OpenGLRefreshTimer.Enabled = true;

          base.OnLoad(l_EventArgs);
      }


      /// <summary>
      /// RenviLio Main Window is Closing
      /// </summary>
      /// <param name="l_EventArgs">Event Data</param>
      protected override void OnClosing(System.ComponentModel.CancelEventArgs l_EventArgs)
      {
          System.Exception exc = null;
          
          try
          {
              // The port is closed only if it exists and is open. Any exception here is logged, so
              // the form still closes.
              if (m_RPSerialPort.DonglePort != null)
              {
                  if (m_RPSerialPort.DonglePort.IsOpen == true)
                  {
                      m_RPSerialPort.DonglePort.Close();
                  }
              }
          }
          catch (System.Exception e)
          {
              exc = e;
              FrmMessageWindow.WriteLine(exc.Message, String.Format("OnClosing()"), FrmMessageWindow.messageType.EXCEPTION);
          }

          base.OnClosing(l_EventArgs);

      }

      /// <summary>
      /// RenviLio Main Window Size has changed
      /// </summary>
      /// <param name="l_EventArgs">Event Data</param>
      protected override void OnSizeChanged(EventArgs l_EventArgs)
      {
          ushort iStatusuWdth;

          // The panel is null until InitOpenGLPanel runs, so early size events only adjust the
          // tool strip.
          if (m_OpenGLPanel != null)
          {
              m_OpenGLPanel.Width = Width;
              m_OpenGLPanel.Height = Height;

              m_OpenGLPanel.ReSizeGLScene(Width, Height);

              // The message is centered, with x moved 40 pixels left. On an 800x600 form, the
              // offsets are x = 360 and y = 300.
              m_OpenGLPanel.MessageXOffset = (float) (((float) Width / 2.0) - 40.0);
              m_OpenGLPanel.MessageYOffset = (float) ((float) Height / 2.0);
          }
          if (m_ToolStrip != null && m_ToolStripProgressBar != null)
          {
              // The left margin pushes the progress bar to the right end of the strip. The 23
              // pixels are left as slack. On an 800-wide strip with a 200-wide label and a
              // 100-wide bar, the margin is 800-200-100-23 = 477.
              iStatusuWdth = (ushort) (m_ToolStrip.Width - m_ToolStripStatusLabelInfo.Width - m_ToolStripProgressBar.Width - 23);
              Padding ppad1 = new Padding(iStatusuWdth, 3, 1, 2);
              m_ToolStripProgressBar.Margin = ppad1;
          }

          base.OnSizeChanged(l_EventArgs);
      }

      #endregion

      #region "Private Methods"

      /// <summary>
      /// Maps each button's icon state to an enabled flag and an image, then hands them to
      /// CrossThread_UpdateRenviLioFormButtonControls. A state with no branch for that button
      /// leaves it disabled with a null image; the remove-node button reads RED, not GREEN, as its
      /// active state.
      /// </summary>
      private void ChangeUIButtonState(iconState l_iconConnect, iconState l_iconPing, iconState l_iconUpdate, iconState l_iconStop, iconState l_iconAddNode, iconState l_iconRemoveNode)
      {
          //Method wrapper around actual User Interface Method: CrossThread_UpdateRenviLioFormButtonControls()

          bool bADenable = false, bADvalidate = false, bConnectEnable = false, bPingEnable = false, bUpdateEnable = false, bStopEnable = false, bValidate = false;
          // Each image stays null and each flag false unless the matching branch below sets them.
          Bitmap ImageConnect = null, ImagePing = null, ImageUpdate = null, ImageStop = null, ImageAddNode = null, ImageRemoveNode = null;

          // Connect has three states. GREEN sets both enable and validate. GRAY clears both. RED
          // enables the button but clears validate. bValidate goes to the UI method as its last
          // argument.
          if (l_iconConnect == iconState.GREEN)
          {
              bConnectEnable = bValidate = true;
              ImageConnect = m_ImageConnectGreen;
          }
          else if (l_iconConnect == iconState.GRAY)
          {
              bConnectEnable = bValidate = false;
              ImageConnect = m_ImageConnectGray;
          }
          else if (l_iconConnect == iconState.RED)
          {
              bConnectEnable = true;
              bValidate = false;
              ImageConnect = m_ImageConnectRed;
          }

          if (l_iconPing == iconState.GREEN)
          {
              bPingEnable = true;
              ImagePing = m_ImagePingGreen;
          }
          else if (l_iconPing == iconState.GRAY)
          {
              bPingEnable = false;
              ImagePing = m_ImagePingGray;
          }

          if (l_iconUpdate == iconState.GREEN)
          {
              bUpdateEnable = true;
              ImageUpdate = m_ImageUpdateGreen;
          }
          else if (l_iconUpdate == iconState.GRAY)
          {
              bUpdateEnable = false;
              ImageUpdate = m_ImageUpdateGray;
          }

          if (l_iconStop == iconState.GREEN)
          {
              bStopEnable = true;
              ImageStop = m_ImageStopGreen;
          }
          else if (l_iconStop == iconState.GRAY)
          {
              bStopEnable = false;
              ImageStop = m_ImageStopGray;
          }

          if (l_iconAddNode == iconState.GREEN)
          {
              bADenable = true;
              ImageAddNode = m_ImageAddNodeGreen;
          }
          else if (l_iconAddNode == iconState.GRAY)
          {
              bADenable = false;
              ImageAddNode = m_ImageAddNodeGray;
          }

          // bADvalidate is the enable flag passed with the remove-node image.
          if (l_iconRemoveNode == iconState.RED)
          {
              bADvalidate = true;
              ImageRemoveNode = m_ImageRemoveNodeRed;
          }
          else if (l_iconRemoveNode == iconState.GRAY)
          {
              bADvalidate = false;
              ImageRemoveNode = m_ImageRemoveNodeGray;
          }

          CrossThread_UpdateRenviLioFormButtonControls(bConnectEnable, ImageConnect,
                                                        bPingEnable, ImagePing,
                                                        bUpdateEnable, ImageUpdate,
                                                        bStopEnable, ImageStop,
                                                        bADenable, ImageAddNode,
                                                        bADvalidate, ImageRemoveNode,
                                                        bValidate);
      }
      /// <summary>
      /// Setup the Node Settings Form
      /// </summary>
      [return:MarshalAs(UnmanagedType.U1)]
      private bool InitFrmNodeSettings()
      {
          bool bFailed = false;
          bool bResult;
          System.Exception exc = null;

          bFailed = false;
          try
          {
              // A new settings form is built each time this runs. It is wired to this form's
              // handlers, which answer its requests for each tab's data.
              m_FrmNodeSettings = new FrmNodeSettings();

              //Child will keep the same icon as the main form
              m_FrmNodeSettings.Icon = m_Icon;

              //Hook up to events from Child Forms
              m_FrmNodeSettings.DemandConfigurationTabInfo += Handle_DemandConfigurationTabInfo;
              m_FrmNodeSettings.DemandInstallationTabInfo += Handle_DemandInstallationTabInfo;
              m_FrmNodeSettings.DemandOperationTabInfo += Handle_DemandOperationTabInfo;
              m_FrmNodeSettings.DemandDiagnosticTabInfo += Handle_DemandDiagnosticTabInfo;
              m_FrmNodeSettings.DemandDiagnosticUIDInfo += Handle_DemandDiagnosticUIDInfo;
              m_FrmNodeSettings.DemandSecurityTabInfo += Handle_DemandSecurityTabInfo;

          }
          catch (System.Exception e)
          {
              exc = e;
              bFailed = true;
              FrmMessageWindow.WriteLine(exc.Message, String.Format("InitFrmNodeSettings()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          // Returns true only if every step above ran without throwing.
          bResult = bFailed == false ? true : false;
          return bResult;
      }

      /// <summary>
      /// Setup the OpenGL Panel
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool InitOpenGLPanel()
      {
          bool bFailed = false;
          bool bResult;
          System.Exception exc = null;


          bFailed = false;
          try
          {
              // The panel gets a reference to this form and its current size; OnSizeChanged
              // resizes it later.
              m_OpenGLPanel = new OpenGLPanel(this, Width, Height);

              // The timer ticks every 10 ms, but it is not enabled here; OnLoad enables it once
              // all initialization has run.
              m_OpenGLRefreshTimer.Interval = 10;
              m_OpenGLRefreshTimer.Tick += new EventHandler(Tick_OpenGLRefreshTimer);

              m_OpenGLPanel.NVParamChanged += Handle_ChangeOccurred;
              m_OpenGLPanel.NodeDoubleClicked += Handle_NodeDoubleClicked;
              m_OpenGLPanel.NodeSingleClicked += Handle_NodeSingleClicked;

              // Clicks on nodes are off until something else turns them on.
              m_OpenGLPanel.AllowClick = false;

              //Load resources for use in OpenGLPanel (textures,etc.)
              m_OpenGLPanel.LoadTextures();
          }
          catch (System.Exception e)
          {
              exc = e;
              bFailed = true;
              FrmMessageWindow.WriteLine(exc.Message, String.Format("InitOpenGLPanel()"), FrmMessageWindow.messageType.EXCEPTION);
          }
          bResult = bFailed == false ? true : false;
          return bResult;
      }


     /// <summary>
     /// Setup the Main RenviLio Form
     /// </summary>
     [return:MarshalAs(UnmanagedType.U1)]
     private bool InitRenviLioForm()
      {
          Stream sstrm = null;
          Assembly execAssy = null;
          ushort iLC;
          bool bFailed;
          System.Exception exc = null;

          bFailed = false;
          try
          {
              //Get At our manifest
              execAssy = Assembly.GetExecutingAssembly();

              //Use .NET streams to get at embedded resources
              //  the icon will be auto tagged to the form title by the .NET runtime
              sstrm = execAssy.GetManifestResourceStream("app.ico");
              m_Icon = new Icon(sstrm);
              Icon = m_Icon;

              //  the images will be used for certain widgets...save em off
              sstrm = execAssy.GetManifestResourceStream("connectgray.bmp");
              m_ImageConnectGray = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("connectgreen.bmp");
              m_ImageConnectGreen = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("connectred.bmp");
              m_ImageConnectRed = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("pinggray.bmp");
              m_ImagePingGray = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("pinggreen.bmp");
              m_ImagePingGreen = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("updategray.bmp");
              m_ImageUpdateGray = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("updategreen.bmp");
              m_ImageUpdateGreen = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("stopgray.bmp");
              m_ImageStopGray = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("stopgreen.bmp");
              m_ImageStopGreen = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("addnodegreen.bmp");
              m_ImageAddNodeGreen = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("addnodegray.bmp");
              m_ImageAddNodeGray = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("removenodered.bmp");
              m_ImageRemoveNodeRed = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("removenodegray.bmp");
              m_ImageRemoveNodeGray = new Bitmap(sstrm);

              sstrm = execAssy.GetManifestResourceStream("aboutbackicon.bmp");
              m_ImageAboutBackground = new Bitmap(sstrm);

              //  Channel Filter Tool Strip
              m_ToolStripComboBoxChannelFilter.Sorted = false;
              m_ToolStripComboBoxChannelFilter.Items.Add(String.Format("All"));
              for (iLC = 0; iLC <= 15; iLC ++)
              {
                  m_ToolStripComboBoxChannelFilter.Items.Add(iLC);
              }
              // The channel filter status is set to the string "4" from the start.
              CrossThread_UpdateChannelFilterStatus(Convert.ToString(4));

              // The serial port wrapper is created here, and the IO error flag, radio rate and
              // fatal-error flag are reset before any connection.
              m_RPSerialPort = new RPSerialPort();
              m_bIOExceptionError = false;
              m_iRadioRate = 0;
              m_bFatalErrorDisplayed = false;

              //hook to click events for the Tool Strip Buttons
              m_ToolStripAddNodeButton.Click += Click_AddNodeButton;
              m_ToolStripButtonConnect.Click += Click_ConnectDisconnectButton;
              m_ToolStripButtonPing.Click += Click_PingButton;
              m_ToolStripButtonStop.Click += Click_StopButton;
              m_ToolStripButtonUpdate.Click += Click_UpdateButton;
              m_ToolStripRemoveNodeButton.Click += Click_RemoveNodeButton;


              //Initialize Multichannel Ping
              m_iMcastPingReplyWindowDuration = 3;
              m_iMcastPingReplyTimeToLive = 2;

          }
          catch (System.Exception e)
          {
              exc = e;
              bFailed = true;
              FrmMessageWindow.WriteLine(exc.Message, String.Format("InitRenviLioForm()"), FrmMessageWindow.messageType.EXCEPTION);
          }

          // Returns true only if every resource loaded and all setup steps ran.
          return (bFailed == false ? true : false);
      }
      #endregion
      #region "Form UnhandledException Event"

      private void OnUnhandledException(Object l_Sender, UnhandledExceptionEventArgs l_EventArgs)
      {
          String sMessages = null;
          System.Exception e = null;

          sMessages = null;

          // The exception text is logged before any dialog is shown, so a record exists even if
          // the dialog fails.
          e = (System.Exception) l_EventArgs.ExceptionObject;

          FrmMessageWindow.WriteLine(e.Message, String.Format("OnUnhandledException()"), FrmMessageWindow.messageType.EXCEPTION);


          // An exception whose Source is exactly "System" is treated as a dongle communication
          // failure. Its box is shown only once, through m_bFatalErrorDisplayed. Every other
          // exception shows a general error box. Both paths exit with code 1.
          if (String.Compare(e.Source, String.Format("System")) == 0)
          {
              sMessages = String.Empty;
              if (m_bFatalErrorDisplayed == false)
              {
                  sMessages = sMessages + String.Format("An error occurred when communicating with the USB dongle!\nRapid-Pair will now exit!");
                  MessageBox.Show(sMessages, String.Format("RenviLio Error!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                  m_bFatalErrorDisplayed = true;
              }
              System.Environment.Exit(1);
          }
          else
          {
              sMessages = String.Empty;
              sMessages = sMessages + String.Format("An error occurred during RenviLio operation!\nRapid-Pair will now exit!");
              MessageBox.Show(sMessages, String.Format("RenviLio Error!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              System.Environment.Exit(1);
          }
      }

      #endregion


      #region "OpenGL Events"

      private void Tick_OpenGLRefreshTimer(object l_Sender, EventArgs l_EventArgs)
      {
          // Draws the frame first, then swaps buffers so the finished frame is what appears on
          // screen.
          m_OpenGLPanel.Render();
          m_OpenGLPanel.SwapOpenGLBuffers();
      }

      #endregion

      #region "Message Window Events"

      private void FormClosing_MessageWindow(Object l_Sender, FormClosingEventArgs l_EventArgs)
      {
          // Unchecks the debug window menu item so it matches the window being closed.
          m_DebugWindowToolStripMenuItem.Checked = false;
          if (m_FrmMessageWindow != null)
          {
              // The window is disposed and the field set to null, so a later request has to create
              // a new message window.
              m_FrmMessageWindow.Dispose();
          }
          m_FrmMessageWindow = null;
      }
      #endregion
  }
}
