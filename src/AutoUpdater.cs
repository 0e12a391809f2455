/*
 * Checks a web server for a newer version of the application, downloads an updater executable into
 * a folder under the user's Documents directory, and can then launch that updater elevated.
 * BeginUpdate queues RunStateMachineLoop on the thread pool. The loop walks UpdaterStates from
 * preparing the folder, through downloading and reading a version text file, to downloading the
 * updater and checking that it exists, and ends in success, failure or cancellation. Each download
 * starts with WebClient.DownloadFileAsync, and the loop blocks on m_WaitAsyncComplete until
 * DownloadFileCompleted_AsyncCallback stores the result in m_AsyncResult and signals. Status
 * messages, throttled progress and one final completed event go to subscribers. After success, the
 * caller runs StartUpdateProcess to start the downloaded updater.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RenviLio
{
   /// <summary>
   /// Owns one WebClient, one AutoResetEvent and one result slot that both downloads reuse, so only
   /// one sequence can run at a time; the running flag and the state-machine lock enforce that.
   /// </summary>
   public class AutoUpdater : IDisposable
   {
      //===========================================================================
      #region CONSTANTS

      #region WEBSERVER FILE PATHS
      const string m_sElriRenWebServerCVersionPath  = 
         "http://updates.example/U8P2D1A7T4E4S/CVersion.tmp.txt";
      /// <summary>
      /// Remote source of the updater executable; it is saved under m_sUpdaterFileName in the
      /// folder built by InitializeMembers.
      /// </summary>
      const string m_sElriRenWebServerUpdaterPath   = 
         "http://updates.example/U8P2D1A7T4E4S/RenviLio_Updater.tmp.exe";
      #endregion

      #region FILE PATHS
      /// <summary>
      /// Subfolder name appended to the user's Personal (Documents) folder; both downloaded files
      /// are stored there.
      /// </summary>
      const string m_sRenviLioDocsDir               = "RenviLio";
      #endregion
      //
      #region REFERENCE FILE NAMES 
      const string m_sVersionInfoFileName            = "CVersion.tmp.txt";
      /// <summary>
      /// Local names of the two downloaded files; CleanupTempFiles deletes exactly these two paths.
      /// </summary>
      const string m_sUpdaterFileName                = "RenviLio_Updater.tmp.exe";
      #endregion

      #region PROGRESS CHANGE INTERVAL
      /// <summary>
      /// Minimum gap between two UpdaterProgressChanged events.
      /// DownloadProgressChanged_AsyncCallback compares it in ticks, so 500 ms becomes 500 * 10000
      /// = 5,000,000 ticks.
      /// </summary>
      const int m_iUpdaterProgressIntervalMS         = 500;
      #endregion

      //===========================================================================
      #endregion



      //===========================================================================
      #region ENUMERATIONS

      enum MsgDelay
      {
         /// <summary>
         /// Values are milliseconds passed straight to Thread.Sleep in PostUpdaterStatus: REGULAR
         /// pauses the worker thread for one second after a message, and NONE does not pause.
         /// </summary>
         REGULAR = 1000,
         NONE = 0
      }

      /// <summary>
      /// States walked by RunStateMachineLoop. SetNextUpdaterState defines the order, which is not
      /// the numeric order: DOWNLOAD_VERSION_INFO (1) is followed by WAIT_VERSION_INFO (3) and then
      /// PROCESS_VERSION_INFO (2). Any step whose result is false jumps to SEQUENCE_FAILED.
      /// </summary>
      enum UpdaterStates : byte
      {
         UNKNOWN = 255,
         SEQUENCE_CANCELLED = 9,
         SEQUENCE_FAILED = 8,
         SEQUENCE_SUCCESS = 7,
         PROCESS_LATEST_UPDATER = 6,
         WAIT_LATEST_UPDATER = 5,
         DOWNLOAD_LATEST_UPDATER = 4,
         WAIT_VERSION_INFO = 3,
         PROCESS_VERSION_INFO = 2,
         DOWNLOAD_VERSION_INFO = 1,
         BEGIN_SEQUENCE = 0
      }

      /// <summary>
      /// Outcome of ProcessVersionInfo. UNKNOWN is only its starting value, and the loop maps it to
      /// the "Unknown state" error message.
      /// </summary>
      enum VersionInfoResult : byte
      {
         UNKNOWN = 255,
         FAILED = 2,
         UPTODATE = 1,
         OUTDATED = 0
      }
      
      //===========================================================================
      #endregion



      //===========================================================================
      #region FIELDS

      private bool        m_bIsDisposed           = default(bool);
      /// <summary>
      /// Single client shared by both downloads and by CancelAsyncDownload. Handlers are attached
      /// before each download and detached in the completion callback.
      /// </summary>
      private WebClient   m_WebClient             = default(WebClient);

      /// <summary>
      /// Full path of the application folder under Documents, set once by InitializeMembers and
      /// created by PrepareForUpdates.
      /// </summary>
      private string      m_sRenviLioMyDocsDir   = default(string);
      /// <summary>
      /// Download target of the version text file; ProcessVersionInfo reads it and CleanupTempFiles
      /// deletes it.
      /// </summary>
      private string      m_sCVersionSavePathAbsolute
                                                  = default(string);
      /// <summary>
      /// Download target of the updater executable; StartUpdateProcess launches it from this path.
      /// </summary>
      private string      m_sRPUpdaterSavePathAbsolute
                                                  = default(string);

      /// <summary>
      /// Set to 1 while RunStateMachineLoop holds the state-machine lock and 0 otherwise. It
      /// changes only through Interlocked calls in MarkRunStatusSet and MarkRunStatusClear, and
      /// IsRunning reads it with VolatileRead.
      /// </summary>
      private int         m_iIsRunning            = default(int);
      /// <summary>
      /// Set to 1 by CancelUpdate from another thread; the loop clears it atomically at the top of
      /// each pass and switches to SEQUENCE_CANCELLED.
      /// </summary>
      private int         m_iIsCancelled          = default(int);

      /// <summary>
      /// Current step of the sequence. After the loop ends it holds the terminal state, which
      /// chooses the completed-event flags and the value of IsSuccess.
      /// </summary>
      private UpdaterStates
                          m_UpdaterState          = default(UpdaterStates);

      /// <summary>
      /// Hand-off from the WebClient completion callback to the waiting loop. It is set to null
      /// before each download, so a wake-up with no completed download is treated as an error.
      /// </summary>
      private AsyncCompletedEventArgs
                          m_AsyncResult           = default(AsyncCompletedEventArgs);
      /// <summary>
      /// Auto-reset, so each Set releases one WaitOne and then resets itself. It is signalled by
      /// the completion callback and by CancelUpdate.
      /// </summary>
      private AutoResetEvent
                          m_WaitAsyncComplete     = default(AutoResetEvent);

      /// <summary>
      /// Held for the whole run of RunStateMachineLoop; a second loop that cannot take it reports a
      /// fault instead of running.
      /// </summary>
      private object      m_StateMachineLock      = default(object);
      /// <summary>
      /// Taken with a zero timeout, so overlapping progress callbacks are skipped rather than
      /// queued behind each other.
      /// </summary>
      private object      m_ProgressLock          = default(object);

      /// <summary>
      /// Time of the last progress event; the speed is measured over the interval since then.
      /// </summary>
      private DateTime    m_CurrentUpdateTime     = default(DateTime);
      private DateTime    m_LastUpdateTime        = default(DateTime);
      /// <summary>
      /// Bytes received at the last progress event; subtracted from the current count to get the
      /// bytes transferred in the interval.
      /// </summary>
      private long        l_iLastTotalBytes       = default(long);


      //===========================================================================
      #endregion



      //===========================================================================
      #region EVENTS

      public delegate void UpdaterCompletedEventHandler(Object l_Sender, UpdaterCompletedEventArgs l_EventArgs);
      /// <summary>
      /// Raised once at the end of each loop run from its finally block, on the worker thread, with
      /// one of three flag combinations chosen from the final state.
      /// </summary>
      public event UpdaterCompletedEventHandler UpdaterCompleted;
      /// <summary>
      /// Invokes subscribers on the calling thread, which here is a thread-pool thread, so handlers
      /// that touch UI controls must marshal the call themselves.
      /// </summary>
      private void OnUpdaterCompleted(UpdaterCompletedEventArgs l_EventArgs)
      {
         if (this.UpdaterCompleted != null)
         {
            this.UpdaterCompleted(this, l_EventArgs);
         }
      }
      
      public delegate void UpdaterProgressChangedEventHandler(Object l_Sender, UpdaterProgressChangedEventArgs l_EventArgs);
      /// <summary>
      /// Raised from WebClient progress callbacks at most once per m_iUpdaterProgressIntervalMS,
      /// with the download percentage and a KB/s figure.
      /// </summary>
      public event UpdaterProgressChangedEventHandler UpdaterProgressChanged;
      private void OnUpdaterProgressChanged(UpdaterProgressChangedEventArgs l_EventArgs)
      {
         if (this.UpdaterProgressChanged != null)
         {
            this.UpdaterProgressChanged(this, l_EventArgs);
         }
      }      
      
      public delegate void UpdaterStatusChangedEventHandler(Object l_Sender, UpdaterStatusChangedEventArgs l_EventArgs);
      /// <summary>
      /// Raised by PostUpdaterStatus with the same text it writes to the message window.
      /// </summary>
      public event UpdaterStatusChangedEventHandler UpdaterStatusChanged;
      private void OnUpdaterStatusChanged(UpdaterStatusChangedEventArgs l_EventArgs)
      {
         if (this.UpdaterStatusChanged != null)
         {
            this.UpdaterStatusChanged(this, l_EventArgs);
         }
      }


      //===========================================================================
      #endregion



      //===========================================================================
      #region PUBLIC MONITORING METHODS

      public bool IsRunning
      {
         // MarshalAs U1 makes the bool a one-byte value for interop callers; the getter only tests
         // whether the running flag equals 1.
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            if (Thread.VolatileRead(ref m_iIsRunning) == 1)
            {
               return(true);
            }
            return(false);
         }
      }

      /// <summary>
      /// True only after a run has ended in SEQUENCE_SUCCESS. While the loop is still running it
      /// returns false, even if that state has already been reached.
      /// </summary>
      public bool IsSuccess
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            if (!this.IsRunning &&
               (m_UpdaterState == UpdaterStates.SEQUENCE_SUCCESS))
            {
               return(true);
            }
            return(false);
         }
      }


      //===========================================================================
      #endregion



      //===========================================================================
      #region PUBLIC UPDATE METHODS
      
      public AutoUpdater()
      {
         // Creates the paths, WebClient, wait event and locks, so every member is in place before
         // BeginUpdate is called.
         InitializeMembers();         
      }


      /// <summary>
      /// Returns false if a run is already in progress or the thread pool refuses the work item.
      /// Otherwise the sequence runs asynchronously and its result arrives through
      /// UpdaterCompleted. A second loop queued before the first sets the flag is still rejected by
      /// the state-machine lock in RunStateMachineLoop.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public bool BeginUpdate()
      {
         bool l_bIsSuccess = true;

         if (!this.IsRunning)
         {
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(RunStateMachineLoop)))
            {
               FrmMessageWindow.WriteLine(String.Format("Updater task queued successfully."), "AutoUpdater::BeginUpdate()", FrmMessageWindow.messageType.EVENT_ACTION);
            }
            else
            {
               l_bIsSuccess = false;
               FrmMessageWindow.WriteLine(String.Format("Could not queue updater task in thread pool."), "AutoUpdater::BeginUpdate()", FrmMessageWindow.messageType.FAULT);
            }
         }
         else
         {
            l_bIsSuccess = false;
            FrmMessageWindow.WriteLine(String.Format("Updater task already running in thread pool."), "AutoUpdater::BeginUpdate()", FrmMessageWindow.messageType.FAULT);
         }

         return(l_bIsSuccess);

      }
      
      /// <summary>
      /// Cancels only a download that is in flight. WebClient then raises DownloadFileCompleted
      /// with Cancelled set, which reaches the completion callback if it is still attached.
      /// </summary>
      public void CancelAsyncDownload()
      {
         if (m_WebClient != null)
         {
            if (m_WebClient.IsBusy == true) 
            {
               m_WebClient.CancelAsync();
            }
         }
         return;
      }

      /// <summary>
      /// Requests cancellation only while a run is active and has not reached success or failure.
      /// Otherwise it returns false and deletes any downloaded files left over.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public bool CancelUpdate()
      {
         bool l_bResult = true;

         if (
            (this.IsRunning == true) &&
            (m_UpdaterState != UpdaterStates.SEQUENCE_SUCCESS) &&
            (m_UpdaterState != UpdaterStates.SEQUENCE_FAILED)
            )
         {
            // CompareExchange from 0 to 1 leaves a flag that is already set at 1, so repeated
            // requests count as one.
            Interlocked.CompareExchange(ref m_iIsCancelled, 1, 0);
            // Wakes a loop blocked in a wait state. That state finds m_AsyncResult null and moves
            // to SEQUENCE_FAILED, but the next pass sees the cancel flag and replaces it with
            // SEQUENCE_CANCELLED.
            m_WaitAsyncComplete.Set();
         }
         else
         {
            l_bResult = false;
            CleanupTempFiles();
         }
         return (l_bResult);
      }

      /// <summary>
      /// Launches the downloaded updater with three space-separated arguments: this process's name,
      /// the directory of the executing assembly, and the process id. It returns false and deletes
      /// the temporary files if the launch throws.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public bool StartUpdateProcess()
      {
         string l_sArguments                  = null;
         ProcessStartInfo
                l_UpdaterStartInfo            = null;

         string l_sCurrentProcessName         = null;
         string l_sAppPath                    = null;
         string l_sCurrentPID                 = null;
         bool l_bResult                       = true;
         Process
                l_CurrentProcess              = null;
         Process
                l_StartProcess                = null;
         Version
                l_WinVista                    = null;
         Exception
                l_Exception                   = null;

         try
         {
            l_CurrentProcess  = Process.GetCurrentProcess();
            l_sCurrentProcessName = l_CurrentProcess.ProcessName;
            // Spaces become '*' so each value stays one argument; for example the directory C:\My
            // Apps is passed as C:\My*Apps.
            l_sCurrentProcessName = l_sCurrentProcessName.Replace(' ', '*');
            l_sCurrentPID     = l_CurrentProcess.Id.ToString();


            l_UpdaterStartInfo = new ProcessStartInfo(m_sRPUpdaterSavePathAbsolute);
            l_sAppPath = Assembly.GetExecutingAssembly().Location;
            l_sAppPath = Path.GetDirectoryName(l_sAppPath);
            l_sAppPath = l_sAppPath.Replace(' ', '*');
            l_UpdaterStartInfo.Arguments =
               String.Format("{0} {1} {2}",
               l_sCurrentProcessName, l_sAppPath, l_sCurrentPID);

            // Shell execution is required for the Verb set below to take effect.
            l_UpdaterStartInfo.UseShellExecute = true;


            l_StartProcess = new Process();

            // Windows 6.0 and later get the runas verb, which asks the shell to start the updater
            // elevated; older versions start it normally.
            l_WinVista = new Version("6.0");
            if (Environment.OSVersion.Version >= l_WinVista)
            {
               l_UpdaterStartInfo.Verb = String.Format("runas");
            }
            


            // Returns as soon as the process is started; the updater runs on its own, and this
            // method does not end the current process.
            Process.Start(l_UpdaterStartInfo);            
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_bResult = false;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::StartUpdaterApplication()", FrmMessageWindow.messageType.EXCEPTION);
         }

         // On success the downloaded files stay in place, because the started updater runs from
         // that folder.
         if (!l_bResult)
         {
            CleanupTempFiles();
         }

         return(l_bResult);
      }

      //===========================================================================
      #endregion



      //===========================================================================
      #region PRIVATE UPDATE METHODS

      private void CleanupTempFiles()
      {
         // Deletes both downloaded files if present. Any IO error is logged and swallowed, so
         // callers never see this method fail.
         Exception l_Exception = null;

         try
         {
            if (File.Exists(m_sCVersionSavePathAbsolute))
            {
               File.Delete(m_sCVersionSavePathAbsolute);
            }
            if (File.Exists(m_sRPUpdaterSavePathAbsolute))
            {
               File.Delete(m_sRPUpdaterSavePathAbsolute);
            }
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::CleanupTempFiles()", FrmMessageWindow.messageType.EXCEPTION);
         }


      }


      /// <summary>
      /// Moves the running flag from 1 to 0 in one atomic step; returns false if the flag was not
      /// set.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool MarkRunStatusClear()
      {
         bool l_bResult;
         if (Interlocked.CompareExchange(ref m_iIsRunning, 0, 1) == 1)
         {
            l_bResult = true;
         }
         else
         {
            l_bResult = false;
         }

         return l_bResult;
      }
      
      /// <summary>
      /// Moves the running flag from 0 to 1 in one atomic step; returns false if another caller
      /// already set it.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool MarkRunStatusSet()
      {
         bool l_bResult;
         if (Interlocked.CompareExchange(ref m_iIsRunning, 1, 0) == 0)
         {
            l_bResult = true;
         }
         else
         {
            l_bResult = false;
         }

         return l_bResult;
      }


      /// <summary>
      /// Runs when WebClient finishes, fails or is cancelled. It detaches both handlers so the next
      /// download can attach them again without doubling them; removing a progress handler that was
      /// never attached has no effect. The result is stored before Set, so the woken loop reads it.
      /// </summary>
      private void DownloadFileCompleted_AsyncCallback(Object l_Sender, AsyncCompletedEventArgs l_EventArgs)
      {
         m_WebClient.DownloadFileCompleted -= new AsyncCompletedEventHandler(this.DownloadFileCompleted_AsyncCallback);
         m_WebClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(DownloadProgressChanged_AsyncCallback);

         m_AsyncResult = l_EventArgs;
         m_WaitAsyncComplete.Set();

      }

      /// <summary>
      /// Throttles WebClient progress. An event is raised only after at least 500 ms since the last
      /// one, with speed = new bytes / seconds / 1024. For example, 256,000 bytes over 0.5 s gives
      /// 256000 / 0.5 / 1024 = 500 KB/s.
      /// </summary>
      private void DownloadProgressChanged_AsyncCallback(Object l_Sender, DownloadProgressChangedEventArgs l_EventArgs)
      {
         DateTime    l_CurrentEventTime      = default(DateTime);
         TimeSpan    l_CopyTimeSpan          = default(TimeSpan); 
         Exception   l_Exception             = null;
         float       l_fKB_Per_S             = default(float);
         float       l_fDeltaTimeSeconds     = default(float);


         try
         {
            // A zero timeout drops this callback if another one is still computing, instead of
            // blocking a WebClient thread.
            if (Monitor.TryEnter(m_ProgressLock, 0))
            {
               l_CurrentEventTime = DateTime.Now;
               l_CopyTimeSpan = l_CurrentEventTime - m_LastUpdateTime;
               // One millisecond is 10,000 ticks, so the interval test compares against 5,000,000
               // ticks.
               if (l_CopyTimeSpan.Ticks >= m_iUpdaterProgressIntervalMS * 10000)
               {
                  // One second is 10,000,000 ticks; a 0.5 s gap becomes 0.5f.
                  l_fDeltaTimeSeconds = (float)((float)(l_CopyTimeSpan.Ticks) / 10000000);
                  l_fKB_Per_S = (float)((float)(l_EventArgs.BytesReceived - l_iLastTotalBytes) / (float)(l_fDeltaTimeSeconds) / 1024);

                  m_LastUpdateTime = l_CurrentEventTime;
                  l_iLastTotalBytes = l_EventArgs.BytesReceived;

                  this.OnUpdaterProgressChanged(
                     new UpdaterProgressChangedEventArgs(l_EventArgs.ProgressPercentage, l_fKB_Per_S));
               }
               Monitor.Exit(m_ProgressLock);
            }
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::DownloadProgressChanged_AsyncCallback()", FrmMessageWindow.messageType.EXCEPTION);
         }

      }


      /// <summary>
      /// Only starts the download and returns at once. True means the request was issued, not that
      /// it succeeded; WAIT_LATEST_UPDATER reads the real outcome from m_AsyncResult.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool DownloadLatestUpdater()
      {
         bool  l_bResult      = true;
         Exception
               l_Exception    = null;
         Uri   l_Source       = null;

         try
         {
            // Sends the current Windows credentials and a fixed User-Agent header with the
            // request.
            m_WebClient.Credentials = CredentialCache.DefaultCredentials;
            m_WebClient.Headers.Add(HttpRequestHeader.UserAgent, String.Format("Anything"));

            l_Source = new Uri(m_sElriRenWebServerUpdaterPath);

            // Resetting the last-event time here makes the first progress event wait a full
            // interval from the start of this download.
            m_CurrentUpdateTime = DateTime.Now;
            m_LastUpdateTime = m_CurrentUpdateTime;
            m_WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.DownloadFileCompleted_AsyncCallback);
            m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressChanged_AsyncCallback);

            // Cleared before the call, so a leftover result from the version download cannot be
            // taken for this one.
            m_AsyncResult = null;
            m_WebClient.DownloadFileAsync(l_Source, m_sRPUpdaterSavePathAbsolute);
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_bResult = false;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::DownloadLatestUpdater()", FrmMessageWindow.messageType.EXCEPTION);
         }

         return (l_bResult);
      }

      /// <summary>
      /// Follows the same pattern as the updater download but attaches no progress handler. Setting
      /// Proxy to null sends the request directly, and this setting stays on the shared client for
      /// the later download.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool DownloadLatestVersionInfo()
      {
         bool  l_bResult      = true;
         Exception
               l_Exception    = null;
         Uri   l_Source       = null;

         try
         {
            m_WebClient.Credentials = CredentialCache.DefaultCredentials;
            m_WebClient.Headers.Add(HttpRequestHeader.UserAgent, String.Format("Anything"));
            m_WebClient.Proxy = null;

            l_Source = new Uri(m_sElriRenWebServerCVersionPath);

            m_WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.DownloadFileCompleted_AsyncCallback);

            m_AsyncResult = null;
            m_WebClient.DownloadFileAsync(l_Source, m_sCVersionSavePathAbsolute);
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_bResult = false;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::DownloadLatestVersionInfo()", FrmMessageWindow.messageType.EXCEPTION);
         }

         return (l_bResult);
      }

      /// <summary>
      /// Logs the message, raises the status event, then sleeps the worker thread for the given
      /// delay, so REGULAR messages stay visible for a second before the next step runs.
      /// </summary>
      private void PostUpdaterStatus(string l_sMessage, FrmMessageWindow.messageType l_MsgType, MsgDelay l_iMsgDelay)
      {
         FrmMessageWindow.WriteLine(l_sMessage, "AutoUpdater::PostUpdaterStatus()", l_MsgType);
         this.OnUpdaterStatusChanged(new UpdaterStatusChangedEventArgs(l_sMessage));
         Thread.Sleep((int)l_iMsgDelay);
      }
      
      /// <summary>
      /// Creates the application folder on first use. If the folder already exists, it deletes
      /// files left from an earlier run instead, so each download writes to a fresh path. Any error
      /// makes BEGIN_SEQUENCE fail.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)] 
      private bool PrepareForUpdates()
      {
         bool        l_bResult   = true;
         Exception   l_Exception = null;

         try
         {
            if (!Directory.Exists(m_sRenviLioMyDocsDir))
            {
               Directory.CreateDirectory(m_sRenviLioMyDocsDir);
            }
            else
            {
               CleanupTempFiles();
            }
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_bResult = false;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::PrepareForUpdates()", FrmMessageWindow.messageType.EXCEPTION);
         }

         return(l_bResult);
      }

      /// <summary>
      /// Succeeds only if the updater file exists on disk; its content is not inspected.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool ProcessLatestUpdater()
      {
         bool l_bResult       = true;
         Exception
               l_Exception    = null;

         try
         {
            if (!File.Exists(m_sRPUpdaterSavePathAbsolute))
            {
               l_bResult = false;
            }
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_bResult = false;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::ProcessLatestUpdater()", FrmMessageWindow.messageType.EXCEPTION);
         }

         return(l_bResult);
      }

      /// <summary>
      /// Reads only the first line of the downloaded file and compares it exactly with the version
      /// literal in this method. Equal means UPTODATE. A missing file, an empty or absent first
      /// line, or a read error means FAILED. Any other text, whether older, newer or differently
      /// formatted, means OUTDATED.
      /// </summary>
      private VersionInfoResult ProcessVersionInfo()
      {
         VersionInfoResult    l_Result       = VersionInfoResult.UNKNOWN;
         string               l_sVersionInfo = null;
         StreamReader         l_StreamReader = null;
         Exception            l_Exception    = null;

         l_Result = VersionInfoResult.UNKNOWN;
         l_sVersionInfo = String.Empty;
         try
         {
            if (File.Exists(m_sCVersionSavePathAbsolute))
            {
               l_StreamReader = new StreamReader(m_sCVersionSavePathAbsolute);
               l_sVersionInfo = l_StreamReader.ReadLine();
               l_StreamReader.Close();
               if ((l_sVersionInfo == null) || (l_sVersionInfo == String.Empty))
               {
                  l_Result = VersionInfoResult.FAILED;
               }
               else if (l_sVersionInfo == "1.6")
               {
                  l_Result = VersionInfoResult.UPTODATE;
               }
               else
               {
                  l_Result = VersionInfoResult.OUTDATED;
               }
            }
            else
            {
               l_Result = VersionInfoResult.FAILED;
            }
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_Result = VersionInfoResult.FAILED;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::ProcessVersionInfo()", FrmMessageWindow.messageType.EXCEPTION);
         }

         return (l_Result);
      }

      
      /// <summary>
      /// Moves m_UpdaterState one step along the sequence, or to SEQUENCE_FAILED when the result is
      /// false, and returns whether the loop should continue. It returns false only from the three
      /// terminal states, so the loop makes one more pass to handle the terminal state and stops
      /// after it.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool SetNextUpdaterState([MarshalAs(UnmanagedType.U1)] bool l_bStateResult)
      {
         bool l_Result = true;

         switch (m_UpdaterState)
         {
            case UpdaterStates.BEGIN_SEQUENCE:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.DOWNLOAD_VERSION_INFO;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;

            case UpdaterStates.DOWNLOAD_VERSION_INFO:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.WAIT_VERSION_INFO;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;

            // Only an OUTDATED result arrives here as true. Up-to-date is passed as false, so it
            // also goes to SEQUENCE_FAILED, and the completed event reports failure.
            case UpdaterStates.PROCESS_VERSION_INFO:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.DOWNLOAD_LATEST_UPDATER;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;

            // Example: from WAIT_VERSION_INFO, true leads to PROCESS_VERSION_INFO, and false (no
            // result or a download error) leads to SEQUENCE_FAILED.
            case UpdaterStates.WAIT_VERSION_INFO:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.PROCESS_VERSION_INFO;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;

            case UpdaterStates.DOWNLOAD_LATEST_UPDATER:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.WAIT_LATEST_UPDATER;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;

            case UpdaterStates.WAIT_LATEST_UPDATER:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.PROCESS_LATEST_UPDATER;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;

            case UpdaterStates.PROCESS_LATEST_UPDATER:
               if (l_bStateResult)
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_SUCCESS;
               }
               else
               {
                  m_UpdaterState = UpdaterStates.SEQUENCE_FAILED;
               }
               break;


            // Terminal states leave m_UpdaterState unchanged and return false, which ends the
            // loop.
            case UpdaterStates.SEQUENCE_FAILED:
            case UpdaterStates.SEQUENCE_CANCELLED:
            case UpdaterStates.SEQUENCE_SUCCESS:
               l_Result = false;
               break;
         }
         return(l_Result);
      }

      /// <summary>
      /// Restores BEGIN_SEQUENCE and clears the cancel flag only when the state-machine lock is
      /// free, so it cannot reset a sequence that is running.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool ResetStateMachine()
      {
         bool l_Result = true;
         Exception l_Exception = null;
         try
         {

            if (Monitor.TryEnter(m_StateMachineLock))
            {
               m_UpdaterState = UpdaterStates.BEGIN_SEQUENCE;
               m_iIsCancelled = 0;
            }
            else
            {
               l_Result = false;
            }
         }
         catch (Exception l_Ex)
         {
            l_Exception = l_Ex;
            l_Result = false;
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::ResetStateMachine()", FrmMessageWindow.messageType.EXCEPTION);
         }
         finally
         {
            Monitor.Exit(m_StateMachineLock);
         }

         return(l_Result);
      }

      /// <summary>
      /// Worker entry point queued by BeginUpdate. Each pass checks the cancel flag, then runs the
      /// step for the current state. That step calls SetNextUpdaterState to choose the next state
      /// and whether to continue. Error text collects in l_sStateMessage and is posted later by the
      /// SEQUENCE_FAILED step.
      /// </summary>
      void RunStateMachineLoop(Object l_State)
      {
         bool           l_bResult                  = true;
         bool           l_bContinueStateMachine    = default(bool);
         bool           l_bLockTaken               = false;
         string         l_sStateMessage            = default(string);
         UpdaterCompletedEventArgs
                        l_RunResult                = default(UpdaterCompletedEventArgs);
         Exception      l_Exception                = default(Exception);


         l_RunResult = default(UpdaterCompletedEventArgs);
         l_bContinueStateMachine = true;
         l_bResult = default(bool);
         l_sStateMessage = String.Empty;
         try
         {
            // TryEnter without a timeout fails at once if another run holds the lock, and control
            // goes to the else branch.
            if (Monitor.TryEnter(m_StateMachineLock))
            {               
               l_bLockTaken = true;
               //
               // SUCCESSFUL ENTRY INTO STATE MACHINE
               //    ALLOW ACCESS TO UPDATER METHODS
               //
               MarkRunStatusSet();
               // Every run starts from BEGIN_SEQUENCE, so a terminal state from an earlier run
               // does not carry over.
               m_UpdaterState = UpdaterStates.BEGIN_SEQUENCE;
               while (l_bContinueStateMachine)
               {
                  // The exchange from 1 to 0 reads and clears the flag in one step, so each
                  // cancellation request is acted on once.
                  if (Interlocked.CompareExchange(ref m_iIsCancelled, 0, 1) != 0)
                  {
                     m_UpdaterState = UpdaterStates.SEQUENCE_CANCELLED;
                  }

                  switch (m_UpdaterState)
                  {
                     case UpdaterStates.BEGIN_SEQUENCE:
                        l_bResult = this.PrepareForUpdates();
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        if (!l_bResult)
                        {
                           l_sStateMessage = String.Format("Error - Prepare for update failed!");
                        }
                        break;


                     case UpdaterStates.DOWNLOAD_VERSION_INFO:
                        l_bResult = this.DownloadLatestVersionInfo();
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        if (l_bResult == true)
                        {
                           PostUpdaterStatus(String.Format("Downloading latest version info."), FrmMessageWindow.messageType.INFO, MsgDelay.REGULAR);
                        }
                        else
                        {
                           l_sStateMessage = String.Format("Error - Download initialization failure!");
                        }
                        break;


                     case UpdaterStates.WAIT_VERSION_INFO:
                        // Blocks with no timeout until the completion callback or CancelUpdate
                        // signals the event.
                        m_WaitAsyncComplete.WaitOne(-1);
                        l_bResult = true;
                        if (m_AsyncResult == null)
                        {
                           l_bResult = false;
                           l_sStateMessage = String.Format("Version Error - Async result not found!");
                        }
                        else if (m_AsyncResult.Error != null)
                        {
                           l_bResult = false;
                           l_sStateMessage = String.Format("Version Error - {0}", m_AsyncResult.Error.Message);
                        }
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        break;

                     case UpdaterStates.PROCESS_VERSION_INFO:
                        VersionInfoResult l_VersionResult = default(VersionInfoResult);
                        l_VersionResult = this.ProcessVersionInfo();
                        switch (l_VersionResult)
                        {
                           case VersionInfoResult.OUTDATED:
                              l_sStateMessage = String.Format("RenviLio updates available.");
                              l_bResult = true;
                              break;
                           case VersionInfoResult.UPTODATE:
                              // This message is not posted here; with a false result the state
                              // becomes SEQUENCE_FAILED, which posts it as a fault.
                              l_sStateMessage = String.Format("RenviLio is up to date.");
                              l_bResult = false;
                              break;
                           case VersionInfoResult.FAILED:
                              l_sStateMessage = String.Format("Error - Could not process version info!");
                              l_bResult = false;
                              break;
                           default:
                              l_sStateMessage = String.Format("Version Error - Unknown state returned!.");
                              l_bResult = false;
                              break;
                        }
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        if (l_bResult == true)
                        {
                           PostUpdaterStatus(l_sStateMessage, FrmMessageWindow.messageType.INFO, MsgDelay.REGULAR);
                        }
                        break;

                     case UpdaterStates.DOWNLOAD_LATEST_UPDATER:
                        l_bResult = this.DownloadLatestUpdater();
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        if (l_bResult == true)
                        {
                           PostUpdaterStatus(String.Format("Downloading updates..."), FrmMessageWindow.messageType.INFO, MsgDelay.REGULAR);
                        }
                        else
                        {
                           l_sStateMessage = String.Format("Error - Download initialization failure!");
                        }
                        break;

                     case UpdaterStates.WAIT_LATEST_UPDATER:
                        m_WaitAsyncComplete.WaitOne(-1);
                        l_bResult = true;
                        if (m_AsyncResult == null)
                        {
                           l_bResult = false;
                           l_sStateMessage = String.Format("Updater Error - Async result not found!");
                        }
                        else if (m_AsyncResult.Error != null)
                        {
                           l_bResult = false;
                           l_sStateMessage = String.Format("Updater Error - {0}", m_AsyncResult.Error.Message);
                        }
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        break;

                     case UpdaterStates.PROCESS_LATEST_UPDATER:
                        l_bResult = this.ProcessLatestUpdater();
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        if (l_bResult == true)
                        {
                           PostUpdaterStatus(String.Format("Updates successfully downloaded."), FrmMessageWindow.messageType.INFO, MsgDelay.REGULAR);
                        }
                        else
                        {
                           l_sStateMessage = String.Format("Error - Processing of updater failed!");
                        }
                        break;

                     // Posts its message with no delay and stops the loop. The downloaded files
                     // are kept for StartUpdateProcess.
                     case UpdaterStates.SEQUENCE_SUCCESS:
                        l_bResult = true;
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        PostUpdaterStatus(String.Format("Click 'Ok' to install updates."), FrmMessageWindow.messageType.INFO, MsgDelay.NONE);
                        break;

                     case UpdaterStates.SEQUENCE_FAILED:
                        l_bResult = true;
                        // Stops any running download first, so a file is not still being written
                        // when CleanupTempFiles tries to delete it.
                        this.CancelAsyncDownload();
                        this.CleanupTempFiles();
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        PostUpdaterStatus(l_sStateMessage, FrmMessageWindow.messageType.FAULT, MsgDelay.NONE);
                        break;

                     case UpdaterStates.SEQUENCE_CANCELLED:
                        l_bResult = true;
                        this.CancelAsyncDownload();
                        this.CleanupTempFiles();
                        l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
                        PostUpdaterStatus(String.Format("Update cancelled.  Click 'Ok' to return."), FrmMessageWindow.messageType.INFO, MsgDelay.NONE);
                        break;

                     // Any other state is passed to SetNextUpdaterState as a failed step.
                     default:
                        l_bContinueStateMachine = this.SetNextUpdaterState(false);
                        break;
                  }
               }
            }
            else
            {
               // Another run holds the lock. The finally block still raises UpdaterCompleted, but
               // it neither clears the running flag nor releases a lock that this call never took.
               l_bResult = false;
               l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
               PostUpdaterStatus(String.Format("Updater Error - Could not start state machine!"), FrmMessageWindow.messageType.FAULT, MsgDelay.NONE);
               FrmMessageWindow.WriteLine(String.Format("Updater Error - Could not start state machine!"), "AutoUpdater::RunStateMachineLoop()", FrmMessageWindow.messageType.FAULT);
            }


         }
         catch (Exception l_Ex)
         {
            // An exception escaping any step ends the loop. SetNextUpdaterState moves a
            // non-terminal state to SEQUENCE_FAILED before the finally block reports the result.
            l_Exception = l_Ex;
            l_bResult = false;
            l_bContinueStateMachine = this.SetNextUpdaterState(l_bResult);
            PostUpdaterStatus(String.Format("Updater Error - Async result not found!"), FrmMessageWindow.messageType.INFO, MsgDelay.NONE);
            FrmMessageWindow.WriteLine(l_Exception.Message, "AutoUpdater::RunStateMachineLoop()", FrmMessageWindow.messageType.EXCEPTION);
         }
         finally
         {
            // Maps the final state to the completed-event flags; any non-terminal state gets the
            // same flags as SEQUENCE_FAILED.
            switch (m_UpdaterState)
            {
               case UpdaterStates.SEQUENCE_SUCCESS:
                  l_RunResult = new UpdaterCompletedEventArgs(true, false, false);
                  break;
               case UpdaterStates.SEQUENCE_FAILED:
                  l_RunResult = new UpdaterCompletedEventArgs(false, true, false);
                  break;
               case UpdaterStates.SEQUENCE_CANCELLED:
                  l_RunResult = new UpdaterCompletedEventArgs(false, false, true);
                  break;
               default:
                  l_RunResult = new UpdaterCompletedEventArgs(false, true, false);
                  break;
            }

            // Subscribers run before the running flag is cleared, so inside an UpdaterCompleted
            // handler IsRunning is still true and IsSuccess is still false.
            this.OnUpdaterCompleted(l_RunResult);
            if (l_bLockTaken)
            {
               // Only the run that took the lock clears the running flag and releases the lock.
               this.MarkRunStatusClear();
               Monitor.Exit(m_StateMachineLock);
            }
         }

      }


      //===========================================================================
      #endregion     



      //===========================================================================
      #region CONSTRUCTORS

      private void InitializeMembers()
      {
         // Resets the state and cancel flag and creates the objects the loop and callbacks share.
         m_bIsDisposed = false;
         m_UpdaterState = UpdaterStates.BEGIN_SEQUENCE;
         m_iIsCancelled = 0;
         m_WebClient = new WebClient();
         m_WaitAsyncComplete = new AutoResetEvent(false);
         m_StateMachineLock = new object();
         m_ProgressLock = new object();

         m_sRenviLioMyDocsDir =
            Environment.GetFolderPath(Environment.SpecialFolder.Personal);

         m_sRenviLioMyDocsDir =
            m_sRenviLioMyDocsDir + String.Format("\\");
         m_sRenviLioMyDocsDir =
            m_sRenviLioMyDocsDir + String.Format(m_sRenviLioDocsDir);

         m_sCVersionSavePathAbsolute =
            m_sRenviLioMyDocsDir;
         m_sCVersionSavePathAbsolute =
            m_sCVersionSavePathAbsolute + String.Format("\\");
         m_sCVersionSavePathAbsolute =
            m_sCVersionSavePathAbsolute + String.Format(m_sVersionInfoFileName);

         m_sRPUpdaterSavePathAbsolute =
            m_sRenviLioMyDocsDir;
         m_sRPUpdaterSavePathAbsolute =
            m_sRPUpdaterSavePathAbsolute + String.Format("\\");
         m_sRPUpdaterSavePathAbsolute =
            m_sRPUpdaterSavePathAbsolute + String.Format(m_sUpdaterFileName);
      }



      //===========================================================================
      #endregion
      



      //===========================================================================
      #region Dispose Methods

      #region Implement IDisposable

      /// <summary>
      /// Implementation of IDisposable.
      /// </summary>
      public void Dispose()
      {
         // Releases the owned objects through the managed path and tells the garbage collector to
         // skip finalization for this instance.
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      #endregion

      /// <summary>
      /// Releases the owned objects.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
      {
         // The false path skips the managed objects and runs only the native cleanup.
         if (!disposing)
         {
            DisposeUnmanagedObjects();
         }
         else
         {
            DisposeManagedObjects();
         }
      }

      /// <summary>
      /// Disposes of owned managed objects.
      /// </summary>
      private void DisposeManagedObjects()
      {
         // Guards against a second disposal; the flag is set only after every object has been
         // released.
         if (m_bIsDisposed)
         {
            return;
         }
         if (m_WaitAsyncComplete != null)
         {
            ((IDisposable)(m_WaitAsyncComplete)).Dispose();
         }
         if (m_AsyncResult != null)
         {
            IDisposable l_Objeto = m_AsyncResult as IDisposable;
            if (l_Objeto != null)
            {
               l_Objeto.Dispose();
            }
         }
         if (m_StateMachineLock != null)
         {
            IDisposable l_Lock = m_StateMachineLock as IDisposable;
            if (l_Lock != null)
            {
               l_Lock.Dispose();
            }
         }
         if (m_ProgressLock != null)
         {
            IDisposable l_Lock = m_ProgressLock as IDisposable;
            if (l_Lock != null)
            {
               l_Lock.Dispose();
            }
         }
         if (m_WebClient != null)
         {
            ((IDisposable)(m_WebClient)).Dispose();
         }

         // Runs the native cleanup as well, so a single Dispose(true) covers both kinds before the
         // instance is marked disposed.
         DisposeUnmanagedObjects();
         m_bIsDisposed = true;

         return;
      }

      /// <summary>
      /// Disposes of owned native objects.
      /// </summary>
      private void DisposeUnmanagedObjects()
      {
      }

      #endregion








   }
}
