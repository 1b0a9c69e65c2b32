using System;
using System.Linq;
using System.Net;
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Services.Localization;

namespace LanraVex.Modules.LanraVexGallery.FrameworkHelpers
{
    public static class LocalizationHelpers
    {
        /// <summary>
        /// Replaces each column header with the resource "&lt;header&gt;.Header", where there is one.
        /// </summary>
        public static void LocalizeGridView(GridView grid, string resourceFile)
        {
            foreach (DataControlField column in grid.Columns)
            {
                column.HeaderText = Localization.GetString(column.HeaderText + ".Header", resourceFile) ?? column.HeaderText;
            }
        }

        /// <summary>
        /// Replaces each item's text with the resource "&lt;value&gt;.Text", where there is one.
        /// </summary>
        public static void LocalizeCheckListBox(CheckBoxList list, string resourceFile)
        {
            foreach (ListItem item in list.Items)
            {
                item.Text = Localization.GetString(item.Value + ".Text", resourceFile) ?? item.Text;
            }
        }
    }

    public static class NewsIntegration
    {
        /// <summary>
        /// Whether the news module is installed on the host, with the parts of its version.
        /// </summary>
        public static NewsInstallInfo IsNewsInstalled(int portalId)
        {
            var version = DataProvider.ExecuteScalar("SELECT Version FROM DesktopModules WHERE ModuleName = @p0", "LanraVexNews") as string;
            return new NewsInstallInfo
            {
                IsNewsInstalled = version != null,
                versionField = (version ?? "0").Split('.').Select(part => { int n; return int.TryParse(part, out n) ? n : 0; }).ToArray()
            };
        }
    }

    /// <summary>
    /// Registers the scripts of a page.
    /// </summary>
    public class ResourceManager
    {
        private readonly Page page;

        public ResourceManager(Page page)
        {
            this.page = page;
        }

        /// <summary>
        /// Adds a jQuery plug-in script once under its key; jQuery itself is on every page.
        /// </summary>
        public void RegisterJqueryScript(string key, string path)
        {
            page.ClientScript.RegisterClientScriptInclude(typeof(ResourceManager), key, path);
        }

        /// <summary>
        /// Adds a script once.
        /// </summary>
        public void RegisterScript(string path)
        {
            page.ClientScript.RegisterClientScriptInclude(typeof(ResourceManager), path, path);
        }
    }

    public static class WebpHelper
    {
        /// <summary>
        /// True when the WebP test image is on disk and the web server serves it as an image.
        /// </summary>
        public static bool CheckWebpImage(string url, string physicalPath)
        {
            if (!System.IO.File.Exists(physicalPath))
            {
                return false;
            }
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 5000;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK && response.ContentType.StartsWith("image/webp", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
