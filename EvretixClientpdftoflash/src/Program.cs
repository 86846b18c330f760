/*
 * Starts the desktop application: it loads settings, languages and skins, refuses to start a
 * second copy, prepares a FlashPlayerTrust config and the temp and Documents folders used by the
 * viewers and converter, points the native PDF viewer at the install folder, and then checks the
 * stored registration. The registration result picks the form that runs the message loop: MainForm
 * for a registered copy and Regist otherwise. ParamLists.IsRegist records which one was chosen.
 * Most paths are kept in static ParamLists fields for the rest of the program to read.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

using PublicUntility;
using DRM.FaceManager;
using System.IO;

namespace Evretix.Client.pdftoflash {
    static class Program {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Settings load before the language and skin lists, which read their directories from
            // SysSettingInfo.
            SysSettingInfo.LoadSysSetInfo();
            FaceOption.SetInfo("Default", "lang");
            FaceOption.LoadLanguages(SysSettingInfo.LanguageDirectory);
            FaceOption.LoadSkins(SysSettingInfo.SkinsDirectory);

            // On a second copy Main returns here, before any folder, file or registry work.
            if (IsRuning()) {
                MsgBox.Show("Warning", "\n\r\n\r" + ReleaseInfo.ProductName + " is running.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Warning);
                return;
            }
            ParamLists.VersionType = "Std";
            #region Create Flash Player folders
            // Builds the ApplicationData\Macromedia\Flash Player\#Security\FlashPlayerTrust chain
            // one level at a time. The empty catch below swallows any failure in this region so
            // startup goes on. Only a failure to create the last folder is shown to the user
            // first.
            try {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia")) {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia");
                }
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player")) {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player");
                }
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player\\#Security")) {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player\\#Security");
                }
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player\\#Security\\FlashPlayerTrust")) {
                    try {
                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player\\#Security\\FlashPlayerTrust");
                    } catch (Exception err) {
                        MessageBox.Show(err.ToString());
                    }
                }
                // The trust file is named after ParamLists.CompanyName and is written only when
                // absent, so an existing one is left as is.
                string configPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Macromedia\\Flash Player\\#Security\\FlashPlayerTrust\\" + ParamLists.CompanyName + ".cfg";
                if (!File.Exists(configPath)) {
                    // Writes one drive root per line. For example, a machine with C: and D: gives
                    // the lines C:\ and D:\.
                    DriveInfo[] drives = DriveInfo.GetDrives();
                    StringList strList = new StringList();
                    foreach (DriveInfo drv in drives) {
                        strList.AppendText(drv.Name);
                    }
                    strList.SaveToFile(configPath);
                }
            }
            catch { }
            #endregion
            #region - Path setting -

            #region Main Path
            // Every viewer path hangs off the per-user temp folder, for example
            // %TEMP%\CompanyName\ProductName\PageFlipView\asset\image, but only MainPath itself is
            // created here.
            ParamLists.MainPath = Path.GetTempPath() + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName;
            ParamLists.PageFlipViewPath = ParamLists.MainPath + "\\PageFlipView";
            ParamLists.PageFlipViewImagePath = ParamLists.MainPath + "\\PageFlipView\\asset\\image";
            ParamLists.PageFlipViewThumbnailsPath = ParamLists.MainPath + "\\PageFlipView\\asset\\thumbnails";
            ParamLists.PageFlipViewControllerPath = ParamLists.MainPath + "\\PageFlipView\\asset\\Controller";
            ParamLists.PageFlipViewSkinPath = ParamLists.MainPath + "\\PageFlipView\\asset\\skin";
            ParamLists.PageFlipViewerDataPath = ParamLists.MainPath + "\\PageFlipView\\asset\\data";
            ParamLists.SlideViewerPath = ParamLists.MainPath + "\\SlideViewer";
            ParamLists.SlideViewerImagePath = ParamLists.MainPath + "\\SlideViewer\\asset\\image";
            ParamLists.SlideViewerThumbnailsPath = ParamLists.MainPath + "\\SlideViewer\\asset\\thumbnails";
            ParamLists.SlideViewerControllerPath = ParamLists.MainPath + "\\SlideViewer\\asset\\Controller";
            ParamLists.SlideViewerSkinPath = ParamLists.MainPath + "\\SlideViewer\\asset\\skin";
            ParamLists.SlideViewerDataPath = ParamLists.MainPath + "\\SlideViewer\\asset\\data";
            ParamLists.SlideViewerEmbedPath = ParamLists.MainPath + "\\SlideViewer\\embedswf";
            ParamLists.SlideViewerExternalPath = ParamLists.MainPath + "\\SlideViewer\\externalswf";
            //Check if the folder exists
            if (!Directory.Exists(Path.GetTempPath() + ReleaseInfo.ProductName)) {
                Directory.CreateDirectory(Path.GetTempPath() + ReleaseInfo.ProductName);
            }
            if (!Directory.Exists(ParamLists.MainPath)) {
                Directory.CreateDirectory(ParamLists.MainPath);
                // The trailing backslash is added only on this branch, when the folder has just
                // been created.
                ParamLists.MainPath += "\\";
            }
            #endregion
            #region Convert Path
            // ConvertPath lives under the user's Documents folder, while Convert is the matching
            // path under temp, and only ConvertPath is created here.
            ParamLists.ConvertPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName + "\\Converter";
            ParamLists.Convert = Path.GetTempPath() + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName + "\\Converter";
            if (!Directory.Exists(ParamLists.ConvertPath)) {
                Directory.CreateDirectory(ParamLists.ConvertPath);
                ParamLists.ConvertPath += "\\";
            }
            #endregion
            #endregion
            #region Pdf View
            try {
                // The native viewer gets the startup folder, with a trailing backslash, as an ANSI
                // string in unmanaged memory. If this throws, the exception is shown and startup
                // continues.
                IntPtr ptr = Marshal.StringToHGlobalAnsi(Application.StartupPath+"\\");
                PdfView.setInstallPath(ptr);
            }
            catch (Exception exc) { MessageBox.Show(exc.ToString()); }
            #endregion
            #region Get DrmInfo
            // Registration values are read from this key under the CURRENT_USER hive.
            ParamLists.KeyPath = "Software\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName + "\\reg";
            string ErrInfo = string.Empty;
            {
                RegistryKeys reg = new RegistryKeys("CURRENT_USER");
                string regResult = string.Empty;
                string licStr = string.Empty;
                {
                    string usrName = reg.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, regResult);
                    // The stored user name and license hash go to the native checkRegCode in a
                    // by-ref struct, together with the fixed company and product fields.
                    string md5Lic = reg.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, licStr); RegistInfo.RegistrationInfo recInfo = new RegistInfo.RegistrationInfo();
                    recInfo.companyName = ReleaseInfo.EvreTix;
                    recInfo.productName = ReleaseInfo.wEbCAmFORwiN;
                    recInfo.userName = usrName;
                    recInfo.md5LicenseCode = md5Lic;
                    int ret = RegistInfo.NativeMethods.checkRegCode(ref recInfo);
                    // Result 10053 is handled apart from all others: its text is fetched from
                    // getErrorInfo and shown, and Main returns without opening any form.
                    if (ret == 10053) {
                        ErrInfo = RegistInfo.NativeMethods.getErrorInfo(ret, ErrInfo, 0);
                        MsgBox.Show("Information", "\n\r\n\r" + ErrInfo, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                        return;
                    }
                    // Any result other than 0 counts as unregistered, so IsRegist becomes 1 and
                    // the Regist form runs instead of MainForm. Application.Run blocks until that
                    // form closes, which ends Main.
                    if (ParamLists.VersionType.Equals("Std")) {
                        if (ret == 0) {//regist right.
                            ParamLists.IsRegist = 0;
                            Application.Run(new MainForm());
                        } else {
                            ParamLists.IsRegist = 1;
                            Application.Run(new Regist());
                        }
                    } else {
                        ParamLists.IsRegist = 1;
                        Application.Run(new Regist());
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Returns true when another process has this one's name. The process with the current Id
        /// is this one and is skipped.
        /// </summary>
        private static bool IsRuning() {
            Process curProc = Process.GetCurrentProcess();
            foreach (Process p in Process.GetProcessesByName(curProc.ProcessName)) {
                if (p.Id != curProc.Id) return true;
            }
            // Mono names the other copies after the runtime; their command line names the program.
            foreach (Process p in Process.GetProcesses()) {
                // On Linux each /proc/pid/cmdline holds the arguments separated by NUL bytes, so
                // the file name plus a NUL matches any argument ending in it, such as
                // /opt/app/App.exe followed by NUL. On Windows these files do not exist and this
                // loop finds nothing.
                string cmdline = "/proc/" + p.Id + "/cmdline";
                if (p.Id != curProc.Id && File.Exists(cmdline) && File.ReadAllText(cmdline).Contains(Path.GetFileName(Application.ExecutablePath) + "\0")) return true;
            }
            return false;
        }
    }
}
