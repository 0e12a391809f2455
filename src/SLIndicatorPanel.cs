using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;

namespace RenviLio
{
    /// <summary>
    ///     Class represents the Stainless Steel Indicator Panel. Also maintains resx file and referecnes to corresponding
    ///     LEDS
    /// </summary>
    /// <seealso cref="System.Windows.Forms.PictureBox" />
    public class SLIndicatorPanel : PictureBox
    {
        
        //Standard Class Variables
        private bool m_bIsDisposed;

        //Constant Variables
        private const string m_sIconIndicatorFileName = "indicatorpanel.png"; //Stainless Steel Background location
        /// <summary>
        /// If the image resource fails to load, a plain 200 by 100 image is used so the panel can
        /// still be built and clicked.
        /// </summary>
        private const int m_iBlankPanelWidth = 200; //Default width for blank panel (if resx fails)
        private const int m_iBlankPanelHeight = 100; //Default height for blank panel (if resx fails)
        private const int m_iLEDRightOffset = 4; //Right offset for the first LED
        private const int m_iLEDTopOffset = 0; //Top offset for all LEDs
        /// <summary>
        /// The four error lights sit side by side starting at x = 4: 4, 29, 54, 79. The reverse
        /// light is at 112 and the status light at 161.
        /// </summary>
        private const int m_iLEDWidth = 25; //Width of all LEDs (since only one size is supported
        private const int m_iLEDHeight = 47; //Height of all LEDs (since only one size is supported
        private const int m_iReverseLEDRightOffset = 112; //Right offset for the reverse LED
        private const int m_iTriStateLEDRightOffset = 161; //Right offset for the Tri-State LED

        private IndicatorTriLED m_TriLED; //Reference to the Tri-LED which represents Status
        private List<IndicatorLED> m_LEDList; //List of all LEDs

        private Image m_SLBackPanelImg; //Background displayed in the panel
        private Image m_SLBackPanelImgCanvas; //Background displayed in the panel - that's generated

        /// <summary>
        /// Bit n is set when the nth LED in m_LEDList is lit. Bits 0 to 3 are the error lights, bit
        /// 4 is the reverse light and bit 5 is the status light.
        /// </summary>
        private uint m_iErrorCode; //Current Error Code

        /// <summary>
        ///     Base class constructor. Initializes all objects and draws indicator
        /// </summary>
        public SLIndicatorPanel()
        {
            int iCurLEDOffset;
            Exception exError;
            Stream sResxFileStream;
            
            Assembly assembly = null;

            sResxFileStream = null;
            exError = null;

            bool bInitSucceeded = false;
            try
            {
                iCurLEDOffset = m_iLEDRightOffset;

                m_bIsDisposed = false;

                try
                {
                    assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    sResxFileStream = assembly.GetManifestResourceStream(m_sIconIndicatorFileName);
                    m_SLBackPanelImg = new Bitmap(sResxFileStream);
                    // A separate canvas copy is kept so every click can redraw the LEDs on a fresh
                    // copy of the plain background.
                    m_SLBackPanelImgCanvas = (Image)(m_SLBackPanelImg.Clone());
                } // end try
                catch (Exception e)
                { //Problem Loading from resx, load a blank image 
                    exError = e;
                    m_SLBackPanelImg = new Bitmap(m_iBlankPanelWidth, m_iBlankPanelHeight);
                    m_SLBackPanelImgCanvas = (Image)(m_SLBackPanelImg.Clone());
                    FrmMessageWindow.WriteLine(exError.Message, string.Format("SLIndicatorPanel()"),
                                               FrmMessageWindow.messageType.EXCEPTION);
                } // end catch

                m_LEDList = new List<IndicatorLED>();

                Color xColor = Color.Red;
                Rectangle xBounds = new Rectangle(iCurLEDOffset, m_iLEDTopOffset, m_iLEDWidth, m_iLEDHeight);
                // The order in which LEDs are added decides which bit of m_iErrorCode each one
                // sets, and the decoder depends on that bit layout.
                m_LEDList.Add(new IndicatorLED(xBounds, xColor));

                iCurLEDOffset = iCurLEDOffset + m_iLEDWidth;
                Color mColor = Color.Red;
                Rectangle mBounds = new Rectangle(iCurLEDOffset, m_iLEDTopOffset, m_iLEDWidth, m_iLEDHeight);
                m_LEDList.Add(new IndicatorLED(mBounds, mColor));

                iCurLEDOffset = iCurLEDOffset + m_iLEDWidth;
                Color cColor = Color.Red;
                Rectangle cBounds = new Rectangle(iCurLEDOffset, m_iLEDTopOffset, m_iLEDWidth, m_iLEDHeight);
                m_LEDList.Add(new IndicatorLED(cBounds, cColor));

                iCurLEDOffset = iCurLEDOffset + m_iLEDWidth;
                Color yColor = Color.Red;
                Rectangle yBounds = new Rectangle(iCurLEDOffset, m_iLEDTopOffset, m_iLEDWidth, m_iLEDHeight);
                m_LEDList.Add(new IndicatorLED(yBounds, yColor));

                Color rColor = Color.Orange;
                Rectangle rBounds = new Rectangle(m_iReverseLEDRightOffset, m_iLEDTopOffset, m_iLEDWidth, m_iLEDHeight);
                m_LEDList.Add(new IndicatorLED(rBounds, rColor));

                Rectangle triLEDBounds = new Rectangle(m_iTriStateLEDRightOffset, m_iLEDTopOffset, m_iLEDWidth,
                                                        m_iLEDHeight);
                m_TriLED = new IndicatorTriLED(triLEDBounds);
                m_LEDList.Add(m_TriLED);

                Image = m_SLBackPanelImgCanvas;
                Width = m_SLBackPanelImg.Width;
                Height = m_SLBackPanelImg.Height;

                bInitSucceeded = true;
            } // end try
            finally
            {
                if (!bInitSucceeded)
                {
                    Dispose(true);
                } // end if
            } // end finally
        } // end SLIndicatorPanel

        /// <summary>
        ///     Decodes the current error code and tri-led state based on the provided StatusPanelDecoder
        /// </summary>
        /// <param name="l_PanelDecoder">StatusPanelDecoder to use to decode code</param>
        public string DecodePanel(StatusPanelDecoder l_PanelDecoder)
        {
            string strRetVal = null;
            strRetVal = string.Empty;
            // The cast keeps the status light's bit (0x20) in the code. The decoder masks that bit
            // off and takes the status light's state from the separate argument.
            strRetVal = l_PanelDecoder.DecodePanel(m_TriLED.State, (int)m_iErrorCode);

            return (strRetVal);
        } // end DecodePanel

        /// <summary>
        ///     Disposes
        /// </summary>
        private void managed()
        {
            IndicatorLED xLEDObj = null;
            if (m_bIsDisposed)
            {
                return;
            } //do nothing if disposed

            if (m_SLBackPanelImg != null)
            {
                IDisposable imageObj = m_SLBackPanelImg;
                imageObj?.Dispose();
            } // end if

            if (m_SLBackPanelImgCanvas != null)
            {
                IDisposable imageObj = m_SLBackPanelImgCanvas;
                imageObj?.Dispose();
            } // end if
            if (m_LEDList != null)
            {
                foreach (IndicatorLED xTemploop in m_LEDList)
                {
                    xLEDObj = xTemploop;
                    if (xLEDObj != null)
                    {
                        IDisposable ledObj = xLEDObj;
                        ledObj?.Dispose();
                    } // end if
                } // end for

                //List doesn't have the Object IDisposible interface for some reason
                IDisposable listObj = m_LEDList as IDisposable;
                listObj?.Dispose();
            }

            unmanaged();

            m_bIsDisposed = true;
        } // end managed()

        /// <summary>
        ///     Processes a mouse click on this object
        /// </summary>
        /// <param name="l_EventArgs">Mouse event arguments</param>
        protected override void OnClick(EventArgs l_EventArgs)
        {
            IndicatorLED xLED;
            Graphics graphicObject = null;
            uint iErrorCodeMask;
            MouseEventArgs xMouseArgs = null;
            Point xLocation;

            xLED = null;
            iErrorCodeMask = 1; //Ones bit for first even (if each error code has a corresponding LED

            // The previous canvas is freed before it is replaced. The PictureBox still shows the
            // old image until Image is set again below.
            if (m_SLBackPanelImgCanvas != null)
            {
                IDisposable imageObj = m_SLBackPanelImgCanvas;
                imageObj?.Dispose();
            } // end if

            // Every LED is redrawn on a fresh copy of the background, so LEDs that are now off
            // show no trace of earlier drawing.
            m_SLBackPanelImgCanvas = (Image)m_SLBackPanelImg.Clone();
            using (graphicObject = Graphics.FromImage(m_SLBackPanelImgCanvas))
            {
                graphicObject.CompositingQuality = CompositingQuality.HighQuality;
                graphicObject.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphicObject.SmoothingMode = SmoothingMode.AntiAlias;

                // The cast assumes the click came from the mouse and will throw if it did not.
                xMouseArgs = (MouseEventArgs)(l_EventArgs);
                xLocation = new Point(xMouseArgs.X, xMouseArgs.Y);

                foreach (IndicatorLED indicatorLed in m_LEDList)
                {
                    xLED = indicatorLed;
                    if (xLED.IsClicked(xLocation))
                    {
                        // For the status light, each click steps to the next colour and its bit
                        // stays set. After GREEN, a click turns it off and clears the bit. A
                        // single-colour LED turns off on a second click.
                        if (xLED.TurnOn())
                        {
                            m_iErrorCode = m_iErrorCode | iErrorCodeMask;
                        } // end if
                        else
                        {
                            xLED.TurnOff();
                            m_iErrorCode = m_iErrorCode & (~iErrorCodeMask);
                        } // end if-else
                    }
                    xLED.Draw(graphicObject);

                    // The mask moves one bit for every LED, clicked or not, so each bit stays tied
                    // to the LED's place in the list.
                    iErrorCodeMask = iErrorCodeMask << 1;
                }
            } // end using

            Image = m_SLBackPanelImgCanvas;

            base.OnClick(l_EventArgs);
        } // end base.OnClick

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
    } // end SLIndicatorPanel
} // end namespace RenviLio
