/*
 * Static state shared by the windows, plus a few file helpers. The chosen PDFs sit in listPDFInfo,
 * and per-PDF data sits in dictionaries keyed by each PDF's file path. FrmCustomize writes
 * dicPDFGroup, dicPDFSetting and getPtrGroupOption; FrmConvert reads listPDFInfo, dicPDFGroup,
 * dicPDFGroupDefault and ConvertPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using PublicUntility;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// State shared by the windows: work folders, registration, the chosen PDFs and their books.
    /// </summary>
    public static class ParamLists
    {
        /// <summary>
        /// filePath is the key used by every per-PDF dictionary below.
        /// </summary>
        public struct PDFInfo
        {
            public string filePath;
            public string selectPages;
        }

        public struct PDFGroup
        {
            public PdfView.FPMUIGroupOption GroupOption;
            public string OutFilePath;
            /// <summary>
            /// Set from the page-flip radio in FrmCustomize: true for a page-flip book, false for a
            /// slide viewer.
            /// </summary>
            public bool isPageFilp;
        }

        public struct PDFSetting
        {
            /// <summary>
            /// The customised settings apply to every chosen PDF.
            /// </summary>
            public bool isDefault;
        }

        public const string CompanyName = ReleaseInfo.CompanyName;
        public const string KeyName_Regname = "regname";
        public const string KeyName_License = "License";

        public static string VersionType;
        public static string KeyPath;
        /// <summary>
        /// 0 registered, 1 unregistered.
        /// </summary>
        public static int IsRegist = 1;

        public static string MainPath;
        public static string PageFlipViewPath;
        public static string PageFlipViewImagePath;
        public static string PageFlipViewThumbnailsPath;
        public static string PageFlipViewControllerPath;
        public static string PageFlipViewSkinPath;
        public static string PageFlipViewerDataPath;
        public static string SlideViewerPath;
        public static string SlideViewerImagePath;
        public static string SlideViewerThumbnailsPath;
        public static string SlideViewerControllerPath;
        public static string SlideViewerSkinPath;
        public static string SlideViewerDataPath;
        public static string SlideViewerEmbedPath;
        public static string SlideViewerExternalPath;
        public static string ConvertPath;
        public static string Convert;

        /// <summary>
        /// FrmConvert converts these in list order.
        /// </summary>
        public static List<PDFInfo> listPDFInfo = new List<PDFInfo>();
        public static int PDFCount;
        public static Dictionary<string, string> dicPDFPWD = new Dictionary<string, string>();
        /// <summary>
        /// Written by FrmCustomize's OK; in FrmConvert an entry here overrides the default group.
        /// </summary>
        public static Dictionary<string, PDFGroup> dicPDFGroup = new Dictionary<string, PDFGroup>();
        /// <summary>
        /// The fallback FrmConvert uses for any listed PDF without a customised entry, so it must
        /// cover all of them.
        /// </summary>
        public static Dictionary<string, PdfView.FPMUIGroupOption> dicPDFGroupDefault = new Dictionary<string, PdfView.FPMUIGroupOption>();
        public static Dictionary<string, PDFSetting> dicPDFSetting = new Dictionary<string, PDFSetting>();
        /// <summary>
        /// The unmanaged group block of the last PDF customised with OK.
        /// </summary>
        public static IntPtr getPtrGroupOption;
        /// <summary>
        /// Its directory is taken as the book folder, both for customising and for the copy after
        /// conversion.
        /// </summary>
        public static string OutPutFile;
        public static bool isPageFlip;
        public static bool isCheckPdfPwd;
        public static int EncryPDFPagesCount;

        /// <summary>
        /// A byte count as the Size column shows it, e.g. "512 B", "1.5 KB", "2.25 MB".
        /// </summary>
        public static string GetSize(long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = bytes;
            int unit = 0;
            // Divides by 1024 while the size is at least 1024 and below GB: 1536 gives "1.5 KB",
            // 1023 gives "1023 B", and 2 TB stays "2048 GB".
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            // "0.##" keeps up to two decimals and drops trailing zeros; the invariant culture
            // always uses a dot.
            return size.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + units[unit];
        }

        public static string GetMD5(string path)
        {
            // Streams the file rather than loading it whole; File.OpenRead throws if the file is
            // missing.
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(stream))
                {
                    // Two lowercase hex digits per byte give a 32-character string.
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }

        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo target)
        {
            // Create does nothing if the folder exists, so copies merge into an existing target.
            target.Create();
            foreach (FileInfo file in source.GetFiles())
            {
                // Same-named files are overwritten, and files only in the target are kept.
                file.CopyTo(Path.Combine(target.FullName, file.Name), true);
            }
            foreach (DirectoryInfo dir in source.GetDirectories())
            {
                // Recurses into each subfolder, so the whole tree is copied.
                CopyDirectory(dir, new DirectoryInfo(Path.Combine(target.FullName, dir.Name)));
            }
        }

        public static void DeleteFolder(string path)
        {
            // Deletes everything beneath the folder; Directory.Delete throws if the folder is
            // missing.
            Directory.Delete(path, true);
        }
    }
}
