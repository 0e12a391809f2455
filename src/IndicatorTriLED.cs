using System.Drawing;

namespace RenviLio
{
    /// <summary>
    ///     Class represents the Tri-LED indictor
    /// </summary>
    public class IndicatorTriLED : IndicatorLED
    {
        //Standard Class Variables
        private bool m_bIsDisposed;

        /// <summary>
        ///     Enum to represent the 4 possible Tri-LED states
        /// </summary>
        public enum TriLEDState : byte
        {
            /// <summary>
            /// Values ascend in the order TurnOn cycles through them, so OFF is zero and each click
            /// raises the value by one until GREEN.
            /// </summary>
            GREEN = 3,
            AMBER = 2,
            RED = 1,
            OFF = 0,
        }

        /// <summary>
        ///     Tri-LED Status variable.
        /// </summary>
        private TriLEDState m_LEDStatus;

        /// <summary>
        ///     State property
        /// </summary>
        public TriLEDState State
        {
            get
            {
                return (m_LEDStatus);
            } // end get
        } // end State

        /// <summary>
        ///     Builds the Tri-LED over its click area, starting OFF
        /// </summary>
        public IndicatorTriLED(Rectangle l_ClickBounds) : base(l_ClickBounds, Color.Red)
        {
            m_LEDStatus = TriLEDState.OFF;
        } // end IndicatorTriLED

        /// <summary>
        ///     Draws the LED on the specified graphics object
        /// </summary>
        /// <param name="l_Canvas">Canvas to draw the LED upon</param>
        public override void Draw(Graphics l_Canvas)
        {
            // OFF draws nothing at all, so the background image shows through where the light
            // sits.
            if (TriLEDState.OFF != m_LEDStatus)
            {
                // Five glow rings are drawn, each wider and fainter than the last (alpha 128, 64,
                // 32, 16, 8 at widths 8 to 20), so the light seems to fade outward.
                Color temp1 = Color.FromArgb(128, m_LEDColor);
                m_GlowPen.Color = temp1;
                m_GlowPen.Width = 8;

                l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

                temp1 = Color.FromArgb(64, m_LEDColor);
                m_GlowPen.Color = temp1;
                m_GlowPen.Width = 12;

                l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

                temp1 = Color.FromArgb(32, m_LEDColor);
                m_GlowPen.Color = temp1;
                m_GlowPen.Width = 16;

                l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

                temp1 = Color.FromArgb(16, m_LEDColor);
                m_GlowPen.Color = temp1;
                m_GlowPen.Width = 18;

                l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

                temp1 = Color.FromArgb(8, m_LEDColor);
                m_GlowPen.Color = temp1;
                m_GlowPen.Width = 20;

                l_Canvas.DrawEllipse(m_GlowPen, m_LEDBounds);

                // The solid body is drawn last so it covers the inner edge of every glow ring;
                // drawing it first would let the rings tint it.
                temp1 = Color.FromArgb(224, m_LEDColor);
                // A new brush is made on each draw and is not disposed here.
                l_Canvas.FillEllipse(new SolidBrush(temp1), m_LEDBounds);
            } // end if
            return;
        } // end Draw

        /// <summary>
        ///     Turns on the status LED and returns true if it was turned on, or false if turn on failed
        /// </summary>
        public override bool TurnOn()
        {
            // Each call moves one step: OFF to RED, RED to AMBER, AMBER to GREEN. At GREEN it
            // returns false and changes nothing, which tells the panel to call TurnOff.
            bool bRetVal;
            //Moving through Red, Amber, Green
            switch (m_LEDStatus)
            {
                case TriLEDState.OFF:
                {
                    m_LEDStatus = TriLEDState.RED;
                    m_LEDColor = Color.Red;
                    bRetVal = true;
                    break;
                } // end case TriLEDState.OFF
                case TriLEDState.RED:
                {
                    m_LEDStatus = TriLEDState.AMBER;
                    m_LEDColor = Color.Orange;
                    bRetVal = true;
                    break;
                } // end case TriLEDState.RED
                case TriLEDState.AMBER:
                {
                    m_LEDStatus = TriLEDState.GREEN;
                    m_LEDColor = Color.LimeGreen;
                    bRetVal = true;
                    break;
                } // end case TriLEDState.AMBER
                // Only GREEN reaches this branch, because every other state is handled above.
                default:
                {
                    bRetVal = false;
                    break;
                } // end default
            } // end switch(m_LEDStatus)
            return (bRetVal);
        } // end TurnOn

        /// <summary>
        ///     Turns off the status LED and returns true if it was turned off, or false if turn off failed
        /// </summary>
        public override bool TurnOff()
        {
            // Returns false when the light is already OFF. The colour is left as it was because
            // OFF never draws, and TurnOn sets the colour again.
            bool bRetVal = false;
            if (TriLEDState.OFF != m_LEDStatus)
            {
                m_LEDStatus = TriLEDState.OFF;
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            } // end if-else
            return (bRetVal);
        } // end TurnOff

        /// <summary>
        ///     Disposes
        /// </summary>
        private void managed()
        {
            // The flag makes a repeat Dispose do nothing.
            if (m_bIsDisposed)
            {
                return;
            } //do nothing if disposed
            unmanaged();

            m_bIsDisposed = true;
        } // end managed()

        /// <summary>
        ///     Disposes
        /// </summary>
        private void unmanaged()
        {
        } // end unmanaged()

        /// <summary>
        ///     Destructor function override to manage disposing
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // if bDisposing is true, this call is from the external environment
            if (bDisposing)
            { // Dispose of managed and unmanaged
                try
                {
                    managed(); // dispose of managed resources
                }
                finally
                {
                    // The base class is always disposed, even when the local cleanup throws.
                    base.Dispose(bDisposing);
                }
                return;
            } // end if

            // if bDisposing is false, this call is from the CLR garbage collector
            try
            {
                unmanaged(); // dispose of unmanaged resources
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        } // end Dispose
    } // end IndicatorTriLED
} // end namespace RenviLio
