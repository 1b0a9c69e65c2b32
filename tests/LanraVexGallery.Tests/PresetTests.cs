/*
 * Checks presets on the settings screen: the shipped presets in dlGravityPresets, presets saved as
 * XML under DesktopModules/LanraVexGallery/Presets/<portal ID> and loaded back by their path, and
 * copying another module's settings. Modules are saved with a chosen category thumbnail width, so
 * a later load shows which values came across.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AngleSharp.Dom;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Shipped presets, saved presets, and copying another module's settings.
    /// </summary>
    public class PresetTests : SettingsTestBase
    {
        public PresetTests(SiteFixture site) : base(site)
        {
            // Category 1 with galleries 101 and 102, added once for the class.
            Seed(() => AddCategory(1, 2));
        }

        /// <summary>
        /// Places the module and saves it with category 1, gallery 101 and the given width; the
        /// message check stops the test here if the save is refused.
        /// </summary>
        private IDocument SaveModule(int moduleId, string categoryWidth)
        {
            AddModule(moduleId);
            var fields = new Dictionary<string, string> { ["tbSelectedCategories"] = ",1,", ["tbSelectedGalleries"] = ",101,", ["tbCategoryThumbnailWidth"] = categoryWidth };
            var page = Save(Open(moduleId), fields);
            Assert.Equal("Settings saved.", Message(page));
            return page;
        }

        /// <summary>
        /// Opens the module's settings anew and presses Save preset with the name; callers read the
        /// answer from lblSavePresetMessage.
        /// </summary>
        private IDocument SavePreset(int moduleId, string name) => browser.PostBack(Open(moduleId), "btnSavePreset", new Dictionary<string, string> { ["tbSavePreset"] = name });

        [Fact]
        public void ShippedAndSavedPresetsFillTheForm()
        {
            AddModule(40);
            var page = Open(40);
            var preset = Browser.Element(page, "dlGravityPresets");
            Assert.Contains("Gravity_Classic", preset.TextContent);
            Assert.EndsWith("/grid_template/grid_template/Grid/Gravity_Classic.png", preset.QuerySelector("img").GetAttribute("src"));
            // Clicking the shipped preset's link fills the form without saving: width 240, style
            // lvg-dark and the ItemsList.ascx template.
            page = browser.PostBack(page, preset.QuerySelector("a").Id);
            Assert.Equal("240", Value(page, "tbItemsListThumbnailwidth"));
            Assert.Equal("lvg-dark", Value(page, "ddlStyleSelect"));
            Assert.Equal("ItemsList.ascx", Value(page, "ddlItemsTemplateSelect"));

            SaveModule(41, "333");
            // Writes a role row for module 41 before its preset is saved; after module 42 loads
            // that preset, the test expects cbAdd_1 ticked.
            site.Sql("INSERT OR REPLACE INTO LVG_RolePermissions (ModuleID, RoleID, CanView, CanAdd) VALUES (41, 0, 1, 1)");
            Assert.Equal("Presetsaved", Value(SavePreset(41, "Mine"), "lblSavePresetMessage"));
            // The preset lands in portal 0's folder, named after the preset plus .xml.
            var file = Path.Combine(site.SitePath, "DesktopModules", "LanraVexGallery", "Presets", "0", "Mine.xml");
            Assert.True(File.Exists(file));

            AddModule(42);
            page = Open(42);
            Assert.Contains("Mine", ((AngleSharp.Html.Dom.IHtmlSelectElement)Browser.Element(page, "ddlUserCreatedPresets")).Options.Select(o => o.Text));
            // The list's values are full file paths, so the test posts the path itself as the
            // choice.
            page = browser.PostBack(page, "ddlUserCreatedPresets", new Dictionary<string, string> { ["ddlUserCreatedPresets"] = file });
            Assert.Equal("333", Value(page, "tbCategoryThumbnailWidth"));
            Assert.Equal(",1,", Value(page, "tbSelectedCategories"));
            Assert.Equal(",101,", Value(page, "tbSelectedGalleries"));
            Assert.True(Checked(page, "cbAdd_1"));

            // Portal 6, with tab 2 and module 43, gets a copy of the preset; category 1 belongs to
            // portal 0, so loading the copy there is expected to bring the width but leave the
            // category box empty.
            site.Sql("INSERT INTO Portals VALUES (6, 'Other', 'c3c9e1f2-5b7d-4e8a-9c0b-1d2e3f4a5b6c', '/Portals/6/', 0, 1); INSERT INTO Tabs VALUES (2, 6, 'Other home'); INSERT INTO Modules VALUES (43, 2, 6, 1, 'Gallery 43');");
            var otherFolder = Path.Combine(site.SitePath, "DesktopModules", "LanraVexGallery", "Presets", "6");
            Directory.CreateDirectory(otherFolder);
            File.Copy(file, Path.Combine(otherFolder, "Mine.xml"));
            // Built by hand because SettingsUrl always uses tabid=1; no user is named here.
            page = browser.Open(site.BaseUrl + "/TestHost.aspx?tabid=2&mid=43&ctl=Settings");
            page = browser.PostBack(page, "ddlUserCreatedPresets", new Dictionary<string, string> { ["ddlUserCreatedPresets"] = Path.Combine(otherFolder, "Mine.xml") });
            Assert.Equal("333", Value(page, "tbCategoryThumbnailWidth"));
            Assert.Equal("", Value(page, "tbSelectedCategories"));
        }

        [Fact]
        public void APresetNameMustBeNewAndAllowedInAFileName()
        {
            SaveModule(50, "200");
            Assert.Equal("Presetsaved", Value(SavePreset(50, "Twice"), "lblSavePresetMessage"));
            // The same name a second time is refused, as is a name with a slash.
            Assert.Equal("Presetalredyexists", Value(SavePreset(50, "Twice"), "lblSavePresetMessage"));
            Assert.Equal("Illegalfilename", Value(SavePreset(50, "a/b"), "lblSavePresetMessage"));
        }

        [Fact]
        public void AnotherModulesSettingsFillTheFormAndAModuleWithoutSettingsChangesNothing()
        {
            SaveModule(60, "444");
            AddModule(61);
            AddModule(62);
            var page = Open(61);
            Assert.Contains("60", Options(page, "ddlSettingsFromOtherModulesOnThePortal"));
            // Module 62 was placed but never saved, so choosing it leaves the width at the 200 the
            // form showed; the result isn't kept, and the next postback goes out from the same
            // opened page.
            Assert.Equal("200", Value(browser.PostBack(page, "ddlSettingsFromOtherModulesOnThePortal", new Dictionary<string, string> { ["ddlSettingsFromOtherModulesOnThePortal"] = "62" }), "tbCategoryThumbnailWidth"));
            page = browser.PostBack(page, "ddlSettingsFromOtherModulesOnThePortal", new Dictionary<string, string> { ["ddlSettingsFromOtherModulesOnThePortal"] = "60" });
            Assert.Equal("444", Value(page, "tbCategoryThumbnailWidth"));
            Assert.Equal(",1,", Value(page, "tbSelectedCategories"));
        }
    }
}
