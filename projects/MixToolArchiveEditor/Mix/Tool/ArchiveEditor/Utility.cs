/*
 * Wraps Windows native calls for display helpers. shlwapi formats byte counts as readable text,
 * shell32's SHGetFileInfo returns a file's type description or icon, and user32's DestroyIcon
 * frees the icon handle the shell hands back. Each public method is static and keeps no state,
 * filling a fresh buffer or SHFILEINFO on every call. GetFileIcon copies the shell icon into a
 * managed Icon before destroying the native handle, so callers get an object that does not depend
 * on that handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Mix.Tool.ArchiveEditor
{
    /// <summary>
    /// 汎用メソッド郡
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// ファイル情報取得のフラグ
        /// </summary>
        private const uint SHGFI_ICON = 0x000000100;
        /// <summary>
        /// Its value is zero, so SHGFI_ICON on its own already requests the large icon.
        /// </summary>
        private const uint SHGFI_LARGEICON = 0x000000000;
        private const uint SHGFI_SMALLICON = 0x000000001;
        /// <summary>
        /// Asks the shell to fill szTypeName with the file's type description.
        /// </summary>
        private const uint SHGFI_TYPENAME = 0x000000400;

        /// <summary>
        /// ファイルサイズを文字列化する
        /// </summary>
        /// <param name="fileSize">ファイルサイズ</param>
        /// <returns>文字列化サイズ</returns>
        public static string FileSizeToString(long fileSize)
        {
            // The capacity of 32 characters is the same bufferSize passed to the API, so the
            // formatted text must fit within it.
            var strBuf = new StringBuilder(32);
            StrFormatByteSize(fileSize, strBuf, 32);

            return strBuf.ToString();
        }

        /// <summary>
        /// ファイルサイズを文字列化する
        /// </summary>
        /// <param name="fileSize">ファイルサイズ</param>
        /// <returns>文字列化サイズ</returns>
        public static string FileSizeToString64(long fileSize)
        {
            var strBuf = new StringBuilder(32);
            StrFormatByteSizeW(fileSize, strBuf, 32);

            return strBuf.ToString();
        }

        /// <summary>
        /// ファイルの種類を取得する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ファイルの種類</returns>
        public static string GetFileType(string filePath)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            // Pre-filled to the 260 and 80 character widths that the MarshalAs attributes declare
            // on the struct.
            shfi.szDisplayName = new string('\0', 260);
            shfi.szTypeName = new string('\0', 80);
            // Marshal.SizeOf gives the unmanaged size of the struct, which the API expects in
            // cbSizeFileInfo.
            IntPtr hRet = SHGetFileInfo(filePath, (uint)0, ref shfi, (uint)Marshal.SizeOf(shfi), SHGFI_TYPENAME);

            // ByValTStr unmarshalling stops at the first null character, so only the type text
            // comes back.
            return shfi.szTypeName;
        }

        /// <summary>
        /// ファイルアイコン画像を取得する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="type">アイコンサイズ</param>
        /// <returns>アイコン画像</returns>
        public static Icon GetFileIcon(string filePath, IconType type)
        {
            uint flg = 0;

            SHFILEINFO shfi = new SHFILEINFO();
            IntPtr hRet = IntPtr.Zero;
            Icon ret = null;

            // Maps the requested size to flags; for example, Small gives 0x100 | 0x1 = 0x101.
            switch (type)
            {
                case IconType.Small:
                    flg = SHGFI_SMALLICON | SHGFI_ICON;
                    break;
                case IconType.Large:
                    flg = SHGFI_LARGEICON | SHGFI_ICON;
                    break;
                default:
                    break;
            }

            hRet = SHGetFileInfo(filePath, (uint)0, ref shfi, (uint)Marshal.SizeOf(shfi), flg);
            // When an icon is requested, a nonzero return means the call succeeded and hIcon was
            // filled.
            if (hRet != IntPtr.Zero)
            {
                // The Icon is an owned copy of the shell's handle, which is then destroyed.
                ret = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
                // Clone must run before this call, because the wrapper from FromHandle does not
                // own the handle and stops being valid once the handle is destroyed.
                DestroyIcon(shfi.hIcon);
            }

            // Stays null when the shell call returns zero.
            return ret;
        }

        /// <summary>
        /// アイコン種別を取り扱う列挙型
        /// </summary>
        public enum IconType
        {
            Small,
            Large
        }

        #region Shlwapi.dll:外部メソッド
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto, EntryPoint = "StrFormatByteSize")]
        static extern long StrFormatByteSize(long fileSize, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder buffer, uint bufferSize);

        /// <summary>
        /// Binds the wide-character export directly rather than leaving the choice of export to
        /// CharSet resolution.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto, EntryPoint = "StrFormatByteSizeW")]
        static extern long StrFormatByteSizeW(long fileSize, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder buffer, uint bufferSize);
        #endregion

        #region Shell32.dll:外部メソッド
        /// <summary>
        /// ファイル情報を取得する構造体
        /// </summary>
        private struct SHFILEINFO
        {
            /// <summary>
            /// Filled only when SHGFI_ICON is set, and the caller then owns the handle and must
            /// release it.
            /// </summary>
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            /// <summary>
            /// Field order and fixed string widths must match the native layout, because the struct
            /// is passed by reference to the API.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// ファイル情報を取得する
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags
        );
        #endregion

        /// <summary>
        /// Releases an icon handle returned by SHGetFileInfo.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
    }
}
