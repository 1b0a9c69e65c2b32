using System.Web;

namespace LanraVex.Modules.LanraVexGallery
{
    public static class UrlHelpers
    {
        /// <summary>
        /// Sends the browser to the URL and ends the request without rendering the page.
        /// </summary>
        public static void Redirect(HttpResponse response, string url)
        {
            response.Redirect(url, false);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// The absolute URL of a site path, on the scheme, host and port of the current request.
        /// </summary>
        public static string GetResourceAbsoluteUrl(HttpContext context, string path)
        {
            return context.Request.Url.GetLeftPart(System.UriPartial.Authority) + VirtualPathUtility.ToAbsolute(path);
        }
    }
}
