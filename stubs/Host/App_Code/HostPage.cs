// Stand-in for the DotNetNuke host: the page that places a module control on a tab, as DNN
// does, with the portal settings, the module and the signed-in user read from the host tables.
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Users;
using LanraVex.Modules.LanraVexGallery;

/// <summary>
/// Query string: tabid, mid, ctl ("Settings" loads the module's settings control), user (the
/// user name that stands in for signing in) and kind (grid, portfolio, widget or tagcloud).
/// </summary>
public class HostPage : Page
{
    protected PlaceHolder phModule;
    protected Literal ltTab;
    protected SettingsCotrols_GravityGallery settingsControl;

    /// <summary>
    /// Loads the portal, module and user, then the control the query string names.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        var tabId = Convert.ToInt32(Request.QueryString["tabid"] ?? "1");
        var moduleId = Convert.ToInt32(Request.QueryString["mid"] ?? "1");
        var module = new ModuleController().GetModule(moduleId, tabId, false);
        var portalSettings = new PortalSettings(tabId, module == null ? 0 : module.PortalID);
        Context.Items["PortalSettings"] = portalSettings;
        var user = UserController.GetUserByName(portalSettings.PortalId, Request.QueryString["user"] ?? string.Empty);
        if (user != null)
        {
            Context.Items["UserInfo"] = user;
        }
        ltTab.Text = Server.HtmlEncode(portalSettings.ActiveTab.TabName + (Request.QueryString["ctl"] == null ? string.Empty : " - " + Request.QueryString["ctl"] + " - module " + moduleId));
        if (module != null)
        {
            // As DNN does, the page links the stylesheet of the module it holds.
            var moduleCss = new HtmlLink { Href = ResolveUrl("~/DesktopModules/LanraVexGallery/module.css") };
            moduleCss.Attributes["rel"] = "stylesheet";
            Header.Controls.Add(moduleCss);
        }
        if (Request.QueryString["ctl"] == "Settings" && module != null)
        {
            settingsControl = (SettingsCotrols_GravityGallery)LoadControl("~/DesktopModules/LanraVexGallery/SettingsCotrols_GravityGallery2.ascx");
            settingsControl.ID = "Settings";
            settingsControl.ModuleConfiguration = module;
            var kind = Request.QueryString["kind"];
            settingsControl.isGravityPortfolio = kind == "portfolio";
            settingsControl.isGravityWidget = kind == "widget";
            settingsControl.isGravityTagCloud = kind == "tagcloud";
            phModule.Controls.Add(settingsControl);
        }
    }
}
