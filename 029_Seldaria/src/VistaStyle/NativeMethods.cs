namespace VistaStyle
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Windows calls TreeViewVista makes. Elsewhere (Mono on Linux) user32 and uxtheme don't
    /// exist: the calls then do nothing and the tree keeps its plain look.
    /// </summary>
    internal static class NativeMethods
    {
        static readonly bool OnWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessageW(IntPtr hWnd, uint msg, int wParam, int lParam);

        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
        static extern int SetWindowThemeW(IntPtr hWnd, string appName, string idList);

        public static int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
        {
            return OnWindows ? SendMessageW(hWnd, msg, wParam, lParam) : 0;
        }

        public static int SetWindowTheme(IntPtr hWnd, string appName, string idList)
        {
            return OnWindows ? SetWindowThemeW(hWnd, appName, idList) : 0;
        }
    }
}
