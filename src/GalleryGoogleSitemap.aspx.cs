using System;
using System.Data;
using System.Xml.Linq;
using DotNetNuke.Common;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// The image sitemap of a module: the tab's URL, with the URL and title of every image in the
    /// galleries the module shows. Query string: homeId (portal), tabId, mId (module).
    /// </summary>
    public class GalleryGoogleSitemap : System.Web.UI.Page
    {
        private static readonly XNamespace Sitemap = "http://www.sitemaps.org/schemas/sitemap/0.9";
        private static readonly XNamespace Image = "http://www.google.com/schemas/sitemap-image/1.1";

        /// <summary>
        /// Writes the sitemap; an empty urlset when the module shows no images.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            int portalId = Convert.ToInt32(Request.QueryString["homeId"]);
            int tabId = Convert.ToInt32(Request.QueryString["tabId"]);
            int moduleId = Convert.ToInt32(Request.QueryString["mId"]);
            string site = Request.Url.Scheme + "://" + Request.Url.Authority;

            var controller = new GravityGalleryController();
            var settings = controller.LoadSettings(moduleId);
            var urlset = new XElement(Sitemap + "urlset", new XAttribute(XNamespace.Xmlns + "image", Image));
            var images = controller.LoadModuleImages(portalId, moduleId, settings.CategoryDisplayAllGalleries).Tables[0].Rows;
            if (images.Count > 0)
            {
                var url = new XElement(Sitemap + "url", new XElement(Sitemap + "loc", site + Globals.NavigateURL(tabId, string.Empty)));
                foreach (DataRow image in images)
                {
                    url.Add(new XElement(Image + "image", new XElement(Image + "loc", site + image["FileName"]), new XElement(Image + "title", image["Title"])));
                }
                urlset.Add(url);
            }

            Response.ContentType = "text/xml";
            Response.Write(new XDeclaration("1.0", "utf-8", null) + Environment.NewLine + urlset);
            Response.End();
        }
    }
}
