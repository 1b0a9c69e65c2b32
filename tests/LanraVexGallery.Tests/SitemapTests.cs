/*
 * Checks the image sitemap that a module's settings page links to. The test seeds pictures and
 * saves a gallery selection on one of two modules. It then follows each module's sitemap link and
 * reads the returned XML.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;
using AngleSharp.Html.Dom;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// The image sitemap behind the settings screen's sitemap link.
    /// </summary>
    public class SitemapTests : SettingsTestBase
    {
        public SitemapTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>
        /// Reads the href of the sitemap anchor on the module's settings page, downloads that
        /// address over plain HTTP and parses the body as XML; .Result blocks until the download
        /// finishes.
        /// </summary>
        private XDocument Follow(int moduleId)
        {
            var link = ((IHtmlAnchorElement)Browser.Element(Open(moduleId), "hlArticleSitemap")).Href;
            using var http = new HttpClient();
            return XDocument.Parse(http.GetStringAsync(link).Result);
        }

        [Fact]
        public void TheSitemapListsTheImagesOfTheModulesGalleries()
        {
            AddCategory(1, 2);
            // Rows: an image and a video in gallery 101, and an image in gallery 102. The video
            // and the unselected gallery's image must both be left out.
            site.Sql("INSERT INTO LVG_Pictures (GalleryID, Title, FileName, MediaType) VALUES (101, 'Sunrise', '/Portals/0/LanraVexGalleryImages/1/sunrise.jpg', 'ImageFile'), (101, 'Clip', '/Portals/0/clip.mp4', 'LanraVexGallerySelectVideo'), (102, 'Elsewhere', '/Portals/0/other.jpg', 'ImageFile');");
            AddModule(80);
            AddModule(81);
            Save(Open(80), new Dictionary<string, string> { ["tbSelectedCategories"] = ",1,", ["tbSelectedGalleries"] = ",101," });

            XNamespace sitemap = "http://www.sitemaps.org/schemas/sitemap/0.9", image = "http://www.google.com/schemas/sitemap-image/1.1";
            // Single() requires exactly one url element: the page at tabid=1, carrying only the
            // sunrise image with its title.
            var url = Follow(80).Root.Elements(sitemap + "url").Single();
            Assert.Equal(site.BaseUrl + "/Default.aspx?tabid=1", url.Element(sitemap + "loc").Value);
            Assert.Equal(new[] { site.BaseUrl + "/Portals/0/LanraVexGalleryImages/1/sunrise.jpg|Sunrise" },
                url.Elements(image + "image").Select(i => i.Element(image + "loc").Value + "|" + i.Element(image + "title").Value));
            // Module 81 saved no selection, so its sitemap root must have no child elements at
            // all.
            Assert.Empty(Follow(81).Root.Elements());
        }
    }
}
