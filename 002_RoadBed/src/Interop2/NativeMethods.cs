/*
 * Declares Win32 entry points for applying a visual theme to a window and for sending window
 * messages, one overload of which fills a structure holding two rectangles, together with the
 * sequentially laid-out structs that receive that data.
 */
using System.Runtime.InteropServices;

namespace Interop2
{
    internal static class NativeMethods
    {
        [DllImport("uxtheme", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(nint handle, string appName, string idList);

        /// <summary>
        /// HandleRef keeps its owning object alive until the call returns, and CharSet.Auto picks
        /// the Unicode form on current Windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern nint SendMessage(HandleRef hWnd, int msg, nint wParam, nint lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        public static extern nint SendMessageW(nint hWnd, int Msg, nint wParam, out NativeMethods.RectPairInfo lParam);

        public struct Rect
        {
            public int Left;

            public int Top;

            public int Right;

            public int Bottom;
        }

        public struct RectPairInfo
        {
            public int Flags;

            public NativeMethods.Rect First;

            public NativeMethods.Rect Second;

            public int Extra;

            public nint Handle;

            public nint Context;

            public nint Data;
        }
    }
}
