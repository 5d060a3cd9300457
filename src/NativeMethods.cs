/*
 * Declares the Win32 entry points and flag values the program uses to set the desktop wallpaper
 * and system colours, find and show windows, register global hot keys, hold off shutdown and
 * measure user idle time. Most user32 imports set SetLastError, so GetLastErrorText can read the
 * saved code through Marshal.GetLastWin32Error. That read has to come right after the failed call,
 * before another such call replaces the code. GetLastInputTime wraps GetLastInputInfo together
 * with the struct it needs.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WallpaperChanger
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Action code for SystemParametersInfo. The two SPIF flags are ORed into fuWinIni: the
        /// first writes the change to the user profile, and the second broadcasts it so running
        /// programs pick it up.
        /// </summary>
        internal const int SPI_SETDESKWALLPAPER = 0x0014;
        internal const int SPIF_UPDATEINIFILE = 0x01;
        internal const int SPIF_SENDWININICHANGE = 0x02;
        public const int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
        public const int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
        public const int FORMAT_MESSAGE_FROM_STRING = 0x00000400;
        public const int FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;
        public const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
        public const int FORMAT_MESSAGE_ARGUMENT_ARRAY = 0x00002000;
        public const int FORMAT_MESSAGE_MAX_WIDTH_MASK = 0x000000FF;
        public const int WH_MSGFILTER = -1;
        public const int WH_GETMESSAGE = 3;
        public const int WH_CALLWNDPROC = 4;
        /// <summary>
        /// Modifier bits for RegisterHotKey, combined with OR; a registered key later arrives as a
        /// WM_HOTKEY message.
        /// </summary>
        internal const uint MOD_ALT = 1;
        internal const uint MOD_CONTROL = 2;
        internal const uint MOD_SHIFT = 4;
        internal const uint MOD_WIN = 8;
        internal const int WM_HOTKEY = 0x0312;
        internal const int WM_QUERYENDSESSION = 0x0011;
        internal const int WM_ENDSESSION = 0x0016;
        internal const int SW_HIDE = 0;
        internal const int SW_SHOW = 5;

        [DllImportAttribute("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int SystemParametersInfo(
            int uAction, int uParam, string lpvParam, int fuWinIni);

        [DllImportAttribute("user32.dll", EntryPoint = "SetSysColors", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool SetSysColors(int cElements, int[] lpaElements, int[] lpaRgbValues);

        [DllImportAttribute("user32.dll", EntryPoint = "FindWindowEx", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr FindWindowEx(IntPtr hWndParent, int hwndChildAfter,
            string lpszClassName, string lpszWindow);

        [DllImportAttribute("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImportAttribute("user32.dll", EntryPoint = "RegisterHotKey", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImportAttribute("user32.dll", EntryPoint = "BringWindowToTop", SetLastError = true)]
        internal static extern bool BringWindowToTop(IntPtr hWnd);

        /// <summary>
        /// Takes a UTF-16 reason string that Windows shows while this window holds off a shutdown;
        /// ShutdownBlockReasonDestroy removes it.
        /// </summary>
        [DllImportAttribute("user32.dll", EntryPoint = "ShutdownBlockReasonCreate")]
        public static extern bool ShutdownBlockReasonCreate(
            IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] string pwszReason);

        [DllImportAttribute("user32.dll", EntryPoint = "ShutdownBlockReasonDestroy")]
        public static extern bool ShutdownBlockReasonDestroy(IntPtr hWnd);

        [DllImportAttribute("kernel32.dll", EntryPoint = "GetLastError")]
        public static extern int GetLastError();

        [DllImportAttribute("kernel32.dll", EntryPoint = "FormatMessage")]
        public static extern int FormatMessage(int dwFlags, int lpSource, int dwMessageId,
            int dwLanguageId, System.Text.StringBuilder msgBuffer, int bufSize, int args);

        /// <summary>
        /// Returns null both when no error code is saved and when the system has no text for the
        /// code, so callers must expect null.
        /// </summary>
        public static string GetLastErrorText()
        {
            System.Text.StringBuilder strBuffer = new StringBuilder(2000);
            int messageID = Marshal.GetLastWin32Error();    // kept by the runtime from the last call with SetLastError

            if (messageID != 0)
            {
                // FROM_SYSTEM alone looks the code up in the system message table and writes the
                // text into the 2000-character buffer; a zero return means no text was found.
                if (FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, 0, messageID, 0, strBuffer, strBuffer.Capacity, 0) != 0)
                    return "LastError: " + messageID + " - " + strBuffer.ToString();
                else
                    return null;
            }
            return null;
        }

        [DllImportAttribute("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        private struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint cbSize;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;

            public static readonly int SizeOf = Marshal.SizeOf(typeof(LASTINPUTINFO));
        }

        /// <summary>
        /// Returns milliseconds since the last keyboard or mouse input, or 0 if GetLastInputInfo
        /// fails.
        /// </summary>
        public static uint GetLastInputTime()
        {
            uint idleTime = 0;
            LASTINPUTINFO lastInputInfo = new LASTINPUTINFO();
            // cbSize must hold the struct size before the call, or GetLastInputInfo rejects it.
            lastInputInfo.cbSize = (uint)Marshal.SizeOf(lastInputInfo);
            lastInputInfo.dwTime = 0;

            if (GetLastInputInfo(ref lastInputInfo))
            {
                // Both values are uint, so the subtraction wraps modulo 2^32 and stays correct
                // across a TickCount rollover; for example, TickCount 5000 and dwTime 2000 give
                // 3000 ms.
                idleTime = (uint)Environment.TickCount - lastInputInfo.dwTime;
            }

            if (idleTime <= 0)
                return 0;

            return idleTime;
        }
    }
}
