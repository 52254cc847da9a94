using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace ZenvoZo
{
	internal class CaptureScreen
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct SIZE
		{
			public int cx;
			public int cy;
		}

		private static Bitmap CaptureDesktop()
		{
			IntPtr hdc = Win32Stuff.GetDC(Win32Stuff.GetDesktopWindow());
			IntPtr hMemDC = GDIStuff.CreateCompatibleDC(hdc);

			SIZE sizeMonitor;
			// Metrics 0 and 1 are the primary monitor's width and height, so only that monitor is
			// captured.
			sizeMonitor.cx = Win32Stuff.GetSystemMetrics(0);
			sizeMonitor.cy = Win32Stuff.GetSystemMetrics(1);

			IntPtr hBitmap;
			hBitmap = GDIStuff.CreateCompatibleBitmap(hdc, sizeMonitor.cx, sizeMonitor.cy);

			if (hBitmap != IntPtr.Zero)
			{
				IntPtr hOld = GDIStuff.SelectObject(hMemDC, hBitmap);
				GDIStuff.BitBlt(hMemDC, 0, 0, sizeMonitor.cx, sizeMonitor.cy, hdc,0, 0, GDIStuff.SRCCOPY);
				// The bitmap is deselected before its memory DC is deleted.
				GDIStuff.SelectObject(hMemDC, hOld);
				GDIStuff.DeleteDC(hMemDC);
				Win32Stuff.ReleaseDC(Win32Stuff.GetDesktopWindow(), hdc);
				Bitmap bmp = Image.FromHbitmap(hBitmap);
				GDIStuff.DeleteObject(hBitmap);
				GC.Collect();
				return bmp;
			}
			GDIStuff.DeleteDC(hMemDC);
			Win32Stuff.ReleaseDC(Win32Stuff.GetDesktopWindow(), hdc);
			return null;
		}

		private static Bitmap CaptureCursor(ref int x, ref int y)
		{
			Win32Stuff.CURSORINFO pci; 
			pci.cbSize = Marshal.SizeOf(typeof(Win32Stuff.CURSORINFO));

			if (Win32Stuff.GetCursorInfo(out pci))
			{
				// A hidden cursor gives null and leaves x and y as passed.
				if (pci.flags == Win32Stuff.CURSOR_SHOWING)
				{
					IntPtr hicon = Win32Stuff.CopyIcon(pci.hCursor);
					Win32Stuff.ICONINFO icInfo;
					if (Win32Stuff.GetIconInfo(hicon, out icInfo))
					{
						// Top-left of the pointer image: pointer at (500,300) with hotspot (10,5)
						// gives (490,295).
						x = pci.ptScreenPos.x - icInfo.xHotspot;
						y = pci.ptScreenPos.y - icInfo.yHotspot;

						System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(hicon);
						Bitmap ret = icon.ToBitmap();
						// The copied icon and the two bitmaps GetIconInfo made are the caller's to free.
						Win32Stuff.DestroyIcon(hicon);
						GDIStuff.DeleteObject(icInfo.hbmMask);
						GDIStuff.DeleteObject(icInfo.hbmColor);
						return ret;
					}
				}
			}
			return null;
		}

		public static Bitmap CaptureDesktopWithCursor()
		{
			int cursorX = 0;
			int cursorY = 0;

			Bitmap desktopBMP = CaptureDesktop();
			Bitmap cursorBMP = CaptureCursor(ref cursorX, ref cursorY);

			// Null only when desktop capture failed; with no cursor the plain desktop comes back.
			if (desktopBMP != null)
			{
				if (cursorBMP != null)
				{
					System.Drawing.Rectangle r = new Rectangle(cursorX, cursorY, cursorBMP.Width, cursorBMP.Height);
					Graphics g = Graphics.FromImage(desktopBMP);
					g.DrawImage(cursorBMP, r);
					g.Flush();
					g.Dispose();
					cursorBMP.Dispose();
					return desktopBMP;
				}
				return desktopBMP;
			}
			return null;
		}
	}
}
