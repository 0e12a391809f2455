/*
 * Carries a status text for the updater, set once in the constructor and returned unchanged by
 * StatusMessage, which returns null if null was passed. Disposal uses the same once-only pattern
 * as the other updater event arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RenviLio
{
    public class UpdaterStatusChangedEventArgs : EventArgs, IDisposable
    {
        private bool m_bIsDisposed;
        private string m_sStatusMsg;
        public string StatusMessage
        {
            get
            {
                string value = m_sStatusMsg;
                return value;
            }
        }

        public UpdaterStatusChangedEventArgs(string l_sStatusMsg)
        {
            m_bIsDisposed = false;
            m_sStatusMsg = l_sStatusMsg;
        }

        private void DisposeManaged()
        {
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
            // Suppressing finalization after Dispose(true) stops the runtime from calling a
            // finalizer later, since the release has already happened.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
