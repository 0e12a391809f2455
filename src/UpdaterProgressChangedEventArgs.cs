/*
 * Carries an update progress report made of a whole-number percentage and a transfer rate, both
 * fixed at construction and exposed read-only. No range is enforced, so handlers receive whatever
 * values were passed in, such as a percentage above 100. Disposal mirrors the completion
 * arguments: Dispose() calls Dispose(true), which releases once behind a flag and then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RenviLio
{
    public class UpdaterProgressChangedEventArgs : EventArgs, IDisposable
    {
        private bool m_bIsDisposed;
        private int m_iProgressPercentage;
        private float m_fTransferRate;
        public float TransferRate
        {
            get
            {
                float value = m_fTransferRate;
                return value;
            }
        }

        public int ProgressPercentage
        {
            get
            {
                int value = m_iProgressPercentage;
                return value;
            }
        }

        public UpdaterProgressChangedEventArgs(int l_iProgressPercentage, float l_fTransferRate)
        {
            m_bIsDisposed = false;
            m_iProgressPercentage = l_iProgressPercentage;
            m_fTransferRate = l_fTransferRate;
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
            // When disposing is false, ReleaseResources runs directly without checking or setting
            // the disposed flag, so this path can run more than once.
            ReleaseResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
