using System.Runtime.InteropServices;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// The licence check of the native licence library.
    /// </summary>
    public class RegistInfo
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RegistrationInfo
        {
            public string companyName;
            public string productName;
            public string userName;
            public string md5LicenseCode;
        }

        public static class NativeMethods
        {
            /// <summary>
            /// 0 when the user name and licence code are valid for the company and product.
            /// </summary>
            [DllImport("ttsRegisterDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int checkRegCode(ref RegistrationInfo info);

            [DllImport("ttsMessageDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern string getErrorInfo(int code, string message, int flag);
        }
    }
}
