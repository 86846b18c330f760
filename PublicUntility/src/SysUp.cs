/*
 * Checks for and fetches program updates through static state shared by all callers. LoadUpdateXML
 * reads the update list at ReleaseInfo.UpgradeURL and records the published version and file name,
 * and NeedUpdate compares that version with ReleaseInfo.Version. DownAutoUpdateFile saves a copy
 * of the list locally, and SaveXmlSelectUpdate writes the IsSelectUpdate flag into the list beside
 * the executable. The only instance state is a component and a native handle, released through the
 * standard dispose pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;    

namespace PublicUntility
{
    public class SysUp:IDisposable
    {
        private static string _updaterUrl;
        private bool disposed = false; // 是否已释放
        private IntPtr handle;
        public static string tempUpdatePath;
        /// <summary>
        /// Set by LoadUpdateXML: true only when the list URL opened and the whole document was
        /// loaded and queried without an exception.
        /// </summary>
        public static Boolean IsPingUpdateUrl = false;
        public static Boolean IsInit = false;
        public static Boolean IsNew = false;
        /// <summary>
        /// 更新文件名
        /// </summary>
        private static string updateFile;
        /// <summary>
        /// 更新程序版本号
        /// </summary>
        private static string updateVersion;
        /// <summary>
        /// 更新图片Url
        /// </summary>
        private static string updatePic;
        /// <summary>
        /// 自动更新版本号
        /// </summary>
        private static string autoVersion;
        public static bool isUpdate;

        /// <summary>
        /// 更新文件下载ur
        /// </summary>
        public static string UpdateXMLUrl;
        private static string updateMD5;
        /// <summary>
        /// 是否选中Runtime
        /// </summary>
        public static bool IsSelectUpdate = true;



        public static string UpdateFile
        {
            get { return SysUp.updateFile; }
            set { SysUp.updateFile = value; }
        }

        public static string TempUpdatePath
        {
            get { return SysUp.tempUpdatePath; }
            set { SysUp.tempUpdatePath = value; }
        }

        public static string UpdatePic
        {
            get { return SysUp.updatePic; }

            set { SysUp.updatePic = value; }
        }

        public static string UpdateVersion
        {
            get { return SysUp.updateVersion; }
            set { SysUp.updateVersion = value; }
        }

        public static string AutoVersion
        {
            get { return SysUp.autoVersion; }
            set { SysUp.autoVersion = value; }
        }

        public static string UpdaterUrl { get { return _updaterUrl; } set { _updaterUrl = value; } }
        [System.Runtime.InteropServices.DllImport("Kernel32", EntryPoint = "CloseHandle")]
        private static extern Boolean CloseHandle(IntPtr handle);

        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute( IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        //一下是实现IDisposable接口的代码
        private Component component = new Component();

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. The managed component is disposed only
        /// on the Dispose path, while the native handle is closed on both paths, including from the
        /// finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                CloseHandle(handle);
                handle = IntPtr.Zero;
            }
            disposed = true;

        }

        ~SysUp()
        {

            Dispose(false);
        }
        public static string UpdateMD5
        {
            get { return SysUp.updateMD5; }
            set { SysUp.updateMD5 = value; }
        }


        /// <summary>
        /// Loads UpdateList.xml from the startup folder, sets every IsSelectUpdate child of each
        /// Updater element under the root to the current flag (written as true or false), and
        /// saves. A missing or malformed file throws, since nothing here catches it.
        /// </summary>
        public static void SaveXmlSelectUpdate() {
            

            string filePath = Application.StartupPath + "\\UpdateList.xml";
            XElement file = XElement.Load(filePath);
            //修改
            var q = from eleC in file.Elements("Updater")
                    from eleeC in eleC.Elements("IsSelectUpdate")
                    select eleeC;
            foreach (var item in q)
            {
                item.SetValue(IsSelectUpdate);
            }
            file.Save(filePath);
        }

        public static List<string> htUpdateList = new List<string>();

        /// <summary>
        /// 下载更新文件
        /// </summary>
        /// <param name="downpath"></param>
        public static void DownAutoUpdateFile(string downpath)
        {

            if (!Directory.Exists(downpath))
            {
                Directory.CreateDirectory(downpath);
            }
            string filePath = downpath + "/UpdateList.xml";
            try
            {

                //检查是否存在更新的文件更新
                WebRequest webReq = WebRequest.Create(UpdateXMLUrl);
                // The request is a probe: the download happens only when ContentLength is nonzero,
                // and an unknown length of -1 also passes. Every failure is swallowed, so the sole
                // sign of success is the file downpath/UpdateList.xml.
                using (WebResponse webRes = webReq.GetResponse())
                if (webRes.ContentLength != 0)
                {
                    try
                    {
                        WebClient myWebClient = new WebClient();
                        myWebClient.DownloadFile(UpdateXMLUrl, filePath);
                    }
                    catch 
                    {
                        return ;
                    }
                    
                }
            }
            catch { }
        }
        /// <summary>
        /// 加载自动更新XML文件
        /// </summary>
        public static void LoadUpdateXML()
        {
            // UpdateXMLUrl is formed by appending the file name, so UpgradeURL must end with a
            // slash. These values and the temp folder are set even when the network step later
            // fails.
            UpdateVersion = ReleaseInfo.Version;
            UpdaterUrl = ReleaseInfo.UpgradeURL;
            UpdateXMLUrl = UpdaterUrl + "UpdateList.xml";
            tempUpdatePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                     + "\\" + ReleaseInfo.CompanyName
                     + "\\" + ReleaseInfo.ProductName + "\\Temp";
            if (!Directory.Exists(tempUpdatePath))
            {
                Directory.CreateDirectory(tempUpdatePath);

            }
            try
            {
                // The opened stream only tests reachability; XElement.Load then downloads the
                // document a second time from the same URL.
                using (WebClient client = new WebClient())
                using (Stream updateList = client.OpenRead(UpdateXMLUrl))
                if (updateList.CanRead)
                {
                    IsPingUpdateUrl = true;
                    XElement file = XElement.Load(UpdateXMLUrl);
                    var q = from ele in file.Elements("Application")
                            from eleC in ele.Elements("Version")
                            select eleC;
                    // Each match overwrites the previous one, so with several Version elements the
                    // last wins, and with none AutoVersion keeps its value from an earlier call.
                    foreach (var item in q)
                    {
                        SysUp.AutoVersion = item.Value;//动态获取新版本号
                    }

                    var q1 = from ele in file.Elements("Files")
                             from eleC in ele.Elements("Name")
                             select eleC;
                    foreach (var item in q1)
                    {
                        SysUp.UpdateFile = item.Value;//动态获取更新文件名
                    }


                }
            }
            catch
            {
                IsPingUpdateUrl = false;
            }
        }
        /// <summary>
        /// 对比新旧版本
        /// </summary>
        /// <returns></returns>
        public static bool NeedUpdate()
        {
            // For example, list version "2.1.0" against current "2.0.5" compares greater, so the
            // result is true if the list was reachable. Equal versions, an empty AutoVersion or an
            // unreachable list give false. A malformed version string makes the Version
            // constructor throw out of this method.
            LoadUpdateXML();
            bool isUpdate = false;
            if (!IsPingUpdateUrl)
            {
                isUpdate = false;

            }
            if (!string.IsNullOrEmpty(SysUp.AutoVersion))
            {
                if (new Version(SysUp.AutoVersion.Trim()).CompareTo(new Version(SysUp.UpdateVersion.Trim())) > 0 && IsPingUpdateUrl)//UpdateVersion程序当前版本号,autoVersionUpdatelist.xml取到的版本号
                {

                    isUpdate = true;
                }

            }
            else
            {
                isUpdate = false;
            }




            return isUpdate;


        }
    }
}
