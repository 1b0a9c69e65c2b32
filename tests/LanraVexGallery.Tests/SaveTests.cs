/*
 * Checks saving on the settings screen: each kind of field is stored and shown again on reopening,
 * and each validation rule refuses the save with its own message and writes nothing. It also
 * checks where Save & Close and Cancel send the browser, and that a new thumbnail size deletes
 * stale thumbnail rows and files. Each test uses its own module; Picked supplies category 1 and
 * gallery 101, without which a save is refused.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Saving the settings, the rules that refuse a save, Save &amp; Close and Cancel, and the
    /// thumbnail clean-up.
    /// </summary>
    public class SaveTests : SettingsTestBase
    {
        public SaveTests(SiteFixture site) : base(site)
        {
            // Besides category 1 with galleries 101 and 102, adds an LVG_PortalSettings row for
            // portal 0 and a LanraVexNews module placed as module 7 on tab 1.
            Seed(() =>
            {
                AddCategory(1, 2);
                site.Sql("INSERT INTO LVG_PortalSettings VALUES (0, 'maps-key', NULL, NULL);" +
                         "INSERT INTO DesktopModules VALUES (2, 'LanraVexNews', '9.2.0'); INSERT INTO Modules VALUES (7, 1, 0, 2, 'News');");
            });
        }

        private static Dictionary<string, string> Picked() => new Dictionary<string, string> { ["tbSelectedCategories"] = ",1,", ["tbSelectedGalleries"] = ",101," };

        [Fact]
        public void EverySettingIsStoredAndShownAgain()
        {
            AddModule(10);
            // The journal box is the event target of a postback of its own, so it is ticked before
            // the other fields are set for the save.
            var page = browser.PostBack(Open(10), "cbEnableJournalPosting", new Dictionary<string, string> { ["cbEnableJournalPosting"] = "true" });
            var fields = Picked();
            fields["tbCategoryThumbnailWidth"] = "321";
            fields["cbRSSIncludeImageInDescription"] = "true";
            fields["cbCommentsMustBeApproved"] = "true";
            fields["ddlListItemsSorting"] = "2";
            // A radio list item is named by its own ID, here the second item (_1); Browser.Set
            // ticks it and unticks the others of its group.
            fields["rblSelectResiznigMethod_1"] = "true";
            fields["rblLigtBoxSelection_1"] = "true";
            fields["cbSocialMediaBoxShowDetails"] = "true";
            fields["cbSmbShowTitle"] = "true";
            fields["cbSmbShowTwitter"] = "true";
            fields["cbEnableGoogleMaps"] = "true";
            fields["tbGoogleMapsWidth"] = "640";
            fields["rblMapWidthType_0"] = "true";
            fields["rblGoogleMapType_2"] = "true";
            fields["ddlNewsOpenDetails"] = "1_7";
            fields["cbAutoPostingToJourmal"] = "true";
            Assert.Equal("Settings saved.", Message(Save(page, fields)));

            page = Open(10);
            Assert.Equal("321", Value(page, "tbCategoryThumbnailWidth"));
            Assert.True(Checked(page, "cbRSSIncludeImageInDescription") && Checked(page, "cbCommentsMustBeApproved"));
            Assert.Equal("2", Value(page, "ddlListItemsSorting"));
            Assert.True(Checked(page, "rblSelectResiznigMethod_1"));
            Assert.True(Checked(page, "rblLigtBoxSelection_1"));
            // Facebook was never ticked, so it must stay off.
            Assert.True(Checked(page, "cbSmbShowTitle") && Checked(page, "cbSmbShowTwitter") && !Checked(page, "cbSmbShowFacebook"));
            Assert.True(Checked(page, "cbEnableGoogleMaps"));
            Assert.Equal("640", Value(page, "tbGoogleMapsWidth"));
            Assert.True(Checked(page, "rblMapWidthType_0") && Checked(page, "rblGoogleMapType_2"));
            Assert.Equal("1_7", Value(page, "ddlNewsOpenDetails"));
            Assert.True(Checked(page, "cbEnableJournalPosting") && Checked(page, "cbAutoPostingToJourmal"));
            Assert.Equal(",1,", Value(page, "tbSelectedCategories"));
            Assert.Equal(",101,", Value(page, "tbSelectedGalleries"));

            // A reopened module saves again: community mode picks the shared category with all
            // its galleries, and the lite lightbox keeps its options.
            page = browser.PostBack(page, "cbEnableCommunityMode", new Dictionary<string, string> { ["cbEnableCommunityMode"] = "true" });
            // Ticks the lite lightbox, item 2, and two of its options; the form from Open(10)
            // still carries the first save's picks.
            Assert.Equal("Settings saved.", Message(Save(page, new Dictionary<string, string> { ["rblLigtBoxSelection_2"] = "true", ["cbSmbLiteShowTitle"] = "true", ["rblSmbLitewrapperResizeDuration_2"] = "true" })));
            page = Open(10);
            Assert.True(Checked(page, "rblLigtBoxSelection_2") && Checked(page, "cbSmbLiteShowTitle") && Checked(page, "rblSmbLitewrapperResizeDuration_2"));
            Assert.True(Checked(page, "cbEnableCommunityMode") && Checked(page, "cbCategoryDisplayAllGalleries"));
            Assert.Contains("community mode", Value(page, "lblCategoryDisplayOptions"));
            // The module ends with one category, titled Shared, which no seed added.
            Assert.Equal("Shared", site.Sql("SELECT c.Title FROM LVG_ModuleCategories m JOIN LVG_Categories c ON c.CategoryID = m.CategoryID WHERE m.ModuleID = 10"));

            // Community mode forces upload and gallery creation on, whatever was saved for them, and
            // saves them on.
            site.Sql("UPDATE LVG_GallerySettings SET Settings = replace(replace(Settings, '\"EnableUpload\":true', '\"EnableUpload\":false'), '\"EnableGalleryCreation\":true', '\"EnableGalleryCreation\":false') WHERE ModuleID = 10");
            page = Open(10);
            Assert.True(Checked(page, "cbEnableUpload") && Checked(page, "cbEnableGalleryCreation"));
            Save(page);
            // sqlite3 prints the AND of the two instr tests as 1 only when both flags are stored
            // true.
            Assert.Equal("1", site.Sql("SELECT instr(Settings, '\"EnableUpload\":true') > 0 AND instr(Settings, '\"EnableGalleryCreation\":true') > 0 FROM LVG_GallerySettings WHERE ModuleID = 10"));
        }

        [Fact]
        public void EachRuleRefusesTheSaveWithItsMessage()
        {
            AddModule(11);
            // Turns off three page boxes; the test expects 'Show at least one page.' from these
            // alone, so the categories page is off in a new module's form.
            var none = new Dictionary<string, string> { ["cbDisplayGalleriesPage"] = "false", ["cbDisplayListItemPage"] = "false", ["cbDisplayDetailsPage"] = "false" };
            var cases = new List<(Dictionary<string, string> Fields, string Message)>
            {
                (new Dictionary<string, string>(), "Select at least one category."),
                (new Dictionary<string, string> { ["tbSelectedCategories"] = ",1," }, "Select at least one gallery, or show all galleries."),
                (none, "Show at least one page."),
                (new Dictionary<string, string> { ["cbDisplayCategoriesPage"] = "true", ["cbDisplayGalleriesPage"] = "false" }, "The categories page needs the galleries page."),
                (new Dictionary<string, string>(none) { ["cbDisplayDetailsPage"] = "true" }, "The details page can't be shown on its own."),
                (new Dictionary<string, string> { ["cbDisplayListItemPage"] = "false" }, "The galleries page without the items list needs a lightbox to open the media."),
            };
            foreach (var (fields, message) in cases)
            {
                // The first two cases keep their fields as given: the first picks nothing and the
                // second only category 1. Every later case gets category 1 and gallery 101 added,
                // so only its own rule can refuse it.
                var all = fields.ContainsKey("tbSelectedCategories") || message == "Select at least one category." ? fields : new Dictionary<string, string>(fields) { ["tbSelectedCategories"] = ",1,", ["tbSelectedGalleries"] = ",101," };
                // Each case saves from a freshly opened form, so no case inherits another's
                // changes.
                Assert.Equal(message, Message(Save(Open(11), all)));
            }
            var media = Picked();
            // Unticks all three media types in one chained assignment.
            media["cblMediaSelect_0"] = media["cblMediaSelect_1"] = media["cblMediaSelect_2"] = "false";
            var refused = Save(Open(11), media);
            // This rule answers through the validator's text rather than lblSaveMessage.
            Assert.Contains("Select at least one media type", Browser.Element(refused, "cvMedeaSelectValidator").TextContent);
            // None of the refused saves, in the loop or here, wrote a settings row for module 11.
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM LVG_GallerySettings WHERE ModuleID = 11"));
        }

        [Fact]
        public void SaveAndCloseSavesAndReturnsToTheTabAndCancelOnlyReturns()
        {
            AddModule(12);
            // Cancel returns to the tab, keeping minkeyword=4 from the query string, and stores
            // nothing.
            var cancelled = browser.PostBack(Open(12, extra: "&minkeyword=4"), "btnCancelSaveGravitySettings", Picked());
            Assert.EndsWith("/Default.aspx?tabid=1&minkeyword=4", cancelled.Url);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM LVG_GallerySettings WHERE ModuleID = 12"));

            var closed = browser.PostBack(Open(12, extra: "&fullkeyword=3&minkeyword=x"), "btnSaveCloseGravityGallerySettings", Picked());
            // Save & Close stores the settings and returns with fullkeyword=3, but with
            // minkeyword=x left out, while Cancel above kept minkeyword=4.
            Assert.EndsWith("/Default.aspx?tabid=1&fullkeyword=3", closed.Url);
            Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM LVG_GallerySettings WHERE ModuleID = 12"));
        }

        [Fact]
        public void ANewThumbnailSizeRemovesTheStaleThumbnailsThatNoOtherModuleUses()
        {
            AddModule(13);
            AddModule(14);
            // Picture 1 has two thumbnail rows, both for module 13; picture 2 has one for 13 and
            // one for 14. The files stand for the 200 by 150 thumbnails: own has a .jpg and a
            // .webp, shared a .jpg.
            site.Sql("INSERT INTO LVG_Pictures (PictureID, GalleryID, Title, FileName) VALUES (1, 101, 'Own', '/Portals/0/LanraVexGalleryImages/1/own.jpg'), (2, 101, 'Shared', '/Portals/0/LanraVexGalleryImages/2/shared.jpg');" +
                     "INSERT INTO LVG_Thumbs VALUES (1, 13, 200, 150, 0, 0), (1, 13, 200, 150, 0, 1), (2, 13, 200, 150, 0, 0), (2, 14, 200, 150, 0, 0);");
            var folder = Path.Combine(site.SitePath, "Portals", "0", "LanraVexGalleryImages");
            var files = new[] { "1/GalleryThumbs/own_200_150.jpg", "1/GalleryThumbs/own_200_150.webp", "2/GalleryThumbs/shared_200_150.jpg" };
            foreach (var file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
                File.WriteAllText(Path.Combine(folder, file), "thumb");
            }
            // Saving without changing the size keeps all four rows.
            Assert.Equal("Settings saved.", Message(Save(Open(13), Picked())));
            Assert.Equal("4", site.Sql("SELECT COUNT(*) FROM LVG_Thumbs"));

            // Width 250 makes module 13's 200 by 150 thumbnails stale: picture 1's rows and files
            // go, while picture 2's rows and file stay, since module 14 still uses that picture.
            Assert.Equal("Settings saved.", Message(Save(Open(13), new Dictionary<string, string> { ["tbItemsListThumbnailwidth"] = "250" })));
            Assert.Equal("2|13\n2|14", site.Sql("SELECT PictureID, ModuleID FROM LVG_Thumbs ORDER BY ModuleID"));
            Assert.False(File.Exists(Path.Combine(folder, files[0])) || File.Exists(Path.Combine(folder, files[1])));
            Assert.True(File.Exists(Path.Combine(folder, files[2])));
        }
    }
}
