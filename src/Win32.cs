/*
 * Windows interop for the forms code: P/Invoke declarations for user32, gdi32 and kernel32 calls,
 * the message, key and raster constants they take, and managed helpers built on them. The window
 * helpers read a window's normal (restored) rectangle through GetWindowPlacement, which reports
 * where the window returns to even while it is minimized or maximized. GetAllControls walks a
 * control tree, and CaptureControl copies a control's client area into a bitmap with BitBlt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Fenvarex.Bm3.General {
    public class Win32 {
        /// <summary>
        /// POINT and RECT mirror the native layouts field for field in sequential order, so they
        /// can be embedded in WINDOWPLACEMENT.
        /// </summary>
        [StructLayout (LayoutKind.Sequential)]
        internal struct POINT {
            public int x;
            public int y;
        };

        [StructLayout (LayoutKind.Sequential)]
        internal struct RECT {
            public int left;
            public int top;
            public int right;
            public int bottom;
        };

        /// <summary>
        /// Matches the native WINDOWPLACEMENT field order; Length must be set to the struct size
        /// before GetWindowPlacement is called, as each helper below does.
        /// </summary>
        private struct WINDOWPLACEMENT {
            public int Length;
            public int flags;
            public int showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        };

        [DllImport ("user32.dll")]
        private static extern bool GetWindowPlacement (int hwnd, ref WINDOWPLACEMENT lpwndpl);

        /// <summary>
        /// Message, virtual-key, keyboard flag and raster operation constants passed to the calls
        /// declared below.
        /// </summary>
        public const int WM_ACTIVATE = 6;
        public const int WM_ACTIVATEAPP = 0x1c;
        public const int WM_MOUSEACTIVATE = 0x21;
        public const int WM_PARENTNOTIFY = 0x210;
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_CLOSE = 0x0010;
        public const byte VK_RETURN = 0x0D;
        public const byte VK_ESCAPE = 0x1B;
        public const int KEYEVENTF_KEYUP = 0x0002;
        public const int SRCCOPY = 0x00CC0020;
        [DllImport ("USER32.dll")]
        public static extern IntPtr SendMessage (
            IntPtr hWnd,
            int msg,
            int wp,
            int lp
            );
        [DllImport ("USER32.dll")]
        public static extern IntPtr PostMessage (
            IntPtr hWnd,
            int msg,
            int wp,
            int lp
            );
        [DllImport ("user32.dll")]
        public static extern Boolean FlashWindow (
            IntPtr hwnd,
            Boolean bInvert
            );

        [DllImport ("user32.dll")]
        public static extern int ShowScrollBar (
            IntPtr hwnd,
            int wBar,
            int bShow
            );
        [DllImport ("kernel32.dll")]
        public static extern void CopyMemory (System.IntPtr dst, System.IntPtr src, int length);

        [DllImport ("user32.dll")]
        public static extern uint keybd_event (
            byte bVk,
            byte bScan,
            int dwFlags,
            int dwExtraInfo
            );

        [DllImport ("user32.dll")]
        public static extern bool LockWindowUpdate (
            IntPtr hwnd
            );

        [DllImport ("user32.dll")]
        public static extern short GetAsyncKeyState (
            int vKey
            );

        [DllImport ("User32.dll", EntryPoint = "PrintWindow")]
        public static extern bool PrintWindow (IntPtr hwnd, IntPtr hDC, uint nFlags);

        [DllImport ("gdi32.dll")]
        public static extern bool BitBlt (
            IntPtr hdcDest,
            int nXDest, int nYDest,
            int nWidth, int nHeight,
            IntPtr hdcSrc,
            int nXSrc, int nYSrc,
            int dwRop);

        [DllImport ("gdi32.dll", EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject (IntPtr hdc, IntPtr hgdiobj);
        [DllImport ("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject (IntPtr hObject);
        [DllImport ("gdi32.dll", EntryPoint = "TextOut")]
        public static extern int TextOut (IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);

        [DllImport ("user32.dll")]
        public static extern IntPtr FindWindow (string lpClassName, string lpWindowName);
        [DllImport ("user32.dll")]
        public static extern bool CloseWindow (IntPtr hwnd);
        [DllImport ("user32.dll")]
        public static extern bool DestroyWindow (IntPtr hwnd);

        /// <summary>
        /// Converts the native RECT, which stores right and bottom edges, into a location and a
        /// size: left 10, top 20, right 110 and bottom 70 give a 100 by 50 rectangle at (10, 20).
        /// </summary>
        public static System.Drawing.Rectangle GetWindowNormalRectangle (int hwnd) {
            WINDOWPLACEMENT placement = new WINDOWPLACEMENT ();
            placement.Length = Marshal.SizeOf (placement);
            GetWindowPlacement (hwnd, ref placement);
            return new System.Drawing.Rectangle (
                new System.Drawing.Point (placement.rcNormalPosition.left, placement.rcNormalPosition.top),
                new System.Drawing.Size (placement.rcNormalPosition.right - placement.rcNormalPosition.left, placement.rcNormalPosition.bottom - placement.rcNormalPosition.top));
        }
        /// <summary>
        /// Makes the same call as GetWindowNormalRectangle but keeps only the top-left corner.
        /// </summary>
        public static System.Drawing.Point GetWindowNormalLocation (int hwnd) {
            WINDOWPLACEMENT placement = new WINDOWPLACEMENT ();
            placement.Length = Marshal.SizeOf (placement);
            GetWindowPlacement (hwnd, ref placement);
            return new System.Drawing.Point (placement.rcNormalPosition.left, placement.rcNormalPosition.top);
        }
        /// <summary>
        /// Makes the same call but keeps only the width and height, computed as right minus left
        /// and bottom minus top.
        /// </summary>
        public static System.Drawing.Size GetWindowNormalSize (int hwnd) {
            WINDOWPLACEMENT placement = new WINDOWPLACEMENT ();
            placement.Length = Marshal.SizeOf (placement);
            GetWindowPlacement (hwnd, ref placement);
            return new System.Drawing.Size (placement.rcNormalPosition.right - placement.rcNormalPosition.left, placement.rcNormalPosition.bottom - placement.rcNormalPosition.top);
        }
        /// <summary>
        /// Returns every descendant of top, not top itself, in depth-first order: each control is
        /// followed directly by all of its own descendants before its next sibling. A control with
        /// no children gives an empty list.
        /// </summary>
        public static List<Control> GetAllControls (Control top) {
            List<Control> control_list = new List<Control> ();
            foreach (Control i in top.Controls) {
                control_list.Add (i);
                control_list.AddRange (GetAllControls (i));
            }
            return control_list;
        }
        /// <summary>
        /// Copies the pixels of the control's client area into a new bitmap of the same size,
        /// created compatible with the control's Graphics. BitBlt copies from the control's device
        /// context to the bitmap's with SRCCOPY. Both HDCs are released before graDest is disposed
        /// and before the using block disposes graSrc, since a Graphics cannot be used while its
        /// HDC is held. The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static Bitmap CaptureControl (Control ctrl) {
            using (Graphics graSrc = ctrl.CreateGraphics ()) {
                Bitmap result = new Bitmap (ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, graSrc);
                Graphics graDest = Graphics.FromImage (result);
                IntPtr dcSrc = graSrc.GetHdc ();
                IntPtr dcDest = graDest.GetHdc ();
                BitBlt (dcDest, 0, 0, result.Width, result.Height, dcSrc, 0, 0, SRCCOPY);
                graSrc.ReleaseHdc (dcSrc);
                graDest.ReleaseHdc (dcDest);
                graDest.Dispose ();
                return result;
            }
        }
    }
}
