/*
 * Checks how the settings screen lists and picks categories and galleries. It covers paging the
 * lists, keeping picks in the comma-framed boxes tbSelectedCategories and tbSelectedGalleries
 * across postbacks, and a partial postback of the galleries panel. It also covers the
 * all-galleries option and the categories of a shared portal.
 */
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
                // Categories 1 to 25; only 1 and 2 get galleries, twelve each (101-112 and
                // 201-212), so both lists need a second page.
                for (var c = 1; c <= 25; c++)
                {
                    AddCategory(c, c <= 2 ? 12 : 0);
                }
            });
        }

        /// <summary>
        /// The data-id of each pickable item of a list, in page order.
        /// </summary>
        private static string[] Listed(IDocument page, string list) =>
            Browser.Element(page, list).QuerySelectorAll("a.lvg-pick").Select(a => a.GetAttribute("data-id")).ToArray();

        /// <summary>
        /// The pager link whose text is the page number; First throws if there is none.
        /// </summary>
        private static IElement PageLink(IDocument page, string pager, string number) =>
            Browser.Element(page, pager).QuerySelectorAll("a").First(a => a.TextContent == number);

        /// <summary>
        /// What a click on an item of a list does to its selection box: adds its ID.
        /// </summary>
        private static Dictionary<string, string> Pick(IDocument page, string box, string id) =>
            new Dictionary<string, string> { [box] = (Value(page, box) == "" ? "," : Value(page, box)) + id + "," };

        [Fact]
        public void CategoriesAndGalleriesArePagedPickedAndReloaded()
        {
            AddModule(30);
            var page = Open(30);
            Assert.Equal(20, Listed(page, "dlListOfCategories").Length);
            Assert.Equal("Highlighted", PageLink(page, "pnlSelectCategoriesPager", "1").ClassName);
            page = browser.PostBack(page, PageLink(page, "pnlSelectCategoriesPager", "2").Id, new Dictionary<string, string> { ["tbSelectedCategories"] = ",1,2," });
            // Page 2 holds the last five categories, and the picks typed in before paging come
            // back unchanged.
            Assert.Equal(new[] { "21", "22", "23", "24", "25" }, Listed(page, "dlListOfCategories"));
            Assert.Equal("Highlighted", PageLink(page, "pnlSelectCategoriesPager", "2").ClassName);
            Assert.Equal(",1,2,", Value(page, "tbSelectedCategories"));

            // Picks category 21 too, so the box reads ,1,2,21,; 21 has no galleries, leaving 24,
            // of which page 1 shows 101-112 and 201-208.
            page = browser.PostBack(page, "btnSelectGaleriesFromCategories", Pick(page, "tbSelectedCategories", "21"));
            Assert.Equal(20, Listed(page, "dlListOfGalleries").Length);
            Assert.Equal(3, Browser.Element(page, "pnlSelectedCategoriesHtmlContainer").QuerySelectorAll("img[src='/c1.jpg'], img[src='/c2.jpg'], img[src='/c21.jpg']").Length);
            page = browser.PostBack(page, PageLink(page, "pnlSelectGalleriessPager", "2").Id, Pick(page, "tbSelectedGalleries", "101"));
            // Page 2 of the galleries holds 209 to 212; gallery 101 was picked on the way.
            Assert.Equal(new[] { "209", "210", "211", "212" }, Listed(page, "dlListOfGalleries"));
            Assert.Equal(",101,", Value(page, "tbSelectedGalleries"));

            page = Save(page, Pick(page, "tbSelectedGalleries", "209"));
            var picked = Browser.Element(page, "pnlSelectedGalleriesHtmlContainer").QuerySelectorAll("img").Select(i => i.GetAttribute("src") + " " + i.GetAttribute("title")).ToArray();
            // The picked panel titles each gallery with its category.
            Assert.Equal(new[] { "/g101.jpg Gallery 1.01 / Category 01", "/g209.jpg Gallery 2.09 / Category 02" }, picked);

            page = Open(30);
            Assert.Equal(",1,2,21,", Value(page, "tbSelectedCategories"));
            Assert.Equal(",101,209,", Value(page, "tbSelectedGalleries"));
            // A gallery deleted from the database drops out of the saved picks on the next
            // postback; a null event target posts with no control named.
            site.Sql("DELETE FROM LVG_Galleries WHERE GalleryID = 209");
            Assert.Equal(",101,", Value(browser.PostBack(page, null), "tbSelectedGalleries"));
        }

        [Fact]
        public void TheGalleriesButtonUpdatesThePanelsInAPartialPostback()
        {
            var page = Open(1);
            // Builds by hand the partial postback the page's scripts would send: every hidden
            // field, the picks, the update panel and its trigger in the ScriptManager field,
            // __ASYNCPOST and the X-MicrosoftAjax header.
            var fields = page.QuerySelectorAll("input[type=hidden]").OfType<AngleSharp.Html.Dom.IHtmlInputElement>().ToDictionary(i => i.Name, i => i.Value);
            fields[Browser.Element(page, "tbSelectedCategories").GetAttribute("name")] = ",2,";
            fields["ScriptManager"] = "Settings$upGallerySelection|Settings$btnSelectGaleriesFromCategories";
            fields["Settings$btnSelectGaleriesFromCategories"] = "Select";
            fields["__ASYNCPOST"] = "true";
            using var http = new System.Net.Http.HttpClient();
            var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, page.Url) { Content = new System.Net.Http.FormUrlEncodedContent(fields) };
            request.Headers.Add("X-MicrosoftAjax", "Delta=true");
            var delta = http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            // The answer is a delta naming the upGallerySelection panel, holding category 2's
            // first gallery.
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
            // The save ignores the gallery 101 sent with it: the module gets one category row and
            // no gallery rows.
            Assert.Equal("0|1", site.Sql("SELECT (SELECT COUNT(*) FROM LVG_ModuleGalleries WHERE ModuleID = 31), (SELECT COUNT(*) FROM LVG_ModuleCategories WHERE ModuleID = 31)"));
        }

        [Fact]
        public void ASharingPortalListsItsCategories()
        {
            // A row (5, 0) in LVG_PortalSharing links portal 5 with portal 0; category 50 belongs
            // to portal 5 and has no galleries.
            site.Sql("INSERT INTO Portals VALUES (5, 'Partner', 'b3c9e1f2-5b7d-4e8a-9c0b-1d2e3f4a5b6c', '/Portals/5/', NULL, NULL); INSERT INTO LVG_PortalSharing VALUES (5, 0);");
            AddCategory(50, 0, 5);
            // Choosing portal 5 lists its one category and none of portal 0's.
            var page = browser.PostBack(Open(1), "ddlPortalSharing", new Dictionary<string, string> { ["ddlPortalSharing"] = "5" });
            Assert.Equal(new[] { "50" }, Listed(page, "dlListOfCategories"));
        }
    }
}
