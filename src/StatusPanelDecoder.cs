using System;

namespace RenviLio
{

	/// <summary>
	/// Specifies the method of decoding the status panel light patterns. 
	/// </summary>
	public abstract class StatusPanelDecoder : IDisposable 
	{
	
		/// <summary>
		/// A bitmask that indicates the low 4-bits
		/// correspond to the error code.
		/// </summary>
		protected const int m_iErrorCodeBitMask		= 0x0F;
	
		/// <summary>
		/// A bitmask that indicates the reverse input has
		/// been detected.
		/// </summary>
		protected const int m_iReverseInputBitMask	= 0x10;
	
		/// <summary>
		/// A bitmask that indicates the 4th light
		/// in the indicator is considered a TRI-state
		/// LED.
		/// </summary>
		protected const int m_iTriStateLEDBitMask	= 0x20;
	
		bool m_bIsDisposed;

		/// <summary>
		/// Given the discrete inputs with the lower 4-bits describing
		/// the 'error code' and pass them to the decoder.
		/// </summary>
		/// <param name="l_iTriLEDState"></param>
		/// <param name="l_iPanelCode"></param>
		/// <returns></returns>
		public abstract string DecodePanel(IndicatorTriLED.TriLEDState l_iTriLEDState, int l_iPanelCode);

		/// <summary>
		/// The full panel code arrives here, and the error code is its low 4 bits, 0 to 15. For
		/// 0x3A, code &amp; 0x0F gives 10, and the reverse-input (0x10) and tri-state (0x20) bits
		/// are also set.
		/// </summary>
		protected abstract string DecodeErrorCodeStatus(int l_iPanelCode);

		protected abstract string DecodeReverseInputStatus(int l_iPanelCode);

		public StatusPanelDecoder()
		{
			m_bIsDisposed = false;
		}

		// Clean up all managed resources.
		private void CleanUpManagedResources()
		{

			// Later calls return here, so the cleanup runs once.
			if(m_bIsDisposed == true)
			{
				// already released resources
				return;
			}

			CleanUpUnmanagedResources();
			
			// Set only on the disposing path; Dispose(false) leaves it clear, so a later
			// Dispose(true) still cleans up.
			m_bIsDisposed	=	true;
		}
		
		private void CleanUpUnmanagedResources()
		{
			//
			// free unmanaged resources here
			//
		}
	
		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the 
		// runtime from inside the finalizer and you should not reference 
		// other objects. Only unmanaged resources can be disposed.
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// get rid of any managed resources
				CleanUpManagedResources();
			}
			else
			{
				// get rid of unamanaged resources
				CleanUpUnmanagedResources();
			}
		}

		/// <summary>
		/// Dispose the object, clean up resources
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		
			// Suppress later call to finalize since we are already disposed.
			// [so now IDisposable guarantees call to Dispose()]
			GC.SuppressFinalize(this);
		}
	}
}
