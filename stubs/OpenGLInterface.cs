// Stand-in for the OpenGL renderer (opengl32: gl*, wgl*) and the Win32 GDI/user32 calls (GetDC,
// ReleaseDC, SwapBuffers, CreateFont, SelectObject, DeleteObject, pixel formats) and the C runtime
// malloc/free that OpenGLPanel makes, used because Mono on Linux has neither opengl32 nor gdi32.
// It draws nothing: it hands out handles, texture and display list names, keeps the little state
// the calls depend on (pixel format, current context, selected font) and really allocates memory.
// glReadPixels returns a blank (all zero) picture.

namespace RenviLio
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Win32 handle types; OpenGLPanel only holds pointers to them. The stand-in keeps its state
	/// for a device context in the memory the handle points to.
	/// </summary>
	public unsafe struct HDC__
	{
		public int iPixelFormat;

		public void* pSelectedFont;
	}

	public struct HGLRC__
	{
		public int unused;
	}

	public struct HFONT__
	{
		public int unused;
	}

	public struct HWND__
	{
		public int unused;
	}

	public struct PIXELFORMATDESCRIPTOR
	{
		public ushort nSize;

		public ushort nVersion;

		public uint dwFlags;

		public byte iPixelType;

		public byte cColorBits;

		public byte iLayerType;
	}

	public enum PixelFormatConstants : uint
	{
		PFD_DOUBLEBUFFER = 0x00000001,

		PFD_DRAW_TO_WINDOW = 0x00000004,

		PFD_SUPPORT_OPENGL = 0x00000020,

		PFD_TYPE_RGBA = 0,

		PFD_MAIN_PLANE = 0,
	}

	public enum FontConstants : int
	{
		FW_BOLD = 700,

		ANSI_CHARSET = 0,

		OUT_TT_PRECIS = 4,

		CLIP_DEFAULT_PRECIS = 0,

		ANTIALIASED_QUALITY = 4,

		FF_DONTCARE = 0,

		DEFAULT_PITCH = 0,
	}

	[Flags]
	public enum WindowStyles : uint
	{
		WS_CHILD = 0x40000000,

		WS_VISIBLE = 0x10000000,

		WS_CLIPSIBLINGS = 0x04000000,

		WS_CLIPCHILDREN = 0x02000000,
	}

	public enum CapsFlag : uint
	{
		GL_LINE_SMOOTH = 0x0B20,

		GL_BLEND = 0x0BE2,

		GL_TEXTURE_2D = 0x0DE1,
	}

	public enum ClearBufferMask : uint
	{
		GL_COLOR_BUFFER_BIT = 0x00004000,
	}

	public enum GLConstants : uint
	{
		GL_ZERO = 0,

		GL_ONE = 1,

		GL_SRC_ALPHA = 0x0302,

		GL_ONE_MINUS_SRC_ALPHA = 0x0303,

		GL_DST_COLOR = 0x0306,

		GL_FRONT = 0x0404,

		GL_UNSIGNED_BYTE = 0x1401,

		GL_PROJECTION = 0x1701,

		GL_RGB = 0x1907,

		GL_LINEAR = 0x2601,

		GL_TEXTURE_MAG_FILTER = 0x2800,

		GL_TEXTURE_MIN_FILTER = 0x2801,

		GL_BGR_EXT = 0x80E0,
	}

	public enum HintMode : uint
	{
		GL_NICEST = 0x1102,
	}

	public enum HintTargets : uint
	{
		GL_LINE_SMOOTH_HINT = 0x0C52,

		GL_POLYGON_SMOOTH_HINT = 0x0C53,
	}

	public enum PixelStoreParameter : uint
	{
		GL_UNPACK_ALIGNMENT = 0x0CF5,
	}

	public enum PrimitiveType : uint
	{
		GL_LINES = 1,

		GL_LINE_LOOP = 2,

		GL_QUADS = 7,
	}

	public static unsafe class OpenGLInterface
	{
		private static HGLRC__* m_CurrentContext = null;

		private static uint m_iNextTextureName = 1;

		private static uint m_iNextListName = 1;

		#region C runtime

		public static void* malloc(IntPtr l_iSize)
		{
			return Marshal.AllocHGlobal(l_iSize).ToPointer();
		}

		public static void free(IntPtr l_pMemory)
		{
			Marshal.FreeHGlobal(l_pMemory);
		}

		#endregion

		#region Win32 GDI

		/// <summary>
		/// Every call gives a new device context; ReleaseDC frees it.
		/// </summary>
		public static HDC__* GetDC(HWND__* l_hWnd)
		{
			HDC__* hdc = (HDC__*)Marshal.AllocHGlobal(sizeof(HDC__)).ToPointer();

			hdc->iPixelFormat = 0;
			hdc->pSelectedFont = null;

			return hdc;
		}

		public static int ReleaseDC(HWND__* l_hWnd, HDC__* l_hdc)
		{
			if (l_hdc == null)
				return 0;

			Marshal.FreeHGlobal((IntPtr)l_hdc);
			return 1;
		}

		/// <summary>
		/// Offers a single format, number 1, for a window that asks for OpenGL in RGBA.
		/// </summary>
		public static int ChoosePixelFormat(HDC__* l_hdc, PIXELFORMATDESCRIPTOR* l_pPfd)
		{
			if (l_hdc == null || l_pPfd->nSize != sizeof(PIXELFORMATDESCRIPTOR))
				return 0;

			if ((l_pPfd->dwFlags & (uint)PixelFormatConstants.PFD_SUPPORT_OPENGL) == 0 ||
				l_pPfd->iPixelType != (byte)PixelFormatConstants.PFD_TYPE_RGBA)
				return 0;

			return 1;
		}

		/// <summary>
		/// As on Windows, a window's pixel format can be set only once.
		/// </summary>
		public static int SetPixelFormat(HDC__* l_hdc, int l_iPixelFormat, PIXELFORMATDESCRIPTOR* l_pPfd)
		{
			if (l_hdc == null || l_iPixelFormat != 1 || l_hdc->iPixelFormat != 0)
				return 0;

			l_hdc->iPixelFormat = l_iPixelFormat;
			return 1;
		}

		public static int SwapBuffers(HDC__* l_hdc)
		{
			return (l_hdc != null && l_hdc->iPixelFormat != 0) ? 1 : 0;
		}

		public static HFONT__* CreateFont(int l_iHeight, int l_iWidth, int l_iEscapement, int l_iOrientation, int l_iWeight,
										  uint l_iItalic, uint l_iUnderline, uint l_iStrikeOut, uint l_iCharSet,
										  uint l_iOutPrecision, uint l_iClipPrecision, uint l_iQuality, uint l_iPitchAndFamily,
										  string l_sFaceName)
		{
			return (HFONT__*)Marshal.AllocHGlobal(sizeof(HFONT__)).ToPointer();
		}

		/// <summary>
		/// Selects a font into the device context and returns the one it replaces.
		/// </summary>
		public static void* SelectObject(HDC__* l_hdc, void* l_hObject)
		{
			void* pOld = null;

			if (l_hdc == null)
				return null;

			pOld = l_hdc->pSelectedFont;
			l_hdc->pSelectedFont = l_hObject;

			return pOld;
		}

		public static int DeleteObject(void* l_hObject)
		{
			if (l_hObject == null)
				return 0;

			Marshal.FreeHGlobal((IntPtr)l_hObject);
			return 1;
		}

		#endregion

		#region WGL

		public static HGLRC__* wglCreateContext(HDC__* l_hdc)
		{
			if (l_hdc == null || l_hdc->iPixelFormat == 0)
				return null;

			return (HGLRC__*)Marshal.AllocHGlobal(sizeof(HGLRC__)).ToPointer();
		}

		public static int wglMakeCurrent(HDC__* l_hdc, HGLRC__* l_hglrc)
		{
			if (l_hglrc != null && l_hdc == null)
				return 0;

			m_CurrentContext = l_hglrc;
			return 1;
		}

		/// <summary>
		/// wglMakeCurrent(0, 0): no context is current any more.
		/// </summary>
		public static int wglMakeCurrent(int l_hdc, int l_hglrc)
		{
			return wglMakeCurrent((HDC__*)l_hdc, (HGLRC__*)l_hglrc);
		}

		public static int wglDeleteContext(HGLRC__* l_hglrc)
		{
			if (l_hglrc == null)
				return 0;

			if (m_CurrentContext == l_hglrc)
				m_CurrentContext = null;

			Marshal.FreeHGlobal((IntPtr)l_hglrc);
			return 1;
		}

		/// <summary>
		/// Builds l_iCount glyph lists for the characters from l_iFirst, starting at list l_iListBase,
		/// from the font selected into the device context.
		/// </summary>
		public static int wglUseFontBitmaps(HDC__* l_hdc, uint l_iFirst, uint l_iCount, uint l_iListBase)
		{
			if (l_hdc == null || m_CurrentContext == null || l_iListBase == 0)
				return 0;

			return 1;
		}

		#endregion

		#region GL

		public static uint glGenLists(int l_iRange)
		{
			uint iBase = 0;

			if (m_CurrentContext == null || l_iRange <= 0)
				return 0;

			iBase = m_iNextListName;
			m_iNextListName += (uint)l_iRange;

			return iBase;
		}

		public static void glDeleteLists(uint l_iList, int l_iRange)
		{
		}

		public static void glListBase(uint l_iBase)
		{
		}

		public static void glCallLists(int l_iCount, uint l_iType, void* l_pLists)
		{
		}

		public static void glGenTextures(int l_iCount, uint* l_pTextures)
		{
			int i = 0;

			if (m_CurrentContext == null)
				return;

			for (i = 0; i < l_iCount; i++)
			{
				l_pTextures[i] = m_iNextTextureName;
				++m_iNextTextureName;
			}
		}

		public static void glBindTexture(uint l_iTarget, uint l_iTexture)
		{
		}

		public static void glTexParameteri(uint l_iTarget, uint l_iName, int l_iParam)
		{
		}

		public static void glTexImage2D(uint l_iTarget, int l_iLevel, int l_iInternalFormat, int l_iWidth, int l_iHeight,
										int l_iBorder, uint l_iFormat, uint l_iType, void* l_pPixels)
		{
		}

		public static void glPixelStorei(uint l_iName, int l_iParam)
		{
		}

		public static void glClearColor(float l_fRed, float l_fGreen, float l_fBlue, float l_fAlpha)
		{
		}

		public static void glClear(uint l_iMask)
		{
		}

		public static void glHint(uint l_iTarget, uint l_iMode)
		{
		}

		public static void glBlendFunc(uint l_iSrcFactor, uint l_iDstFactor)
		{
		}

		public static void glEnable(uint l_iCap)
		{
		}

		public static void glDisable(uint l_iCap)
		{
		}

		public static void glLineWidth(float l_fWidth)
		{
		}

		public static void glViewport(int l_iX, int l_iY, int l_iWidth, int l_iHeight)
		{
		}

		public static void glMatrixMode(uint l_iMode)
		{
		}

		public static void glLoadIdentity()
		{
		}

		public static void glOrtho(double l_dLeft, double l_dRight, double l_dBottom, double l_dTop, double l_dNear, double l_dFar)
		{
		}

		public static void glBegin(uint l_iMode)
		{
		}

		public static void glEnd()
		{
		}

		public static void glColor3f(float l_fRed, float l_fGreen, float l_fBlue)
		{
		}

		public static void glVertex2f(float l_fX, float l_fY)
		{
		}

		public static void glVertex2d(double l_dX, double l_dY)
		{
		}

		public static void glTexCoord2d(double l_dS, double l_dT)
		{
		}

		public static void glRasterPos2f(float l_fX, float l_fY)
		{
		}

		public static void glReadBuffer(uint l_iMode)
		{
		}

		/// <summary>
		/// Gives a blank picture: every byte of the l_iWidth x l_iHeight block is zero. Rows are 3
		/// bytes a pixel (the BGR format the code reads) padded to the default pack alignment of 4.
		/// </summary>
		public static void glReadPixels(int l_iX, int l_iY, int l_iWidth, int l_iHeight, uint l_iFormat, uint l_iType, void* l_pPixels)
		{
			long i = 0;
			long iRowSize = 0;
			byte* pBytes = (byte*)l_pPixels;

			if (l_pPixels == null || l_iWidth <= 0 || l_iHeight <= 0)
				return;

			iRowSize = (((long)l_iWidth * 3) + 3) & ~3L;
			for (i = 0; i < (iRowSize * l_iHeight); i++)
				pBytes[i] = 0;
		}

		#endregion
	}
}
