using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Io;
using Xunit;

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// Builds the site once, then serves a fresh copy with a fresh database for each test class on
    /// a free port of 127.0.0.1, with the test page that opens the settings behind the licence check.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        private static readonly object BuildLock = new object();
        private static string builtSite;
        private readonly Process server;

        public static string Root { get; } = FindRoot();

        public string SitePath { get; }
        public string BaseUrl { get; }
        public string DatabasePath => Path.Combine(SitePath, "App_Data", "Site.db");

        public SiteFixture()
        {
            lock (BuildLock)
            {
                if (builtSite == null)
                {
                    var output = Path.Combine(Root, "out", "test-site");
                    Run(Path.Combine(Root, "scripts", "build-site.sh"), output);
                    builtSite = output;
                }
            }
            var work = Path.Combine(Path.GetTempPath(), "lvg-tests", Guid.NewGuid().ToString("N"));
            SitePath = Path.Combine(work, "site");
            CopyDirectory(builtSite, SitePath);
            File.Copy(Path.Combine(Root, "tests", "Site", "TestHost.aspx"), Path.Combine(SitePath, "TestHost.aspx"));
            var port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port;
            server = Process.Start(new ProcessStartInfo(Path.Combine(Root, "scripts", "serve.sh"), SitePath + " " + port) { RedirectStandardOutput = true, RedirectStandardError = true });
            using var http = new HttpClient();
            for (var i = 0; i < 300; i++)
            {
                try
                {
                    if (http.GetAsync(BaseUrl + "/Default.aspx?tabid=1").Result.StatusCode == HttpStatusCode.OK)
                    {
                        return;
                    }
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(200);
            }
            throw new InvalidOperationException("The site did not start: " + File.ReadAllText(Path.Combine(work, "run-" + port, "mono.log")));
        }

        /// <summary>
        /// The settings screen of a module behind the licence check, for a display kind.
        /// </summary>
        public string SettingsUrl(int moduleId = 1, string kind = null, string extra = null) =>
            BaseUrl + "/TestHost.aspx?tabid=1&mid=" + moduleId + "&ctl=Settings&user=user" + (kind == null ? "" : "&kind=" + kind) + (extra ?? "");

        /// <summary>
        /// Runs SQL against the site's database with the sqlite3 tool and returns its output.
        /// </summary>
        public string Sql(string sql) => Run("sqlite3", DatabasePath + " \"" + sql.Replace("\"", "\\\"") + "\"");

        public static string Run(string file, string arguments)
        {
            using var process = Process.Start(new ProcessStartInfo(file, arguments) { RedirectStandardOutput = true, RedirectStandardError = true });
            var output = process.StandardOutput.ReadToEnd();
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                throw new InvalidOperationException(file + " failed: " + error);
            }
            return output.Trim();
        }

        public void Dispose()
        {
            try
            {
                server.Kill(true);
                server.WaitForExit();
            }
            catch (InvalidOperationException)
            {
            }
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "scripts", "serve.sh")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void CopyDirectory(string from, string to)
        {
            foreach (var dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(dir.Replace(from, to));
            }
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories).Where(f => !f.Contains("/App_Data/")))
            {
                File.Copy(file, file.Replace(from, to));
            }
        }
    }

    /// <summary>
    /// A browser without scripts: reads pages and posts the form back as the page's scripts would.
    /// </summary>
    public sealed class Browser
    {
        private readonly IBrowsingContext context = BrowsingContext.New(Configuration.Default.WithDefaultLoader());

        public IDocument Open(string url) => context.OpenAsync(url).Result;

        /// <summary>
        /// Sets the fields named by their ID ending, then posts the form back as the control whose ID
        /// ends with eventTarget would (a link button, or a list or box that posts back on change).
        /// </summary>
        public IDocument PostBack(IDocument page, string eventTarget, IDictionary<string, string> fields = null)
        {
            var form = (IHtmlFormElement)page.QuerySelector("form");
            foreach (var field in fields ?? new Dictionary<string, string>())
            {
                Set(page, field.Key, field.Value);
            }
            var target = eventTarget == null ? null : Element(page, eventTarget);
            var name = target == null ? "" : target.GetAttribute("name") ?? Regex.Match(target.GetAttribute("href") ?? "", "['\"]([^'\"]+\\$[^'\"]+)['\"]").Groups[1].Value;
            ((IHtmlInputElement)page.GetElementById("__EVENTTARGET")).Value = name;
            return form.SubmitAsync().Result;
        }

        /// <summary>
        /// Sets a text box, hidden field, list or check box ("true"/"false") by its ID ending.
        /// </summary>
        public static void Set(IDocument page, string idEnd, string value)
        {
            switch (Element(page, idEnd))
            {
                case IHtmlSelectElement select:
                    select.Value = value;
                    break;
                case IHtmlInputElement input when input.Type == "checkbox":
                    input.IsChecked = value == "true";
                    break;
                case IHtmlInputElement input when input.Type == "radio":
                    foreach (var other in page.QuerySelectorAll("input[type=radio]").OfType<IHtmlInputElement>().Where(r => r.Name == input.Name))
                    {
                        other.IsChecked = other == input;
                    }
                    break;
                case IHtmlInputElement input:
                    input.Value = value;
                    break;
                default:
                    throw new ArgumentException("No field " + idEnd);
            }
        }

        /// <summary>
        /// The element whose ID ends with "_" + idEnd (or is idEnd).
        /// </summary>
        public static IElement Element(IDocument page, string idEnd) =>
            page.QuerySelectorAll("[id]").FirstOrDefault(e => e.Id == idEnd || e.Id.EndsWith("_" + idEnd));
    }
}

namespace LanraVexGallery.Tests
{
    /// <summary>
    /// What the tests of the settings screen share: the site of the class, a browser, and the
    /// demo data they add.
    /// </summary>
    public abstract class SettingsTestBase : IClassFixture<SiteFixture>
    {
        protected readonly SiteFixture site;
        protected readonly Browser browser = new Browser();

        protected SettingsTestBase(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Adds the class's demo data once, to the fresh database of its site.
        /// </summary>
        protected void Seed(Action seed)
        {
            lock (site)
            {
                if (site.Sql("SELECT COUNT(*) FROM LVG_Categories") == "0")
                {
                    seed();
                }
            }
        }

        /// <summary>
        /// Places another gallery module on the demo tab.
        /// </summary>
        protected void AddModule(int moduleId) => site.Sql("INSERT INTO Modules VALUES (" + moduleId + ", 1, 0, 1, 'Gallery " + moduleId + "')");

        /// <summary>
        /// Adds a category of portal 0 with the given number of galleries, titled "Gallery c.n".
        /// </summary>
        protected void AddCategory(int categoryId, int galleries, int portalId = 0)
        {
            var sql = "INSERT INTO LVG_Categories (CategoryID, PortalID, Title, ThumbUrl) VALUES (" + categoryId + ", " + portalId + ", 'Category " + categoryId.ToString("D2") + "', '/c" + categoryId + ".jpg');";
            for (var n = 1; n <= galleries; n++)
            {
                sql += "INSERT INTO LVG_Galleries (GalleryID, CategoryID, Title, ThumbUrl) VALUES (" + (categoryId * 100 + n) + ", " + categoryId + ", 'Gallery " + categoryId + "." + n.ToString("D2") + "', '/g" + (categoryId * 100 + n) + ".jpg');";
            }
            site.Sql(sql);
        }

        protected IDocument Open(int moduleId, string kind = null, string extra = null) => browser.Open(site.SettingsUrl(moduleId, kind, extra));

        /// <summary>
        /// Sets the fields and presses Save.
        /// </summary>
        protected IDocument Save(IDocument page, IDictionary<string, string> fields = null) => browser.PostBack(page, "btnSaveGravityGallerySettings", fields);

        protected static string Value(IDocument page, string idEnd) => Browser.Element(page, idEnd) switch
        {
            IHtmlSelectElement select => select.Value,
            IHtmlInputElement input => input.Value,
            var other => other?.TextContent,
        };

        protected static bool Checked(IDocument page, string idEnd) => ((IHtmlInputElement)Browser.Element(page, idEnd)).IsChecked;

        protected static string[] Options(IDocument page, string idEnd) => ((IHtmlSelectElement)Browser.Element(page, idEnd)).Options.Select(o => o.Value).ToArray();

        protected static string Message(IDocument page) => Browser.Element(page, "lblSaveMessage")?.TextContent;
    }
}
