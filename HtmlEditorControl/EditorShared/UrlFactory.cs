/*
 * Builds the vendor site's addresses for a product from its key and version. Where the version is
 * not known (null), the pages are asked for without one.
 */
using System;

namespace QuadeTia.HtmlEditorControl.EditorShared
{
    public class UrlFactory
    {
        private const string SiteUrl = "http://www.htmleditor-vendor.example/";

        public UrlFactory(string productKey, string version)
        {
            var productUrl = SiteUrl + Uri.EscapeDataString(productKey) + "/";
            var versionQuery = version == null ? string.Empty : "?version=" + Uri.EscapeDataString(version);
            Documentation = productUrl + "Documentation/" + versionQuery;
            ProductUrls = new ProductUrls(productUrl, productUrl + "CheckForUpdate/" + versionQuery, productUrl + "Purchase/");
        }

        public string Documentation { get; private set; }

        public ProductUrls ProductUrls { get; private set; }
    }

    public class ProductUrls
    {
        internal ProductUrls(string homeUrl, string checkForUpdatePage, string purchaseUrl)
        {
            HomeUrl = homeUrl;
            CheckForUpdatePage = checkForUpdatePage;
            PurchaseUrl = purchaseUrl;
        }

        public string HomeUrl { get; private set; }

        public string CheckForUpdatePage { get; private set; }

        public string PurchaseUrl { get; private set; }
    }
}
