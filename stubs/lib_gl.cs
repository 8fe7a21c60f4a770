// Stand-in for lib_gl, the native OpenGL library, which is not rebuilt here. CHwndDC holds the
// window that the view draws into; EndGL(dc, 1) lets go of the window and frees the DC.
using System;
using System.Runtime.InteropServices;

namespace lib_gl
{
	public unsafe delegate void CHwndDC__fn(CHwndDC* dc, int flags);

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CHwndDC
	{
		/// <summary>CHwndDC__fn(dc, flags): ends drawing; bit 1 of flags frees the DC.</summary>
		public IntPtr EndGL;
		public IntPtr Hwnd;

		static readonly CHwndDC__fn s_EndGL = DoEndGL;

		public static CHwndDC* Create(IntPtr hwnd)
		{
			CHwndDC* dc = (CHwndDC*)Marshal.AllocHGlobal(sizeof(CHwndDC));
			dc->EndGL = Marshal.GetFunctionPointerForDelegate(s_EndGL);
			dc->Hwnd = hwnd;
			return dc;
		}

		static void DoEndGL(CHwndDC* dc, int flags)
		{
			dc->Hwnd = IntPtr.Zero;
			if ((flags & 1) != 0) {
				Marshal.FreeHGlobal((IntPtr)dc);
			}
		}
	}
}
