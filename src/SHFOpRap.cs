/*
 * Wraps shell32 calls in static helpers that take path strings. They read a file's type name and
 * icon, open the shell Properties dialog, and send an item to the recycle bin, rename it, move it
 * or copy it. The four file operations share one pattern: trim the paths and build an
 * SHFILEOPSTRUCT whose path fields end in two null characters. Each also sets FOF_ALLOWUNDO and
 * the owner window, and returns true only when SHFileOperation returns 0. Move and Copy call the
 * shell only when the destination is an existing directory, and the private constructor leaves the
 * static members as the only way in.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;

namespace FlexGuiLauncher
{
    class SHFOpRap
    {

        #region ユーザー定義

        // ExecuteするファイルのListView取得用定数
        private const uint SHGFI_ICON = 0x100;
        /// <summary>
        /// GetFileType passes this alone as uFlags, so only the type name is requested and no icon
        /// handle is created that would need destroying.
        /// </summary>
        private const uint SHGFI_TYPENAME = 0x400;
        /// <summary>
        /// ViewPropertySheet uses this as fMask so that ShellExecuteEx can invoke the "Properties"
        /// verb set there.
        /// </summary>
        private const int SEE_MASK_INVOKEIDLIST = 12;

        /// <summary>
        /// 定数値
        /// </summary>
        public enum ShellFileInfoFlags : int
        {
            /// <summary>
            /// フラグ属性でファイルアイコン取得
            /// </summary>
            SHGFI_USEFILEATTRIBUTES = 0x000000010,
            /// <summary>
            /// アイコンのハンドルを取得
            /// </summary>
            SHGFI_ICON = 0x000000100,
            /// <summary>
            /// ファイルの表示名取得
            /// </summary>
            SHGFI_DISPLAYNAME = 0x000000200,
            /// <summary>
            /// ファイルの種類を表す文字列
            /// </summary>
            SHGFI_TYPENAME = 0x000000400,
            /// <summary>
            /// ファイルの属性
            /// </summary>
            SHGFI_ATTRIBUTES = 0x000000800,
            /// <summary>
            /// アイコンを含むファイルの名前
            /// </summary>
            SHGFI_ICONLOCATION = 0x000001000,
            /// <summary>
            /// 実行ファイルの種類
            /// </summary>
            SHGFI_EXETYPE = 0x000002000,
            /// <summary>
            /// システムイメージリストにおけるアイコンのインデックス
            /// </summary>
            SHGFI_SYSICONINDEX = 0x000004000,
            /// <summary>
            /// ファイルのアイコン上にリンクオーバーレイ描く
            /// </summary>
            SHGFI_LINKOVERLAY = 0x000008000,
            /// <summary>
            /// 選択状態を描く
            /// </summary>
            SHGFI_SELECTED = 0x000010000,
            /// <summary>
            /// 属性を指定
            /// </summary>
            SHGFI_ATTR_SPECIFIED = 0x000020000,
            /// <summary>
            /// 大アイコン
            /// </summary>
            SHGFI_LARGEICON = 0x000000000,
            /// <summary>
            /// 小アイコン
            /// </summary>
            SHGFI_SMALLICON = 0x000000001,
            /// <summary>
            /// 開いた状態のアイコン
            /// </summary>
            SHGFI_OPENICON = 0x000000002,
            /// <summary>
            /// 指定したサイズの大アイコン
            /// </summary>
            SHGFI_SHELLICONSIZE = 0x000000004,
            /// <summary>
            /// pszPath は、PIDLにする
            /// </summary>
            SHGFI_PIDL = 0x000000008
        }

        /// <summary>
        /// Each value joins SHGFI_ICON (0x100) with SHGFI_LARGEICON (0) or SHGFI_SMALLICON (1) from
        /// ShellFileInfoFlags. One IconSize passed as uFlags therefore both asks for an icon handle
        /// and picks its size.
        /// </summary>
        public enum IconSize : uint
        {
            SHGFI_LARGEICON = 0x000000100,     // SHGFI_LARGEICON 
            SHGFI_SMALLICON = 0x000000101     // SHGFI_SMALLICON 
        }


        /// <summary>
        /// Declared as a class, so passing it to ShellExecuteEx marshals it by reference without
        /// ref. The field order follows the native layout and must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SHELLEXECUTEINFO
        {
            /// <summary>
            /// Must hold the marshaled size of this type; ViewPropertySheet sets it with
            /// Marshal.SizeOf.
            /// </summary>
            public int cbSize;
            public int fMask;
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpVerb;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpFile;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpParameters;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            public string lpClass;
            public IntPtr hkeyClass;
            public int dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        // SHGetSpecialFolderPath Param ------->
        public enum SPFolder : uint
        {
            /// <summary>
            /// GetSpecialFolderPath casts these values to uint and passes them as nFolder; the
            /// trailing comments name the folder each one selects.
            /// </summary>
            CSIDL_DESKTOP = 0x0000,
            // <desktop> 
            CSIDL_FAVORITES = 0x0006,
            // <user name>\Favorites 
            CSIDL_FONTS = 0x0014,
            // windows\fonts 
            CSIDL_PERSONAL = 0x0005,
            // my documents 
            CSIDL_PROGRAM_FILES = 0x0026,
            // C:\Program Files 
            CSIDL_PROGRAMS = 0x0002,
            // <user name>\Start Menu\Programs 
            CSIDL_STARTUP = 0x0007,
            // Start Menu\Programs\Startup 
            CSIDL_WINDOWS = 0x0024,
            // GetWindowsDirectory() 
            CSIDL_NETHOOD = 0x0013,
            // <user name>\nethood 
            CSIDL_CONTROLS = 0x0003,
            // My Computer\Control Panel 
            CSIDL_DRIVES = 0x0011,
            // My Computer 
            CSIDL_RECENT = 0x0008,
            // <user name>\Recent 
            CSIDL_SENDTO = 0x0009,
            // <user name>\SendTo 
            CSIDL_APPDATA = 0x001a,	//Gives the application data folder in c:\documents and settings\(user name)\Application Data"

            CSIDL_TEMPLATES = 0x0015,	//User templates folder

            CSIDL_COMMON_STARTMENU = 0x0016,	//All program groups and their shortcuts
            CSIDL_COMMON_PROGRAMS = 0x0017,	//Usually PATH (CSIDL_COMMON_STARTMENU)\Programs
            CSIDL_COMMON_STARTUP = 0x0018,	//Usually PATH (CSIDL_COMMON_STARTMENU)\StartUp
            CSIDL_COMMON_DESKTOPDIRECTORY = 0x0019,	//Usually PATH (CSIDL_COMMON_DESKTOP)


            CSIDL_COMMON_APPDATA = 0x0023,	// All Users\Application Data" 


            CSIDL_COMMON_TEMPLATES = 0x002D,	//"All Users\Templates" 


            CSIDL_COMMON_DOCUMENTS = 0x002E,	// All Users\Documents" 
            CSIDL_COMMON_MUSIC = 0x0035,	// All Users\My Music" 
            CSIDL_COMMON_PICTURES = 0x0036,	//All Users\My Pictures" 
            CSIDL_COMMON_VIDEO = 0x0037,	// All Users\My Videos" 
            CSIDL_COMMON_FAVORITES = 0x001F,	//All Users\Favorites" 
            CSIDL_COMMON_ADMINTOOLS = 0x002F,	//All Users\Start Menu\Programs\Administrative Tools 
            CSIDL_ADMINTOOLS = 0x0030,	//<user name>\Start Menu\Programs\Administrative Tools 
            CSIDL_MYMUSIC = 0xD,		//"My Music" folder 
            CSIDL_MYVIDEO = 0xE,		//"My Videos" folder 
            CSIDL_LOCAL_APPDATA = 0x001C,	// "<user name>\Local Settings\Applicaiton Data (non roaming)" 
            CSIDL_SYSTEM = 0x0025,	//GetSystemDirectory() 
            CSIDL_PROGRAM_FILES_COMMON = 0x002B,	// C:\Program Files\Common 
            CSIDL_PROFILE = 0x0028,	//USERPROFILE 
            CSIDL_MYPICTURES = 0x0027,	//"My Pictures" folder 
            CSIDL_INTERNET = 0x0001	//Internet Explorer (icon on desktop) 
        }

        // SHGetSpecialFolderPath API宣言
        [DllImport("shell32.dll")]
        static extern bool SHGetSpecialFolderPath(
            IntPtr hwndOwner,                       // ハンドルのウィンドウ所有者
            [Out] StringBuilder lpszPath,           // パスを受信するバッファ
            uint nFolder,                           // CSIDL
            bool fCreate                            // 作成フラグ：作成しない=false
        );
        // <------- SHGetSpecialFolderPath Param 

        public enum FOFunc : uint
        {
            /// <summary>
            /// Stored in SHFILEOPSTRUCT.wFunc to pick the operation; the helpers below use all
            /// four.
            /// </summary>
            FO_MOVE = 0x0001,
            FO_COPY = 0x0002,
            FO_DELETE = 0x0003,
            FO_RENAME = 0x0004
        }

        /// <summary>
        /// Declared as ushort to match the 16-bit fFlags field of the native structure. The values
        /// are bit flags that can be OR-ed together.
        /// </summary>
        public enum FOFlags : ushort
        {
            FOF_MULTIDESTFILES = 0x0001,
            FOF_CONFIRMMOUSE = 0x0002,
            FOF_SILENT = 0x0004,
            FOF_RENAMEONCOLLISION = 0x0008,
            FOF_NOCONFIRMATION = 0x0010,
            FOF_WANTMAPPINGHANDLE = 0x0020,
            FOF_ALLOWUNDO = 0x0040,
            FOF_FILESONLY = 0x0080,
            FOF_SIMPLEPROGRESS = 0x0100,
            FOF_NOCONFIRMMKDIR = 0x0200,
            FOF_NOERRORUI = 0x0400,
            FOF_NOCOPYSECURITYATTRIBS = 0x0800,
            FOF_NORECURSION = 0x1000,
            FOF_NO_CONNECTED_ELEMENTS = 0x2000,
            FOF_WANTNUKEWARNING = 0x4000,
            FOF_NORECURSEREPARSE = 0x8000
        }

        #endregion

        #region DLLImport

        // ファイルアイコンを SHGetFileInfo を使って取得
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(
            string pszPath,             // ファイル名
            uint dwFileAttributes,    // ファイル属性
            ref SHFILEINFO psfi,    // SHFILEINFO構造体
            uint cbSizeFileInfo,    // SHFILEINFO構造体のサイズ
            uint uFlags             // フラグ
            );

        // SHGetFileInfo が返したアイコンハンドルの破棄
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        // ShellExecuteEx API宣言
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern int ShellExecuteEx(
            SHELLEXECUTEINFO shinfo
            );

        /// <summary>
        /// Field order and types mirror the native SHFILEOPSTRUCT. The path strings are marshaled
        /// as UTF-16, matching the Unicode SHFileOperation import.
        /// </summary>
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public FOFunc wFunc;

            /// <summary>
            /// pFrom and pTo hold lists of paths separated by a null and closed by an extra null,
            /// which is why callers add two null characters to a single path.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pFrom;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pTo;

            public FOFlags fFlags;
            /// <summary>
            /// The shell sets this to true when the user cancels part of the operation.
            /// </summary>
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpszProgressTitle;
        }

        /// <summary>
        /// Returns 0 on success and a nonzero error code otherwise; each helper turns that into a
        /// bool by comparing with 0.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);


        // SHFILEINFO構造体
        private struct SHFILEINFO
        {
            /// <summary>
            /// Filled only when SHGFI_ICON is among the flags; the handle must then be released
            /// with DestroyIcon.
            /// </summary>
            public IntPtr hIcon;                        // アイコンへのハンドル 
            public int iIcon;                           // アイコンリスト内のインデックス 
            public uint dwAttributes;                 // ファイル属性 
            /// <summary>
            /// Fixed inline buffers of 260 and 80 characters give the struct the size that
            /// Marshal.SizeOf reports and SHGetFileInfo expects.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]       // MAX_PATH
            public string szDisplayName;                // ファイルの表示名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]        // 80
            public string szTypeName;                   // ファイルの種類を表す文字列 

        }


        #endregion

        #region シェルAPIListView

        /// <summary>
        /// Executeするファイルのパターンを取得
        /// </summary>
        public static string GetFileType(string path)
        {
            SHFILEINFO shinfo = new SHFILEINFO();

            // The call's return value is not tested, so the caller gets whatever szTypeName holds
            // after it.
            SHGetFileInfo(path, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), SHGFI_TYPENAME);

            return shinfo.szTypeName;
        }


        /// <summary>
        /// Executeするファイルのアイコンを取得
        /// </summary>
        public static Icon GetFileIcon(string path, IconSize param)
        {
            // Leaves out SHGFI_USEFILEATTRIBUTES, so the shell reads the actual file or folder
            // named by path.
            return GetFileIcon(path, param, false);
        }

        public static Icon GetFileIcon(string path, IconSize param, bool usefileattributes)
        {
            SHFILEINFO shinfo = new SHFILEINFO();

            uint typeParam = (uint)param;
            if (usefileattributes)
            {
                // With this flag and attributes 0, the shell picks the icon from the path's
                // extension without touching the file, so the path need not exist.
                typeParam |= (uint)ShellFileInfoFlags.SHGFI_USEFILEATTRIBUTES;
            }

            // ファイル又はフォルダからIconとファイルの種類を取得
            IntPtr ret = SHGetFileInfo(path, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), typeParam);

            // Returns null when the call fails or no icon was produced, so callers must handle
            // null. The returned Icon is a copy, because FromHandle does not own the shell's
            // handle, which is destroyed here.
            if (ret != IntPtr.Zero && shinfo.hIcon != IntPtr.Zero)
            {
                Icon icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
                DestroyIcon(shinfo.hIcon);
                return icon;
            }
            else
            {
                return null;
            }
        }

        #endregion
        /// <summary>
        /// ファイルやフォルダのプロパティダイアログペインを開く
        /// </summary>
        public static void ViewPropertySheet(Form parent, string fpath)
        {
            // A path that is neither an existing file nor an existing folder is ignored, with no
            // dialog and no error.
            if (File.Exists(fpath) || Directory.Exists(fpath))
            {
                SHELLEXECUTEINFO shinfo = new SHELLEXECUTEINFO();
                // cbSize must equal the structure's marshaled size for ShellExecuteEx to accept
                // it.
                shinfo.cbSize = Marshal.SizeOf(typeof(SHELLEXECUTEINFO));
                shinfo.fMask = SEE_MASK_INVOKEIDLIST;
                shinfo.lpVerb = "Properties";           // プロパティ
                shinfo.hwnd = parent.Handle;            // 親ウィンドウを設定
                shinfo.lpParameters = null;
                shinfo.lpDirectory = null;
                shinfo.lpFile = fpath;
                // The result is discarded, so the caller cannot tell whether the dialog opened.
                ShellExecuteEx(shinfo);
            }
        }

        public static bool DeleteToDuster(Form parent, string path)
        {
            // Trailing null characters are removed first so that adding exactly two below yields
            // one correctly closed entry.
            path = path.Trim('\0');

            SHFILEOPSTRUCT lpFileOp = new SHFILEOPSTRUCT();

            // Writes the path to console output on each call.
            Console.WriteLine(path);

            lpFileOp.hwnd = parent.Handle;
            lpFileOp.wFunc = FOFunc.FO_DELETE;
            lpFileOp.pFrom = path + '\0' + '\0';
            lpFileOp.pTo = null;
            // With FOF_ALLOWUNDO the delete goes to the recycle bin rather than removing the item
            // outright. FOF_NOCONFIRMATION is not set, so the shell may still ask the user to
            // confirm.
            lpFileOp.fFlags = FOFlags.FOF_ALLOWUNDO;
            lpFileOp.fAnyOperationsAborted = false;
            lpFileOp.hNameMappings = IntPtr.Zero;
            lpFileOp.lpszProgressTitle = "削除中";

            return SHFileOperation(ref lpFileOp) == 0;
        }

        public static bool Rename(Form parent, string oldpath, string newname)
        {
            // oldpath loses null characters and then whitespace, while newname is trimmed of
            // whitespace only.
            oldpath = oldpath.Trim('\0');
            oldpath = oldpath.Trim();
            newname = newname.Trim();

            // The new name is placed in the old path's folder, so "C:\a\x.txt" with " y.txt "
            // becomes "C:\a\y.txt". A rooted newname is returned unchanged by Path.Combine. For a
            // root such as "C:\", GetDirectoryName returns null and Path.Combine throws
            // ArgumentNullException.
            newname = Path.Combine(Path.GetDirectoryName(oldpath), newname);
            SHFILEOPSTRUCT lpFileOp = new SHFILEOPSTRUCT();

            lpFileOp.hwnd = parent.Handle;
            lpFileOp.wFunc = FOFunc.FO_RENAME;
            lpFileOp.pFrom = oldpath + '\0' + '\0';
            lpFileOp.pTo = newname + '\0' + '\0';
            lpFileOp.fFlags = FOFlags.FOF_ALLOWUNDO;
            lpFileOp.fAnyOperationsAborted = false;
            lpFileOp.hNameMappings = IntPtr.Zero;
            lpFileOp.lpszProgressTitle = "名前の変更";

            return SHFileOperation(ref lpFileOp) == 0;
        }

        public static bool Move(Form parent, string oldpath, string newpath)
        {
            oldpath = oldpath.Trim('\0');
            oldpath = oldpath.Trim();
            newpath = newpath.Trim('\0');
            newpath = newpath.Trim();

            // The destination must be an existing directory, and the item lands inside it under
            // its own name. Any other destination returns false without calling the shell.
            if (Directory.Exists(newpath))
            {
                SHFILEOPSTRUCT lpFileOp = new SHFILEOPSTRUCT();

                lpFileOp.hwnd = parent.Handle;
                lpFileOp.wFunc = FOFunc.FO_MOVE;
                lpFileOp.pFrom = oldpath + '\0' + '\0';
                lpFileOp.pTo = newpath + '\0' + '\0';
                lpFileOp.fFlags = FOFlags.FOF_ALLOWUNDO;
                lpFileOp.fAnyOperationsAborted = false;
                lpFileOp.hNameMappings = IntPtr.Zero;
                lpFileOp.lpszProgressTitle = "ファイルの移動";

                return SHFileOperation(ref lpFileOp) == 0;
            }
            return false;
        }

        public static bool Copy(Form parent, string oldpath, string newpath)
        {
            oldpath = oldpath.Trim('\0');
            oldpath = oldpath.Trim();
            newpath = newpath.Trim('\0');
            newpath = newpath.Trim();

            // Same check as Move: the copy lands inside newpath, and a destination that is not an
            // existing directory returns false.
            if (Directory.Exists(newpath))
            {
                SHFILEOPSTRUCT lpFileOp = new SHFILEOPSTRUCT();

                lpFileOp.hwnd = parent.Handle;
                lpFileOp.wFunc = FOFunc.FO_COPY;
                lpFileOp.pFrom = oldpath + '\0' + '\0';
                lpFileOp.pTo = newpath + '\0' + '\0';
                lpFileOp.fFlags = FOFlags.FOF_ALLOWUNDO;
                lpFileOp.fAnyOperationsAborted = false;
                lpFileOp.hNameMappings = IntPtr.Zero;
                lpFileOp.lpszProgressTitle = "ファイルのコピー";

                return SHFileOperation(ref lpFileOp) == 0;
            }
            return false;
        }

        private SHFOpRap()
        {
        }

        //特殊フォルダーのパスを取得
        public static string GetSpecialFolderPath(SPFolder folderId)
        {
            // OUTパラメータ:パス格納用 
            StringBuilder lpszPath = new StringBuilder(255);

            // Called by Windows API: SHGetSpecialFolderPath 
            SHGetSpecialFolderPath(
                IntPtr.Zero,            // ハンドルのウィンドウ所有者            
                lpszPath,               // パスを受信するバッファ
                (uint)folderId,         // CSIDL     
                false);                 // 作成フラグ：作成しない=false

            // パス返却
            return lpszPath.ToString();
        }

    }
}
