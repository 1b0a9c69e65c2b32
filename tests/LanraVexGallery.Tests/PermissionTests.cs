/*
 * Checks the role and user permission grids of the settings screen. Each test places its own
 * module on the demo tab, opens its settings, changes boxes or names through postbacks and saves.
 * It then checks both the reopened form and the rows sqlite3 prints, one row per line with columns
 * joined by |.
 */
using System.Collections.Generic;
using System.Linq;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Role permissions with their defaults and locks; user permissions added by name and removed.
    /// </summary>
    public class PermissionTests : SettingsTestBase
    {
        public PermissionTests(SiteFixture site) : base(site)
        {
            // Category 1 with one gallery, 101 (1 * 100 + 1); Seed skips it once the database
            // holds any category, so all tests of the class share it.
            Seed(() => AddCategory(1, 1));
        }

        /// <summary>
        /// Finds the input of one grid row by the end of its ID, e.g. box cbView and row 2 match an
        /// ID ending in cbView_2.
        /// </summary>
        private static IHtmlInputElement Box(IDocument page, string grid, int row, string box) =>
            (IHtmlInputElement)Browser.Element(page, grid).QuerySelector("input[id$='" + box + "_" + row + "']");

        /// <summary>
        /// The user names in grid order, read from each row's hidden hfEmptyUsername field; with no
        /// grid on the page the result is an empty array, which Assert.Empty needs.
        /// </summary>
        private static string[] Users(IDocument page) =>
            Browser.Element(page, "gvUserPermisionSettings")?.QuerySelectorAll("input[id*='hfEmptyUsername']").Select(i => i.GetAttribute("value")).ToArray() ?? new string[0];

        /// <summary>
        /// Copies the fields and adds category 1 and gallery 101, so a save isn't refused for
        /// lacking them; the caller's dictionary stays as it was.
        /// </summary>
        private static Dictionary<string, string> Picked(Dictionary<string, string> fields) =>
            new Dictionary<string, string>(fields) { ["tbSelectedCategories"] = ",1,", ["tbSelectedGalleries"] = ",101," };

        [Fact]
        public void RolesStartWithTheirDefaultsAndLocksAndKeepWhatIsSaved()
        {
            AddModule(70);
            var page = Open(70);
            const string grid = "gvRolePermisionSettings";
            // By the saved rows checked below, row 0 is RoleID -1, row 1 is 0 and row 2 is 1: -1
            // starts with View only and Add locked off, 0 has all three boxes locked on, 1 starts
            // with View only.
            Assert.True(Box(page, grid, 0, "cbView").IsChecked && Box(page, grid, 2, "cbView").IsChecked && !Box(page, grid, 2, "cbAdd").IsChecked);
            Assert.True(!Box(page, grid, 0, "cbAdd").IsChecked && Box(page, grid, 0, "cbAdd").IsDisabled);
            Assert.True(new[] { "cbView", "cbAdd", "cbUploadRate" }.All(b => Box(page, grid, 1, b).IsChecked && Box(page, grid, 1, b).IsDisabled));

            // Swaps row 2 to Add without View; the rows then read -1|1|0, 0|1|1 and 1|0|1, so the
            // locked rows keep their values.
            Save(page, Picked(new Dictionary<string, string> { [Box(page, grid, 2, "cbAdd").Id] = "true", [Box(page, grid, 2, "cbView").Id] = "false" }));
            page = Open(70);
            Assert.True(Box(page, grid, 2, "cbAdd").IsChecked && !Box(page, grid, 2, "cbView").IsChecked);
            Assert.Equal("-1|1|0\n0|1|1\n1|0|1", site.Sql("SELECT RoleID, CanView, CanAdd FROM LVG_RolePermissions WHERE ModuleID = 70 ORDER BY RoleID"));
        }

        [Fact]
        public void UsersAreAddedByNameRemovedAndSaved()
        {
            AddModule(71);
            const string grid = "gvUserPermisionSettings";
            var page = browser.PostBack(Open(71), "lbUsernameAddPermissions", new Dictionary<string, string> { ["tbUserNameToAdd"] = "nobody" });
            Assert.Equal("No user has that user name.", Value(page, "lblAdduserMessage"));
            Assert.Empty(Users(page));

            page = browser.PostBack(page, "lbUsernameAddPermissions", new Dictionary<string, string> { ["tbUserNameToAdd"] = "admin" });
            // Ticks VideoRate on admin's row in the same postback that adds user, showing that an
            // add keeps boxes already ticked.
            page = browser.PostBack(page, "lbUsernameAddPermissions", new Dictionary<string, string> { ["tbUserNameToAdd"] = "user", [Box(page, grid, 0, "cbVideoRate").Id] = "true" });
            Assert.Equal(new[] { "admin", "user" }, Users(page));
            Assert.True(Box(page, grid, 0, "cbVideoRate").IsChecked);
            Assert.Equal("", Value(page, "tbUserNameToAdd"));
            page = browser.PostBack(page, "lbUsernameAddPermissions", new Dictionary<string, string> { ["tbUserNameToAdd"] = "admin" });
            Assert.Equal("That user is in the list already.", Value(page, "lblAdduserMessage"));

            page = Save(page, Picked(new Dictionary<string, string> { [Box(page, grid, 1, "cbView").Id] = "true" }));
            // admin is saved as UserID 2 with VideoRate only, user as 3 with View only.
            Assert.Equal("2|1|0\n3|0|1", site.Sql("SELECT UserID, CanVideoRate, CanView FROM LVG_UserPermissions WHERE ModuleID = 71 ORDER BY UserID"));
            // The first remove link is admin's; user moves up to row 0 with its View box still
            // ticked, and the next save deletes admin's row.
            page = browser.PostBack(page, Browser.Element(page, grid).QuerySelector("a[id*='lbRemoveUser']").Id);
            Assert.Equal(new[] { "user" }, Users(page));
            Assert.True(Box(page, grid, 0, "cbView").IsChecked);
            Save(page, Picked(new Dictionary<string, string>()));
            Assert.Equal("3", site.Sql("SELECT UserID FROM LVG_UserPermissions WHERE ModuleID = 71"));
            Assert.Equal(new[] { "user" }, Users(Open(71)));
        }
    }
}
