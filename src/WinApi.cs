/*
 * Two user32 functions that Global.EnableWndCloseButton combines to turn one item of a window's
 * system menu on or off.
 */
using System;
using System.Runtime.InteropServices;

namespace BatchProcess
{
    static class WinApi
    {
        //********************WinAPI******************************
        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        public static extern bool EnableMenuItem(IntPtr hMenu, uint itemId, uint uEnable);
    }
}
