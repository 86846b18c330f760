using System;

namespace PublicUntility
{
    /// <summary>
    /// Release facts of the product: names, version and web addresses.
    /// </summary>
    public static class ReleaseInfo
    {
        public const string CompanyName = "Evretix";
        public const string ProductName = "PDF to Flash Converter";
        public const string RegistryName = "PDF to Flash Converter";
        public const string Version = "1.0.0";
        public const string _productPage = "http://www.evretix.com/pdf-to-flash-converter.html";
        public const string ProductHelp = "http://www.evretix.com/help/pdf-to-flash-converter.html";
        public const string SupportURL = "http://www.evretix.com/support.html";
        public const string ReleaseURL = "http://www.evretix.com/release/";

        /// <summary>
        /// Company and product names handed to the licence check.
        /// </summary>
        public const string EvreTix = CompanyName;
        public const string wEbCAmFORwiN = ProductName;

        public static string ProductPage
        {
            get { return _productPage; }
        }

        /// <summary>
        /// Folder address of the update feed (UpdateList.xml), taken from the EVRETIX_UPGRADE_URL
        /// setting; empty when it is not set, so no update is found.
        /// </summary>
        public static string UpgradeURL
        {
            get { return Environment.GetEnvironmentVariable("EVRETIX_UPGRADE_URL") ?? string.Empty; }
        }
    }
}
