/*
 * Models a round indicator light centred in a clickable rectangle, with an ON/OFF state that is
 * changed through TurnOn and TurnOff. Draw paints it only while ON, as five widening, fading glow
 * rings followed by an opaque core. The pen and brush made in the constructor are released by
 * Dispose, which a repeated call turns into a no-op.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RenviLio
{
	
	/// <summary>
	/// Summary description for IndicatorLED.
	/// </summary>
	public class IndicatorLED: IDisposable
	{

		public	enum LEDState: byte{
						ON = 1, 
						OFF = 0
						}

		protected const float m_fLEDSize = 8F;		
		protected const byte m_iLEDAlpha = 224;

		protected RectangleF	m_LEDBounds;

		protected Color			m_LEDColor;
		protected Pen			m_GlowPen;
		protected SolidBrush	m_FillBrush;

		bool						m_bIsDisposed;

		Rectangle					m_ClickBounds;

		
		/// <summary>
		/// Starts as OFF, because an enum field defaults to 0.
		/// </summary>
		LEDState					m_LEDStatus;



		public Rectangle ClickBounds
		{
			get
			{
				return m_ClickBounds;
			}
		}

		public LEDState State
		{
			get
			{
				return m_LEDStatus;
			}
		}
		

		public IndicatorLED(Rectangle l_ClickBounds, Color l_LEDColor)
		{
			m_bIsDisposed	=	false;
			m_ClickBounds	=	l_ClickBounds;
			
			m_LEDColor	=	l_LEDColor;

			// This is the horizontal centre of the click rectangle. For example, Right=100 and
			// Width=40 give X=80, so the LED spans 72 to 88.
			float X = l_ClickBounds.Right - (l_ClickBounds.Width/2F);
			float Y = l_ClickBounds.Bottom - (l_ClickBounds.Height/2F);

			m_LEDBounds	=	new RectangleF(X - IndicatorLED.m_fLEDSize, Y - IndicatorLED.m_fLEDSize, 2* IndicatorLED.m_fLEDSize, 2*IndicatorLED.m_fLEDSize);

			// The pen starts fully transparent; Draw sets its colour and width again before every
			// stroke.
			Color PenColor = Color.FromArgb(0, m_LEDColor);
			m_GlowPen	=	new Pen(PenColor);

			Color FillColor	=	Color.FromArgb(IndicatorLED.m_iLEDAlpha, m_LEDColor);

			m_FillBrush	=	new SolidBrush(FillColor);
			

		}

		public bool IsClicked(Point l_ClickLocation)
		{
			return m_ClickBounds.Contains(l_ClickLocation);
		}

		public virtual void Draw(Graphics l_Canvas)
		{
			
			// Nothing is drawn while the state is OFF.
			if(m_LEDStatus == LEDState.ON)
			{		
				
				Color OverlayColor = Color.FromArgb(128, m_LEDColor);
					
				m_GlowPen.Color			=	OverlayColor;
				m_GlowPen.Width			=	8;

				// The rings use widths 8, 12, 16, 18 and 20 with alphas 128, 64, 32, 16 and 8.
				// Each stroke is centred on the same outline, so the overlapping layers fade
				// outward.
				l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);
										

				OverlayColor = Color.FromArgb(64, m_LEDColor);
				m_GlowPen.Color			=	OverlayColor;
				m_GlowPen.Width			=	12;

				l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

				OverlayColor = Color.FromArgb(32, m_LEDColor);
				m_GlowPen.Color			=	OverlayColor;
				m_GlowPen.Width			=	16;

				l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);


				OverlayColor = Color.FromArgb(16, m_LEDColor);
				m_GlowPen.Color			=	OverlayColor;
				m_GlowPen.Width			=	18;

				l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);


				OverlayColor = Color.FromArgb(8, m_LEDColor);
				m_GlowPen.Color			=	OverlayColor;
				m_GlowPen.Width			=	20;

				l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

				// Now the core of the LED.
				OverlayColor = Color.FromArgb(255, m_LEDColor);
				
				// The opaque core is filled last, covering the inner half of every ring stroke.
				l_Canvas.FillEllipse(new SolidBrush(OverlayColor), m_LEDBounds);


			}
		}

		/// <summary>
		/// Returns true only on an OFF-to-ON change, and false if the LED was already ON.
		/// </summary>
		public virtual bool TurnOn()
		{
			bool l_bHasValueChanged = false;

			if(m_LEDStatus == LEDState.OFF)
			{
				m_LEDStatus = LEDState.ON;
				l_bHasValueChanged = true;
			}

			return l_bHasValueChanged;
		}

		public virtual bool TurnOff()
		{
			bool l_bHasValueChanged = false;

			if(m_LEDStatus == LEDState.ON)
			{
				m_LEDStatus = LEDState.OFF;
				l_bHasValueChanged = true;
			}

			return l_bHasValueChanged;
		}

		private void CleanUpManagedResources()
		{
			// This guard lets Dispose run more than once without disposing the pen and brush
			// twice.
			if(m_bIsDisposed == true)
			{
				// already released resources
				return;
			}
		
			//
			// dispose managed resources here
			//
			
			if(m_GlowPen != null)
			{
				(m_GlowPen as IDisposable).Dispose();
			}


			if(m_FillBrush != null)
			{
				(m_FillBrush as IDisposable).Dispose();
			}

			CleanUpUnmanagedResources();
			
			m_bIsDisposed	=	true;
			
		}
		
		private void CleanUpUnmanagedResources()
		{
			//
			// free unmanaged resources here
			//

		}
	
		/// <summary>
		/// With disposing false, only the unmanaged cleanup runs, and it does nothing.
		/// </summary>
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
