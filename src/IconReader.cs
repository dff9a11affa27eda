/*
 * Gets Windows shell icons through SHGetFileInfo, either for a file name or for a generic folder.
 * Each method adds up a set of flags and returns a managed copy of the icon. The copy is taken
 * before the native handle is destroyed, so the caller owns an icon that stays valid on its own.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace BrisaFen
{
    public class IconReader
    {
        public enum IconSize
        {
            Large,
            Small
        }

        public enum FolderType
        {
            Open,
            Closed
        }

        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO fileInfo = default(Shell32.SHFILEINFO);
            // 272 combines SHGFI_ICON with SHGFI_USEFILEATTRIBUTES, so the icon comes from the
            // name and attributes and the path need not exist. Adding 32768 sets
            // SHGFI_LINKOVERLAY, and adding 1 sets SHGFI_SMALLICON.
            uint flags = 272u;
            if (linkOverlay)
            {
                flags += 32768u;
            }
            flags = ((size == IconSize.Small) ? (flags + 1) : flags);
            Shell32.SHGetFileInfo(name, 128u, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), flags);
            Icon icon = (Icon)Icon.FromHandle(fileInfo.hIcon).Clone();
            // Clone made a separate copy, so the shell's handle can be destroyed here without
            // leaking it or breaking the returned icon.
            User32.DestroyIcon(fileInfo.hIcon);
            return icon;
        }

        public static Icon GetFolderIcon(IconSize size, FolderType folderType)
        {
            uint flags = 272u;
            if (folderType == FolderType.Open){
                flags += 2u;}
            flags = ((size == IconSize.Small) ? (flags + 1) : flags);
            Shell32.SHFILEINFO fileInfo = default(Shell32.SHFILEINFO);
            // With no path, the attribute value 16 (a directory) makes the shell return its
            // generic folder icon. Adding 2 to the flags (SHGFI_OPENICON) picks the open-folder
            // version.
            Shell32.SHGetFileInfo(null, 16u, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), flags);
            Icon.FromHandle(fileInfo.hIcon);
            Icon icon = (Icon)Icon.FromHandle(fileInfo.hIcon).Clone();
            User32.DestroyIcon(fileInfo.hIcon);
            return icon;
        }

    }
}
