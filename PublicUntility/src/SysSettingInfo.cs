/*
 * Holds five directory and file paths in static properties and derives them all in LoadSysSetInfo;
 * until that method runs, every property is null.
 */
using System;


namespace PublicUntility
{
    public static class SysSettingInfo
    {
        private static string _userConfigInfoFilePath;
        private static string _downloadsDirectory;
        private static string _tempFilesDirectory;
        private static string _languageDirectory;
        private static string _skinsDirectory;


        public static string SkinsDirectory
        {
            get { return _skinsDirectory; }
            set { _skinsDirectory = value; }
        }

        public static string LanguageDirectory
        {
            get { return _languageDirectory; }
            set { _languageDirectory = value; }
        }
        public static string UserConfigInfoFilePath
        {
            get { return _userConfigInfoFilePath; }
            set { _userConfigInfoFilePath = value; }
        }

        public static string DownloadsDirectory
        {
            get { return _downloadsDirectory; }
            set { _downloadsDirectory = value; }
        }

        public static string TempFilesDirectory
        {
            get { return _tempFilesDirectory; }
            set { _tempFilesDirectory = value; }
        }
        /// <summary>
        /// Per-user data goes under the Personal (Documents) folder in CompanyName\ProductName,
        /// where Temps, Downloads and VideoSetting.bin sit side by side. The lang and skins folders
        /// are read from the executable's startup folder. No directory is created here, so callers
        /// must create them before writing.
        /// </summary>
        public static void LoadSysSetInfo()
        {
            string mainAppPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
                                    "\\" + ReleaseInfo.CompanyName +
                                    "\\" + ReleaseInfo.ProductName;
            TempFilesDirectory = mainAppPath + "\\Temps";
            DownloadsDirectory = mainAppPath + "\\Downloads";
            UserConfigInfoFilePath = mainAppPath + "\\VideoSetting.bin";
            LanguageDirectory = System.Windows.Forms.Application.StartupPath + "\\lang";
            SkinsDirectory = System.Windows.Forms.Application.StartupPath + "\\skins";
        }

    }
}
