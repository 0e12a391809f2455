/*
 * Carries the outcome of an update run as three read-only flags that are set once in the
 * constructor: success, failure and cancellation. The flags are independent, so nothing here stops
 * more than one of them, or none, from being true. Disposal follows the standard pattern:
 * Dispose() calls Dispose(true), which releases through a guarded path that runs at most once, and
 * then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RenviLio
{
    public class UpdaterCompletedEventArgs : EventArgs, IDisposable
    {
        private bool m_bIsDisposed;
        private bool m_bSuccess;
        private bool m_bFailed;
        private bool m_bCancelled;
        public bool Success
        {
            // The U1 marshaling attribute makes this bool cross interop boundaries as a single
            // byte; the other getters and the constructor parameters use it the same way.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool value = m_bSuccess;
                return value;
            }
        }

        public bool Failed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool value = m_bFailed;
                return value;
            }
        }

        public bool Cancelled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool value = m_bCancelled;
                return value;
            }
        }

        public UpdaterCompletedEventArgs([MarshalAs(UnmanagedType.U1)] bool l_bSuccess, [MarshalAs(UnmanagedType.U1)] bool l_bFailed, [MarshalAs(UnmanagedType.U1)] bool l_bCancelled)
        {
            m_bIsDisposed = false;
            m_bSuccess = l_bSuccess;
            m_bFailed = l_bFailed;
            m_bCancelled = l_bCancelled;
        }

        private void DisposeManaged()
        {
            // This guard makes repeated Dispose calls harmless, and the flag is set only after
            // ReleaseResources has returned.
            if (m_bIsDisposed)
            {
                return;
            }
            ReleaseResources();
            m_bIsDisposed = true;
        }

        private void ReleaseResources()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
                return;
            }
            ReleaseResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
