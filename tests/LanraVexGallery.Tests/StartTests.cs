/*
 * Opens the settings screen as different users and checks what the server renders. Without a
 * licence, an ordinary user sees a message and no settings wrapper, while an administrator is
 * redirected to the edit control. Behind the check, a fresh module's drop-downs, sitemap link and
 * role grid come with defaults. Controls meant to appear only on demand are left out of the
 * markup.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Opening the settings screen: the licence check, and a new module's defaults behind it.
    /// </summary>
    public class StartTests : SettingsTestBase
    {
        public StartTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void WithoutLicenceAUserSeesTheMessageAndAnAdministratorIsSentToEdit()
        {
            var page = browser.Open(site.BaseUrl + "/Default.aspx?tabid=1&mid=1&ctl=Settings&user=user");
            Assert.Contains("don't have an active license", page.Body.TextContent);
            Assert.Null(Browser.Element(page, "edgAdminSettingsWrapper"));

            // Automatic redirects are turned off so the 302 status and its Location header can be
            // read, instead of the page it points to.
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var response = http.GetAsync(site.BaseUrl + "/Default.aspx?tabid=1&mid=1&ctl=Settings&user=admin").Result;
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.EndsWith("/Default.aspx?tabid=1&ctl=Edit&mid=1", response.Headers.Location.ToString());
        }

        [Fact]
        public void BehindTheCheckANewModuleOpensWithItsDefaults()
        {
            // INSERT OR IGNORE lets this seed run against a database that already holds these
            // rows. The partner portal, its sharing row and a module of a second desktop module
            // are what the sharing and news lists below must offer.
            site.Sql("INSERT OR IGNORE INTO Portals VALUES (5, 'Partner', 'b3c9e1f2-5b7d-4e8a-9c0b-1d2e3f4a5b6c', '/Portals/5/', NULL, NULL);" +
                     "INSERT OR IGNORE INTO LVG_PortalSharing VALUES (5, 0);" +
                     "INSERT OR IGNORE INTO DesktopModules VALUES (2, 'LanraVexNews', '9.2.0');" +
                     "INSERT OR IGNORE INTO Modules VALUES (7, 1, 0, 2, 'News');");
            var page = browser.Open(site.SettingsUrl());

            Assert.NotNull(Browser.Element(page, "edgAdminSettingsWrapper"));
            Assert.Equal(new[] { "/Grid" }, Options(page, "ddlThemeSelect"));
            Assert.Contains("CategoryList.ascx", Options(page, "ddlCategoryTemplateSelect"));
            Assert.Contains("GalleryList.ascx", Options(page, "ddlGalleryTemplateSelect"));
            Assert.Contains("ItemsList.ascx", Options(page, "ddlItemsTemplateSelect"));
            Assert.Contains("DetailsFull.ascx", Options(page, "ddlDetailsTemplateSelect"));
            Assert.Null(Browser.Element(page, "ddlGalleryModuleList"));
            // This list is checked on a page of the widget kind, opened separately from the
            // default page; it must hold "0" followed by one entry.
            Assert.Equal(new[] { "0", "1_1" }, Options(browser.Open(site.SettingsUrl(kind: "widget")), "ddllListOfGravityModules"));
            // "0" leads each list, followed by the seeded portal 5 here and by an entry ending in
            // the seeded module 7 for news details.
            Assert.Equal(new[] { "0", "5" }, Options(page, "ddlPortalSharing"));
            Assert.Equal(new[] { "0", "1_7" }, Options(page, "ddlNewsOpenDetails"));
            Assert.EndsWith("/DesktopModules/LanraVexGallery/GalleryGoogleSitemap.aspx?homeId=0&tabId=1&mId=1", ((IHtmlAnchorElement)Browser.Element(page, "hlArticleSitemap")).Href);

            // Skip(1) drops the header row, so rows[0] is the first role; the order must be All
            // Users, Administrators, Registered Users.
            var rows = Browser.Element(page, "gvRolePermisionSettings").QuerySelectorAll("tr").Skip(1).ToList();
            Assert.Equal(new[] { "All Users", "Administrators", "Registered Users" }, rows.Select(r => r.QuerySelector("td").TextContent.Trim()));
            // All Users carries role id -1, and View is ticked for All Users and Registered Users;
            // the Administrators checkbox is not asserted.
            Assert.Equal("-1", rows[0].QuerySelector("input[id$='hfRoleID_0']").GetAttribute("value"));
            Assert.True(((IHtmlInputElement)rows[0].QuerySelector("input[id*='cbView']")).IsChecked);
            Assert.True(((IHtmlInputElement)rows[2].QuerySelector("input[id*='cbView']")).IsChecked);
        }

        [Fact]
        public void ANewGridModuleShowsNothingThatTheCodeShowsOnlyOnDemand()
        {
            var page = browser.Open(site.SettingsUrl());
            // The assertion is Null, so each control must be missing from the markup, not merely
            // hidden by style.
            foreach (var hidden in new[] { "divWidgetTypeSelection", "lblSaveMessage", "lblSavePresetMessage", "tblCommunitySettings", "trUploadResizeWidth", "trUploadResizeHeight", "trGmapsInfo", "trCaptchaInfo" })
            {
                Assert.Null(Browser.Element(page, hidden));
            }
            // This label is rendered, unlike those above, but its text must be empty.
            Assert.Equal(string.Empty, Browser.Element(page, "lblAdduserMessage").TextContent);
        }
    }
}
