// Stand-in for the DotNetNuke platform: URLs, host settings, localization, the module base
// control and the label control that module screens use.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Xml;
using DotNetNuke.Data;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Entities.Users;

namespace DotNetNuke.Common
{
    public sealed class Globals
    {
        /// <summary>
        /// The URL of a tab, with the control key and the "name=value" parameters in the query
        /// string.
        /// </summary>
        public static string NavigateURL(int tabID, string controlKey, params string[] additionalParameters)
        {
            var parts = new List<string> { "tabid=" + tabID };
            if (!string.IsNullOrEmpty(controlKey))
            {
                parts.Add("ctl=" + controlKey);
            }
            parts.AddRange(additionalParameters.Select(p => p.Trim('&')).Where(p => p.Length > 0));
            return VirtualPathUtility.ToAbsolute("~/Default.aspx") + "?" + string.Join("&", parts);
        }
    }
}

namespace DotNetNuke.Entities.Host
{
    public class Host
    {
        /// <summary>
        /// The host setting UseFriendlyUrls ("Y" turns it on).
        /// </summary>
        public static bool UseFriendlyUrls
        {
            get
            {
                var row = HostData.Query("SELECT SettingValue FROM HostSettings WHERE SettingName = @p0", "UseFriendlyUrls").FirstOrDefault();
                return row != null && row["SettingValue"].ToString() == "Y";
            }
        }
    }
}

namespace DotNetNuke.Services.Url.FriendlyUrl
{
    public abstract class FriendlyUrlProvider
    {
        private static readonly FriendlyUrlProvider provider = new PathFriendlyUrlProvider();

        public static FriendlyUrlProvider Instance()
        {
            return provider;
        }

        public abstract string FriendlyUrl(TabInfo tab, string path);

        /// <summary>
        /// Turns "~/tabid/5/ctl/Edit/mid/3" into "/Default.aspx?tabid=5&amp;ctl=Edit&amp;mid=3".
        /// </summary>
        private class PathFriendlyUrlProvider : FriendlyUrlProvider
        {
            public override string FriendlyUrl(TabInfo tab, string path)
            {
                var segments = path.TrimStart('~', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var parts = new List<string>();
                for (int i = 0; i + 1 < segments.Length; i += 2)
                {
                    parts.Add(segments[i].ToLowerInvariant() + "=" + segments[i + 1]);
                }
                return VirtualPathUtility.ToAbsolute("~/Default.aspx") + "?" + string.Join("&", parts);
            }
        }
    }
}

namespace DotNetNuke.Services.Localization
{
    public class Localization
    {
        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> files = new ConcurrentDictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// The value of the key, as given, in the .resx file at the virtual path; null when either
        /// is missing.
        /// </summary>
        public static string GetString(string key, string resourceFileRoot)
        {
            if (string.IsNullOrEmpty(resourceFileRoot))
            {
                return null;
            }
            var strings = files.GetOrAdd(resourceFileRoot, Load);
            string value;
            return strings.TryGetValue(key, out value) ? value : null;
        }

        private static Dictionary<string, string> Load(string resourceFileRoot)
        {
            var strings = new Dictionary<string, string>();
            var file = HostingEnvironment.MapPath(resourceFileRoot);
            if (file != null && File.Exists(file))
            {
                var document = new XmlDocument { XmlResolver = null };
                document.Load(file);
                foreach (XmlNode node in document.SelectNodes("/root/data"))
                {
                    var value = node.SelectSingleNode("value");
                    strings[node.Attributes["name"].Value] = value == null ? string.Empty : value.InnerText;
                }
            }
            return strings;
        }
    }
}

namespace DotNetNuke.UI.Modules
{
    using DotNetNuke.Entities.Modules;

    public class ModuleInstanceContext
    {
        public ModuleInfo Configuration { get; set; }
    }
}

namespace DotNetNuke.Entities.Modules
{
    using DotNetNuke.UI.Modules;

    /// <summary>
    /// The base of module controls: the host sets ModuleConfiguration, and the portal settings and
    /// signed-in user come from the request.
    /// </summary>
    public class PortalModuleBase : UserControl
    {
        private string localResourceFile;

        public ModuleInfo ModuleConfiguration { get; set; }

        public ModuleInstanceContext ModuleContext
        {
            get { return new ModuleInstanceContext { Configuration = ModuleConfiguration }; }
        }

        public int ModuleId
        {
            get { return ModuleConfiguration == null ? -1 : ModuleConfiguration.ModuleID; }
        }

        public int TabId
        {
            get { return ModuleConfiguration == null ? -1 : ModuleConfiguration.TabID; }
        }

        public int PortalId
        {
            get { return ModuleConfiguration == null ? -1 : ModuleConfiguration.PortalID; }
        }

        public PortalSettings PortalSettings
        {
            get { return PortalSettings.Current; }
        }

        public UserInfo UserInfo
        {
            get { return UserController.GetCurrentUserInfo(); }
        }

        public int UserId
        {
            get { return UserInfo.UserID; }
        }

        /// <summary>
        /// The folder of the control, ending in "/".
        /// </summary>
        public string ControlPath
        {
            get { return TemplateSourceDirectory + "/"; }
        }

        /// <summary>
        /// By default the control's App_LocalResources/&lt;file name&gt;.resx.
        /// </summary>
        public string LocalResourceFile
        {
            get { return localResourceFile ?? ControlPath + "App_LocalResources/" + Path.GetFileName(AppRelativeVirtualPath) + ".resx"; }
            set { localResourceFile = value; }
        }

        protected string LocalizeString(string key)
        {
            return Services.Localization.Localization.GetString(key, LocalResourceFile);
        }
    }
}

namespace DotNetNuke.UI.UserControls
{
    /// <summary>
    /// A field caption: renders its text in a label element.
    /// </summary>
    public class LabelControl : UserControl
    {
        public string Text { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<label>" + HttpUtility.HtmlEncode(Text) + "</label>");
        }
    }
}
