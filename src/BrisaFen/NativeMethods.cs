/*
 * Declares the interop signatures for the shell's SHGetFileInfo, with the SHFILEINFO struct it
 * fills, and for user32's DestroyIcon, which frees an icon handle such as the one returned in
 * hIcon.
 */
namespace BrisaFen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public class Shell32
    {
        public const int MAX_PATH = 260;

        [StructLayout(LayoutKind.Sequential)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            /// <summary>
            /// ByValTStr with SizeConst makes each string a fixed inline buffer, so the struct's
            /// marshaled size matches the native layout that cbFileInfo reports.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        [DllImport("Shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
    }

    public class User32
    {
        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
