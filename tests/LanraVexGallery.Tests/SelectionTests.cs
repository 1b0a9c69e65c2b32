using System.Collections.Generic;
using System.Linq;
using AngleSharp.Dom;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Browsing and picking categories and galleries, all galleries, and portal sharing.
    /// </summary>
    public class SelectionTests : SettingsTestBase
    {
        public SelectionTests(SiteFixture site) : base(site)
        {
            Seed(() =>
            {
                for (var c = 1; c <= 25; c++)
                {
                    AddCategory(c, c <= 2 ? 12 : 0);
                }
            });
        }

        private static string[] Listed(IDocument page, string list) =>
            Browser.Element(page, list).QuerySelectorAll("a.lvg-pick").Select(a => a.GetAttribute("data-id")).ToArray();

        private static IElement PageLink(IDocument page, string pager, string number) =>
            Browser.Element(page, pager).QuerySelectorAll("a").First(a => a.TextContent == number);

        [Fact]
        public void CategoriesAndGalleriesArePagedPickedAndReloaded()
        {
            AddModule(30);
            var page = Open(30);
            Assert.Equal(20, Listed(page, "dlListOfCategories").Length);
            Assert.Equal("Highlighted", PageLink(page, "pnlSelectCategoriesPager", "1").ClassName);
            page = browser.PostBack(page, PageLink(page, "pnlSelectCategoriesPager", "2").Id);
            Assert.Equal(new[] { "21", "22", "23", "24", "25" }, Listed(page, "dlListOfCategories"));
            Assert.Equal("Highlighted", PageLink(page, "pnlSelectCategoriesPager", "2").ClassName);

            page = browser.PostBack(page, "btnSelectGaleriesFromCategories", new Dictionary<string, string> { ["tbSelectedCategories"] = ",1,2," });
            Assert.Equal(20, Listed(page, "dlListOfGalleries").Length);
            Assert.Equal(2, Browser.Element(page, "pnlSelectedCategoriesHtmlContainer").QuerySelectorAll("img[src='/c1.jpg'], img[src='/c2.jpg']").Length);
            page = browser.PostBack(page, PageLink(page, "pnlSelectGalleriessPager", "2").Id);
            Assert.Equal(4, Listed(page, "dlListOfGalleries").Length);

            page = Save(page, new Dictionary<string, string> { ["tbSelectedGalleries"] = ",101,201," });
            var picked = Browser.Element(page, "pnlSelectedGalleriesHtmlContainer").QuerySelectorAll("img").Select(i => i.GetAttribute("src") + " " + i.GetAttribute("title")).ToArray();
            Assert.Equal(new[] { "/g101.jpg Gallery 1.01 / Category 01", "/g201.jpg Gallery 2.01 / Category 02" }, picked);

            page = Open(30);
            Assert.Equal(",1,2,", Value(page, "tbSelectedCategories"));
            Assert.Equal(",101,201,", Value(page, "tbSelectedGalleries"));
            site.Sql("DELETE FROM LVG_Galleries WHERE GalleryID = 201");
            Assert.Equal(",101,", Value(browser.PostBack(page, null), "tbSelectedGalleries"));
        }

        [Fact]
        public void TheGalleriesButtonUpdatesThePanelsInAPartialPostback()
        {
            var page = Open(1);
            var fields = page.QuerySelectorAll("input[type=hidden]").OfType<AngleSharp.Html.Dom.IHtmlInputElement>().ToDictionary(i => i.Name, i => i.Value);
            fields[Browser.Element(page, "tbSelectedCategories").GetAttribute("name")] = ",2,";
            fields["ScriptManager"] = "Settings$upGallerySelection|Settings$btnSelectGaleriesFromCategories";
            fields["Settings$btnSelectGaleriesFromCategories"] = "Select";
            fields["__ASYNCPOST"] = "true";
            using var http = new System.Net.Http.HttpClient();
            var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, page.Url) { Content = new System.Net.Http.FormUrlEncodedContent(fields) };
            request.Headers.Add("X-MicrosoftAjax", "Delta=true");
            var delta = http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            Assert.Contains("|updatePanel|Settings_upGallerySelection|", delta);
            Assert.Contains("/g201.jpg", delta);
        }

        [Fact]
        public void AllGalleriesHidesThePickerAndSavesNoGalleries()
        {
            AddModule(31);
            var page = browser.PostBack(Open(31), "cbCategoryDisplayAllGalleries", new Dictionary<string, string> { ["cbCategoryDisplayAllGalleries"] = "true", ["tbSelectedCategories"] = ",1," });
            Assert.Null(Browser.Element(page, "gallerySelectionContainer"));
            Assert.Equal("Settings saved.", Message(Save(page, new Dictionary<string, string> { ["tbSelectedGalleries"] = ",101," })));
            Assert.Equal("0|1", site.Sql("SELECT (SELECT COUNT(*) FROM LVG_ModuleGalleries WHERE ModuleID = 31), (SELECT COUNT(*) FROM LVG_ModuleCategories WHERE ModuleID = 31)"));
        }

        [Fact]
        public void ASharingPortalListsItsCategories()
        {
            site.Sql("INSERT INTO Portals VALUES (5, 'Partner', 'b3c9e1f2-5b7d-4e8a-9c0b-1d2e3f4a5b6c', '/Portals/5/', NULL, NULL); INSERT INTO LVG_PortalSharing VALUES (5, 0);");
            AddCategory(50, 0, 5);
            var page = browser.PostBack(Open(1), "ddlPortalSharing", new Dictionary<string, string> { ["ddlPortalSharing"] = "5" });
            Assert.Equal(new[] { "50" }, Listed(page, "dlListOfCategories"));
        }
    }
}
