/*
 * Drives the template and style drop-downs of the settings page through postbacks and checks which
 * option rows appear. A helper opens one page, posts two different template choices from it and
 * reports whether a given row is present after each. The tests run it for each template section
 * and for the tag widget. They also cover the portfolio kind, where choices are saved and the page
 * reopened, and the widget kind after switching widget type.
 */
using System.Collections.Generic;
using AngleSharp.Dom;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Choosing themes, styles and templates: the option rows follow the tokens of the chosen
    /// templates, in each display kind.
    /// </summary>
    public class ThemeTests : SettingsTestBase
    {
        public ThemeTests(SiteFixture site) : base(site)
        {
            // Every test in this class works against category 1, seeded through Seed.
            Seed(() => AddCategory(1, 1));
        }

        /// <summary>
        /// A row counts as shown only when its element is present in the markup; an absent row is
        /// read as hidden.
        /// </summary>
        private static bool Shown(IDocument page, string idEnd) => Browser.Element(page, idEnd) != null;

        /// <summary>
        /// Chooses each template of a list in turn and returns whether the row was shown.
        /// </summary>
        private (bool With, bool Without) Choose(string list, string withToken, string withoutToken, string row, string kind = null)
        {
            var page = Open(1, kind);
            // Both postbacks start from the same opened page, so the second result does not depend
            // on the first choice. For example, (true, false) means the row appears with withToken
            // and is gone with withoutToken.
            var with = Shown(browser.PostBack(page, list, new Dictionary<string, string> { [list] = withToken }), row);
            var without = Shown(browser.PostBack(page, list, new Dictionary<string, string> { [list] = withoutToken }), row);
            return (with, without);
        }

        [Fact]
        public void TheRowsOfEachTemplateSectionFollowTheChosenTemplate()
        {
            Assert.Equal((true, false), Choose("ddlCategoryTemplateSelect", "CategoryList.ascx", "CategoryTiles.ascx", "divCategoryShowTitle"));
            Assert.Equal((true, false), Choose("ddlGalleryTemplateSelect", "GalleryList.ascx", "GalleryTiles.ascx", "divNumberofgalleryitemsperpage"));
            Assert.Equal((true, false), Choose("ddlItemsTemplateSelect", "ItemsList.ascx", "ItemsTiles.ascx", "divItemsListDisplayDescription"));
            Assert.Equal((true, false), Choose("ddlDetailsTemplateSelect", "DetailsFull.ascx", "DetailsPlain.ascx", "divDetailsNumberOfUsersWhoLikedMedia"));

            var page = Open(1);
            // The style list starts with an empty value, labelled as keeping the theme's own
            // style.
            Assert.Equal(new[] { "", "lvg-light", "lvg-dark" }, Options(page, "ddlStyleSelect"));
            Assert.Equal("Theme default (no style override)", ((AngleSharp.Html.Dom.IHtmlSelectElement)Browser.Element(page, "ddlStyleSelect")).Options[0].Text);
        }

        [Fact]
        public void APortfolioOverlayTemplateFillsTheOverlayListAndTheChoicesComeBack()
        {
            AddModule(20);
            var page = Open(20, "portfolio");
            Assert.Equal(new[] { "/Portfolio" }, Options(page, "ddlThemeSelect"));
            // With the plain portfolio template, the overlay drop-down must not be rendered.
            Assert.False(Shown(browser.PostBack(page, "ddlItemsTemplateSelect", new Dictionary<string, string> { ["ddlItemsTemplateSelect"] = "PortfolioPlain.ascx" }), "ddlPortfolioOverlaySelect"));
            // The page is replaced by the overlay postback so that the later save carries
            // PortfolioOverlay.ascx as the items template.
            page = browser.PostBack(page, "ddlItemsTemplateSelect", new Dictionary<string, string> { ["ddlItemsTemplateSelect"] = "PortfolioOverlay.ascx" });
            Assert.Equal(new[] { "fade", "slide" }, Options(page, "ddlPortfolioOverlaySelect"));
            Assert.True(Shown(page, "divShowGalleryFilter"));

            // Category and gallery selections are saved alongside the choices. After module 20 is
            // reopened, every choice must come back, including the theme left untouched.
            Save(page, new Dictionary<string, string> { ["ddlPortfolioOverlaySelect"] = "slide", ["ddlStyleSelect"] = "lvg-light", ["tbSelectedCategories"] = ",1,", ["tbSelectedGalleries"] = ",101," });
            page = Open(20, "portfolio");
            Assert.Equal("PortfolioOverlay.ascx", Value(page, "ddlItemsTemplateSelect"));
            Assert.Equal("slide", Value(page, "ddlPortfolioOverlaySelect"));
            Assert.Equal("lvg-light", Value(page, "ddlStyleSelect"));
            Assert.Equal("/Portfolio", Value(page, "ddlThemeSelect"));
        }

        [Fact]
        public void SwitchingTheWidgetTypeRebindsTheTemplateLists()
        {
            var page = Open(1, "widget");
            Assert.Contains("MetroTiles.ascx", Options(page, "ddlItemsTemplateSelect"));
            Assert.False(Shown(page, "divTagWidgetOptions"));
            // Posting the second widget-type radio option must rebind the items list to tag
            // templates and render the tag widget options row.
            page = browser.PostBack(page, "rblSelectWidgetType_1", new Dictionary<string, string> { ["rblSelectWidgetType_1"] = "true" });
            Assert.Contains("Cloud.ascx", Options(page, "ddlItemsTemplateSelect"));
            Assert.True(Shown(page, "divTagWidgetOptions"));
            // Choose opens a fresh page of the tagcloud kind, independent of the page switched
            // above, and checks that divCategoryShowTitle follows Cloud.ascx but not
            // CloudPlain.ascx.
            Assert.Equal((true, false), Choose("ddlItemsTemplateSelect", "Cloud.ascx", "CloudPlain.ascx", "divCategoryShowTitle", "tagcloud"));
        }
    }
}
