using System;
using PublicUntility;

namespace Evretix.Client.pdftoflash
{
    public static class BuyInfo
    {
        /// <summary>
        /// The purchase page of the product; fromClient marks a visit from the program.
        /// </summary>
        public static string getBuyNowUrl(bool fromClient)
        {
            return "http://www.evretix.com/buy.html?product=" + Uri.EscapeDataString(ReleaseInfo.ProductName) + (fromClient ? "&from=client" : "");
        }
    }
}
