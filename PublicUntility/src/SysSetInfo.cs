/*
 * Holds the application's settings in one static, serializable struct and fills it from disk.
 * LoadLangType and LoadSkinType scan the install folder under ApPathStr for language files and
 * skin folders. SaveSteup and LoadSteup write and read the whole struct as one binary-serialized
 * object at UserSteFilePath. SysUserSetInfo is a public field rather than a property, so the
 * methods here assign into its members in place. LoadSteup replaces the struct wholesale, so
 * anything set before it runs, such as the arrays from the two scans, is lost when a saved file
 * exists.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using System.Drawing;


namespace PublicUntility
{
    public static class SysSetInfo 
    {
        /// <summary>
        /// 当前用户设置
        /// </summary>
        public static TSysSetInfo SysUserSetInfo = new TSysSetInfo();
        /// <summary>
        /// 用户设置文档的路径
        /// </summary>
        public static string UserSteFilePath = String.Empty;
        /// <summary>
        /// 输出路径
        /// </summary>
        public static string sysOutPutPath = "";
       /// <summary>
        /// 系统配置
        /// </summary>
        [Serializable]
        public struct TSysSetInfo
        {
            public TOptionInfo Options;
            public string ApPathStr;
            public string AppDataPathStr;
            public string[] LangArr;
            public string[] LangArrCaption;
            public string[] SinkArr;
            public string[] SinkArrCaption;
            public bool SetApptyToAll;
            public string PreviewImagePath;
            public string PreviewEffectPath;
            public string TempThumImagePath;
            public string TempBigImagePath;
            public string OutPutPath;
            public bool PublishSwf;
            public bool PublishHtml;
            public System.Drawing.Color BackColor;
            public int FrameRate;
            public bool GeometricSize;
        }
        /// <summary>
        /// 自定义鉴参数
        /// </summary>
        [Serializable]
        public struct TOptionInfo
        {
            public string SkinStr;
            public string LangStr;
            public bool AutoUpdate;
            public string SnapShotDir;
            public string PicFormat;
            public bool ShowPreview;
            public bool ShowPathOverConvert;
            public string LastSelComName;
        }

        /// <summary>
        /// 只允许配置文件中出现的类型
        /// </summary>
        private sealed class SettingsBinder : SerializationBinder
        {
            /// <summary>
            /// Limits deserialization to the two settings structs and Color. Any other type name in
            /// the stream raises SerializationException, which LoadSteup does not catch.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(TSysSetInfo).FullName)
                    return typeof(TSysSetInfo);
                if (typeName == typeof(TOptionInfo).FullName)
                    return typeof(TOptionInfo);
                if (typeName == typeof(Color).FullName)
                    return typeof(Color);
                throw new SerializationException("Unexpected type in settings file: " + typeName);
            }
        }

        /// <summary>
        /// 加载语言类型
        /// </summary>
        internal static void LoadLangType()
        {
            //load all the files in the "lang" directory 
            string langPathStr = SysSetInfo.SysUserSetInfo.ApPathStr + "lang";
            // The path is built by plain concatenation, so ApPathStr must end with a directory
            // separator. When the folder is missing, the language arrays keep whatever values they
            // had.
            if (!Directory.Exists(langPathStr))
            {
                return;
            }
            DirectoryInfo dir = new DirectoryInfo(langPathStr);
            FileInfo[] fileArr = dir.GetFiles();
            // Uses two passes: the first counts files to size the arrays, and the second fills
            // them. The extension test is an ordinal, case-sensitive match, so with a.Lan, b.txt
            // and c.LAN only a.Lan counts, giving arrays of length 1 with LangArr[0] = "a".
            int cnt = 0;
            foreach (FileInfo fileInfo in fileArr)
            {
                if (Path.GetExtension(fileInfo.ToString()) == ".Lan")
                    cnt++;
            }
            SysUserSetInfo.LangArr = new string[cnt];
            SysUserSetInfo.LangArrCaption = new string[cnt];
            // SinkArrCaption is sized by the language count, holding one default-skin caption per
            // language file, not one per skin folder.
            SysUserSetInfo.SinkArrCaption = new string[cnt];
            cnt = 0;
            foreach (FileInfo fileInfo in fileArr)
            {
                if (Path.GetExtension(fileInfo.ToString()) == ".Lan")
                {
                    string fileName = Path.GetFileName(fileInfo.ToString());
                    SysUserSetInfo.LangArr[cnt] = Path.GetFileNameWithoutExtension(fileInfo.ToString());
                    StringList list = new StringList();
                    list.LoadFromFile(SysUserSetInfo.ApPathStr + "\\Lang\\" + fileName);
                    SysUserSetInfo.LangArrCaption[cnt] = list.GetValue("LangName");
                    SysUserSetInfo.SinkArrCaption[cnt] = list.GetValue("SkinName_Default");
                    list.Dispose();
                    cnt++;
                }
            }


        }

        /// <summary>
        /// 加载皮肤
        /// </summary>
        internal static void LoadSkinType()
        {
            //加载所有的皮肤文件文件夹
            string skinPathStr = SysSetInfo.SysUserSetInfo.ApPathStr + "skins";
            if (!Directory.Exists(skinPathStr))
            {
                return;
            }
            DirectoryInfo dir = new DirectoryInfo(skinPathStr);
            DirectoryInfo[] fileArr = dir.GetDirectories();
            // Application.Exit asks the message loops to close and execution continues here, so
            // with no skin folders SinkArr still becomes an empty array.
            if (fileArr.Length <= 0)
            {
                Application.Exit();
            }
            SysUserSetInfo.SinkArr = new string[fileArr.Length];
            int cnt = 0;
            foreach (DirectoryInfo fileInfo in fileArr)
            {
                SysUserSetInfo.SinkArr[cnt] = fileInfo.Name;
                cnt++;
            }
        }
        /// <summary>
        /// 保存配置文件
        /// </summary>
        internal static void SaveSteup()
        {
            // Only AppDataPathStr is created, so UserSteFilePath must point into a folder that
            // exists. FileMode.Create truncates any earlier file before the boxed struct is
            // written.
            IFormatter formatter = new BinaryFormatter();
            if (!Directory.Exists(SysSetInfo.SysUserSetInfo.AppDataPathStr))
            {
                Directory.CreateDirectory(SysSetInfo.SysUserSetInfo.AppDataPathStr);
            }
            Stream stream = new FileStream(SysSetInfo.UserSteFilePath,
                           FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(stream, SysSetInfo.SysUserSetInfo);
            stream.Close();
        }

        /// <summary>
        /// 从磁盘中加载用户配置文件
        /// </summary>
        internal static void LoadSteup()
        {
            if (System.IO.File.Exists(UserSteFilePath))
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder is set before Deserialize so unknown types are rejected while the
                // stream is read. The result is assigned only after a successful cast, so a
                // failing read leaves SysUserSetInfo unchanged.
                formatter.Binder = new SettingsBinder();
                using (Stream stream = new FileStream(UserSteFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    TSysSetInfo tmpSteInfo = (TSysSetInfo)formatter.Deserialize(stream);
                    SysUserSetInfo = tmpSteInfo;
                    stream.Close();
                }
                return;
            }

            // With no saved file, only ShowPathOverConvert gets a default; every other member
            // keeps its current value.
            SysUserSetInfo.Options.ShowPathOverConvert = true;


        }
    }
}
