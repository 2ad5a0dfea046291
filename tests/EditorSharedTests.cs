/*
 * Tests of what the About window, the Quick Setup panel and the context menu build their links and
 * labels from: the vendor addresses for a product key and version, and an assembly's details.
 */
using System.Reflection;
using System.Reflection.Emit;
using QuadeTia.HtmlEditorControl.EditorShared;
using Xunit;

namespace HtmlEditorControl.Tests
{
    public class EditorSharedTests
    {
        [Fact]
        public void UrlFactoryBuildsTheProductsPagesForItsVersion()
        {
            // Uri.EscapeDataString leaves letters, digits and dots alone, so the key and version
            // appear unchanged in each address.
            var urls = new UrlFactory("wpfHtmlEditor", "1.2.0.0");

            Assert.Equal("http://www.htmleditor-vendor.example/wpfHtmlEditor/Documentation/?version=1.2.0.0", urls.Documentation);
            // The home and purchase addresses take no version query, whatever version is given.
            Assert.Equal("http://www.htmleditor-vendor.example/wpfHtmlEditor/", urls.ProductUrls.HomeUrl);
            Assert.Equal("http://www.htmleditor-vendor.example/wpfHtmlEditor/CheckForUpdate/?version=1.2.0.0", urls.ProductUrls.CheckForUpdatePage);
            Assert.Equal("http://www.htmleditor-vendor.example/wpfHtmlEditor/Purchase/", urls.ProductUrls.PurchaseUrl);
        }

        [Fact]
        public void UrlFactoryWithoutAVersionAsksForThePagesWithoutOne()
        {
            // A null version makes the query an empty string, so each page's address ends at its
            // slash.
            var urls = new UrlFactory("wpfHtmlEditor", null);

            Assert.Equal("http://www.htmleditor-vendor.example/wpfHtmlEditor/Documentation/", urls.Documentation);
            Assert.Equal("http://www.htmleditor-vendor.example/wpfHtmlEditor/CheckForUpdate/", urls.ProductUrls.CheckForUpdatePage);
        }

        [Fact]
        public void AssemblyInfoReadsTheAssemblysDetails()
        {
            // The expected values are the ones that the test assembly's own attributes and version
            // give.
            var info = new AssemblyInfo(typeof(EditorSharedTests).Assembly);

            Assert.Equal("Editor Shared Tests", info.Title);
            Assert.Equal("2.3.4.0", info.Version);
            Assert.Equal("Copyright Test Company", info.Copyright);
            Assert.Equal("Test Company", info.Company);
        }

        [Fact]
        public void AssemblyInfoReadsMissingDetailsAsNull()
        {
            // A dynamic assembly built at run time carries no title or company attribute, so
            // GetCustomAttribute gives null and the ?. in AssemblyInfo passes it on as null.
            var bare = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Bare"), AssemblyBuilderAccess.Run);

            var info = new AssemblyInfo(bare);

            Assert.Null(info.Title);
            Assert.Null(info.Company);
        }
    }
}
