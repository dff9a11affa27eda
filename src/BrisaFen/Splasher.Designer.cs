namespace BrisaFen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public class User32
    {
        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
