/*
 * Builds and fills the settings screen for a gallery module shown as a Gravity portfolio, a grid,
 * a widget or a tag cloud. On the first request, or when a flag or a hidden field asks for a
 * reload, Page_Load runs one long setup pass. It checks the settings data, fills the module, news,
 * portal sharing and template lists, and then either binds the module's saved settings or builds
 * defaults with role permissions. Every request then syncs the visibility of the page sections,
 * the selected category and gallery summaries and a client script that redraws the gallery tree.
 * OnPreRender registers the client scripts, and Render swaps "[RESX:key]" markers in the finished
 * HTML for localized text.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Security;
using Globals = DotNetNuke.Common.Globals;
using LanraVex.Modules.LanraVexGallery.FrameworkHelpers;
using System.IO;
using Localization = DotNetNuke.Services.Localization.Localization;
using System.Text;
using System.Web.Security;
using Newtonsoft.Json;
using System.Data.SqlClient;

#endregion

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : DotNetNuke.Entities.Modules.PortalModuleBase
    {


        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the resource path ends in "SettingsCotrols_GravityGallery2.ascx.resx", that
            // name is cut off and "SettingsCotrols_GravityGallery.ascx.resx" is added in its
            // place. The control then reads the same resource file under either file name, and the
            // labels below use that file.
            this.LocalResourceFile = this.LocalResourceFile.Replace("SettingsCotrols_GravityGallery2.ascx.resx", string.Empty) + "SettingsCotrols_GravityGallery.ascx.resx";
            LocalizeVariables();
            // Both summary labels are emptied on every request, postbacks included, so no text is
            // left over from the previous render.
            ListOfselectedcategories.Text = "";
            ListOfselectedGallery.Text = "";
            // The full setup runs on the first request, when the loadcontrol flag is set, or when
            // the client has put "reload" in the hidden field. Other postbacks skip it and keep
            // the control state ASP.NET restores.
            if (!IsPostBack || loadcontrol || hfLoadGravity.Value == "reload")
            {
                // The hidden field and the flag are reset here, so the next ordinary postback does
                // not rebuild everything unless "reload" is sent again.
                hfLoadGravity.Value = "load";
                loadcontrol = false;



                #region LICENSE CHECK
                // When this check returns true, the settings wrapper is hidden. Superusers and
                // administrators are sent to the module's Edit control, and everyone else sees the
                // message instead.
                if (DataAcess.CheckForSettingsData(8))
                {
                    edgAdminSettingsWrapper.Visible = false;
                    if (UserInfo.IsSuperUser || PortalSecurity.IsInRole(PortalSettings.AdministratorRoleName))
                    {
                        // With friendly URLs the Edit address is built as a
                        // "~/tabid/{TabId}/ctl/Edit/mid/{ModuleId}" path through the friendly URL
                        // provider. Otherwise NavigateURL adds ctl=Edit and mid as query
                        // parameters.
                        if (DotNetNuke.Entities.Host.Host.UseFriendlyUrls)
                        {
                            UrlHelpers.Redirect(Response, DotNetNuke.Services.Url.FriendlyUrl.FriendlyUrlProvider.Instance().FriendlyUrl(new TabController().GetTab(this.TabId, this.PortalId, true), string.Concat("~/tabid/", this.TabId, "/", "ctl/", "Edit", "/mid/", this.ModuleId.ToString())));
                        }
                        else
                        {
                            UrlHelpers.Redirect(Response, Globals.NavigateURL(this.TabId, string.Empty, new string[] { "ctl=Edit", "mid=" + this.ModuleId.ToString() }));
                        }
                    }
                    else
                    {
                        ltMessage.Visible = true;
                        ltMessage.Text = "You don't have an active license on this website for LanraVex Gallery, or the license has expired. Please contact LanraVex.";
                    }

                }

                #endregion

                #region SET WEBP IMAGES BUTTONS CHECKED STATE
                // The "…2.ascx" file name is taken out of ControlPath, so the image and template
                // paths below are resolved from the same folder under either control name.
                var controlPath = ControlPath.Replace("SettingsCotrols_GravityGallery2.ascx", string.Empty);
                // The WebP sample image is checked by both its absolute URL and its physical path.
                // When the check fails, the WebP option is disabled and unchecked and its quality
                // box is disabled, so the option cannot be saved as on.
                var isWebpAvailable = WebpHelper.CheckWebpImage(UrlHelpers.GetResourceAbsoluteUrl(Context, controlPath + "images/imagege/webp.webp"),
                    Server.MapPath(controlPath + "images/imagege/webp.webp"));
                if (isWebpAvailable)
                {
                    cbEnableWebpImages.Enabled = true;
                    tbWebpImageQuality.Enabled = true;
                }
                else
                {
                    cbEnableWebpImages.Enabled = false;
                    cbEnableWebpImages.Checked = false;
                    tbWebpImageQuality.Enabled = false;
                }
                #endregion

                #region EXTRA COMMUNITY FIELDS
                // The community settings table is shown and enabled only when the query string has
                // a "mid" or a "pageid" value. Otherwise the controls keep their markup state.
                if (Request.QueryString["mid"] != null || Request.QueryString["pageid"] != null)
                {
                    pnlCommunityModeWrapper.Enabled = true;
                    tblEnableCommunitySettings.Visible = true;
                    tblEnableCommunityMessage.Visible = false;

                }
                #endregion



                #region GET AVAILABLE MODULES
                // Each row becomes an item labelled "TabName | ModuleTitle". The two gallery lists
                // use ModuleId as the value. The widget list uses "TabId_ModuleId", for example
                // "55_412" for module 412 on tab 55.
                var dsMods = DataAcess.GetCommunityModulesInPortal(PortalId);
                ddlGalleryModuleList.Items.Clear();
                ddlGroupGalleryModuleList.Items.Clear();
                // The widget list keeps only its default "0" entry before it is filled again.
                while (ddllListOfGravityModules.Items.Count > 1)
                {
                    ddllListOfGravityModules.Items.RemoveAt(1);
                }
                // This flag records whether the current module was among the rows. If it was not,
                // the module is added to both gallery lists after the loop, so it can still be
                // chosen.
                var addActTabToItem = false;
                foreach (DataRow row in dsMods.Tables[0].Rows)
                {

                    ddlGalleryModuleList.Items.Add(new ListItem(row["TabName"].ToString() + " | " + row["ModuleTitle"].ToString(), row["ModuleId"].ToString()));
                    ddlGroupGalleryModuleList.Items.Add(new ListItem(row["TabName"].ToString() + " | " + row["ModuleTitle"].ToString(), row["ModuleId"].ToString()));
                    //in case of widgets adding in array the list of gallery modules instances
                    if (isGravityWidget || isGravityTagCloud)
                    {
                        ddllListOfGravityModules.Items.Add(new ListItem(row["TabName"].ToString() + " | " + row["ModuleTitle"].ToString(), row["TabId"].ToString() + "_" + row["ModuleId"].ToString()));
                    }
                    if (Convert.ToInt32(row["ModuleId"]) == ModuleId)
                    {
                        addActTabToItem = true;
                    }
                }
                if (!addActTabToItem)
                {
                    ddlGalleryModuleList.Items.Add(new ListItem(PortalSettings.ActiveTab.TabName + " | " + this.ModuleContext.Configuration.DesktopModule.ModuleName, this.ModuleId.ToString()));
                    ddlGroupGalleryModuleList.Items.Add(new ListItem(PortalSettings.ActiveTab.TabName + " | " + this.ModuleContext.Configuration.DesktopModule.ModuleName, this.ModuleId.ToString()));
                }


                #endregion

                #region EXTRA SETTINGS
                // The handler is called directly with null arguments so the journal posting
                // options match the checkbox state on first load.
                cbEnableJournalPosting_CheckedChanged(null, null);
                #endregion
                var portalSharedGalleries = DataAcess.GetPortalSharingByPortal(PortalId);
                if (portalSharedGalleries.Tables[0].Rows.Count > 0)
                {
                    // The query returns no portal name, so a PortalName column is added and filled
                    // for each row by looking up its PortalId. The list then binds to it.
                    portalSharedGalleries.Tables[0].Columns.Add("PortalName");
                    portalSharedGalleries.Tables[0].AcceptChanges();
                    for (int i = 0; i < portalSharedGalleries.Tables[0].Rows.Count; i++)
                    {
                        var portalInfo = new PortalController().GetPortal(Convert.ToInt32(portalSharedGalleries.Tables[0].Rows[i]["PortalId"]));
                        portalSharedGalleries.Tables[0].Rows[i]["PortalName"] = portalInfo.PortalName;
                    }
                    pnlPortalSharing.Visible = true;
                    ddlPortalSharing.DataSource = portalSharedGalleries;
                    ddlPortalSharing.DataBind();
                }
                else
                {
                    // With no shared galleries for this portal, the sharing panel stays hidden.
                    pnlPortalSharing.Visible = false;
                }


                #region GET TEMPLATE DIRECTORIES
                // The built-in template folders come first, each with the value "/" plus the
                // folder name. Portal-specific folders under "Portal_{PortalId}" follow with the
                // value "{PortalId}/name". For example, theme "Dark" in portal 3 gives "/Dark" for
                // the built-in copy and "3/Dark" for the custom one.
                ddlThemeSelect.Items.Clear();
                // Gravity items/grid template directory
                var dirPath = new System.IO.DirectoryInfo(Server.MapPath(controlPath + (isGravityPortfolio ? "Gravity_template/Gravity_template/" : "grid_template/grid_template/")));
                if (isGravityWidget)
                {
                    // widget template directory
                    dirPath = new System.IO.DirectoryInfo(Server.MapPath(controlPath + "Metro_Widget/Metro_Widget/"));
                }
                else if (isGravityTagCloud)
                {
                    // tag cloud template directory
                    dirPath = new System.IO.DirectoryInfo(Server.MapPath(controlPath + "TagCloud_Widget/TagCloud_Widget/"));
                }

                // A missing template folder is skipped without error and adds no items.
                if (dirPath.Exists)
                {
                    var themeDirs = dirPath.GetDirectories();
                    foreach (var themeDir in themeDirs)
                    {
                        ddlThemeSelect.Items.Add(new ListItem(themeDir.Name, "/" + themeDir.Name));
                    }
                }

                #region GET CUSTOM TEMPLATE DIRECTORIES
                // custom template directory
                var customDirPath = new System.IO.DirectoryInfo(Server.MapPath(controlPath + (isGravityPortfolio ? "Gravity_template/Gravity_template/" : "grid_template/grid_template/") + "Portal_" + PortalId.ToString() + "/"));
                if (isGravityWidget)
                {
                    // custom widget template directory
                    customDirPath = new System.IO.DirectoryInfo(Server.MapPath(controlPath + "Metro_Widget/Metro_Widget/Portal_" + PortalId.ToString() + "/"));
                }
                else if (isGravityTagCloud)
                {
                    // custom tag cloud template directory
                    customDirPath = new System.IO.DirectoryInfo(Server.MapPath(controlPath + "TagCloud_Widget/TagCloud_Widget/Portal_" + PortalId.ToString() + "/"));
                }
                if (customDirPath.Exists)
                {
                    var themeDirs = customDirPath.GetDirectories();
                    foreach (var themeDir in themeDirs)
                    {
                        // The portal id prefix keeps a custom theme apart from a built-in theme
                        // with the same folder name.
                        ddlThemeSelect.Items.Add(new ListItem(themeDir.Name, PortalId.ToString() + "/" + themeDir.Name));
                    }
                }
                #endregion
                #endregion

                #region SET VALUES TO DROPDOWN LISTS
                // The news list is filled before any saved settings are bound.
                LoadNewsInstances();
                // The sitemap link is built from the current scheme, host and port, so it matches
                // however the settings page was reached.
                var settingsInfo = galleryController.LoadSettings(ModuleId);
                hlArticleSitemap.NavigateUrl =hlArticleSitemap.Text= Request.Url.Scheme + "://" + Request.Url.Authority + ResolveUrl("/DesktopModules/LanraVexGallery/GalleryGoogleSitemap.aspx?homeId=" + PortalId + "&tabId=" + TabId + "&mId=" + ModuleId);
                // Saved settings are used only when a settings row exists (ModuleID not 0) and its
                // display mode matches the kind of control this is. For example, saved widget
                // settings opened on the grid control go to the default branch instead.
                if (settingsInfo.ModuleID != 0 &&
                    ((settingsInfo.DisplayMode == GravityDisplayMode.DisplayAsATagCloud && isGravityTagCloud) ||
                    (settingsInfo.DisplayMode == GravityDisplayMode.DisplayAsWidget && isGravityWidget) ||
                    (settingsInfo.DisplayMode == GravityDisplayMode.DisplayAsGravityTemplate && (isGravityPortfolio)) ||
                    (settingsInfo.DisplayMode == GravityDisplayMode.DisplayAsGridTemplate && !isGravityPortfolio)))
                {

                    // The argument is true for grid and widget or tag cloud controls and false for
                    // the Gravity portfolio. The saved values are bound right after.
                    SetGeneralSettingsData(!isGravityPortfolio);
                    BindSettings(ModuleId, settingsInfo);

                    if (isGravityWidget || isGravityTagCloud)
                    {
                        divWidgetTypeSelection.Visible = true;
                        if (isGravityWidget)
                        {
                            // The radio list is set to match the control kind. The same selection
                            // is read back on every later postback.
                            rblSelectWidgetType.SelectedValue = "widget";
                        }
                        else if (isGravityTagCloud)
                        {
                            rblSelectWidgetType.SelectedValue = "tagcloud";
                        }
                        // The items template handler is run once with null arguments so its
                        // dependent fields reflect the bound widget or tag cloud template.
                        ddlItemsTemplateSelect_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        divWidgetTypeSelection.Visible = false;
                    }
                }
                //Settings for another display type - build them from default
                else
                {
                    if (isGravityPortfolio || isGravityWidget || isGravityTagCloud)
                    {
                        // Portfolio, widget and tag cloud controls take the first theme in the
                        // list as their default. The grid always starts from "Grid" / "Grid
                        // Default".
                        BindTemplateSelectors(controlPath, ddlThemeSelect.SelectedItem.Value, ddlThemeSelect.SelectedItem.Text);

                        if (isGravityWidget || isGravityTagCloud)
                        {
                            divWidgetTypeSelection.Visible = true;
                        }
                    }
                    else
                    {
                        BindTemplateSelectors(controlPath, "Grid", "Grid Default");
                    }
                    // Each template handler is run with null arguments so its fields are filled
                    // from the default template just selected.
                    ddlCategoryTemplateSelect_SelectedIndexChanged(null, null);

                    ddlGalleryTemplateSelect_SelectedIndexChanged(null, null);

                    ddlItemsTemplateSelect_SelectedIndexChanged(null, null);
                    ddlDetailsTemplateSelect_SelectedIndexChanged(null, null);
                    // The categories list starts at page 1 with the shared page size.
                    LoadCategoriesPage(1, pageSize, "galleryi", false);

                    // The permissions grid gets default rights. Role id -1 and the portal's
                    // registered users role have view, like, comment, rate and upload comment
                    // checked. Other roles keep whatever the binding gave them.
                    try
                    {
                        var settingsDataSet = PermissionsDB.GetRolePermissionsSettings(PortalId, ModuleId);
                        gvRolePermisionSettings.DataSource = settingsDataSet;
                        gvRolePermisionSettings.DataBind();
                        settingsDataSet.Dispose();
                        // set the check boxes from default
                        foreach (GridViewRow row in gvRolePermisionSettings.Rows)
                        {
                            var roleId = 0;
                            var roleIdObj = (HiddenField)row.FindControl("hfRoleID");
                            if (roleIdObj != null)
                            {
                                if (int.TryParse(roleIdObj.Value, out roleId) && roleId == -1)
                                {
                                    ((CheckBox)row.FindControl("cbView")).Checked = true;
                                    ((CheckBox)row.FindControl("cbImageLike")).Checked = true;
                                    ((CheckBox)row.FindControl("cbImageComment")).Checked = true;
                                    ((CheckBox)row.FindControl("cbImageRate")).Checked = true;
                                    ((CheckBox)row.FindControl("cbUploadComment")).Checked = true;
                                }

                                else if (roleIdObj.Value == PortalSettings.RegisteredRoleId.ToString())
                                {
                                    ((CheckBox)row.FindControl("cbView")).Checked = true;
                                    ((CheckBox)row.FindControl("cbImageLike")).Checked = true;
                                    ((CheckBox)row.FindControl("cbImageComment")).Checked = true;
                                    ((CheckBox)row.FindControl("cbImageRate")).Checked = true;
                                    ((CheckBox)row.FindControl("cbUploadComment")).Checked = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged with the user and portal, and the page goes on
                        // without the role defaults.
                        DataAcess.LogException(ex, "OnLoadSettings | could not load role permissions settings - ", UserId, PortalSettings);
                    }
                    try
                    {
                        // The user permissions for this module are bound as stored, with no
                        // defaults added. A failure is logged in the same way.
                        var settingsDataSet = PermissionsDB.GetUserPermissionsByMdule(ModuleId);
                        gvUserPermisionSettings.DataSource = settingsDataSet;
                        gvUserPermisionSettings.DataBind();
                        settingsDataSet.Dispose();
                    }
                    catch (Exception ex)
                    {
                        DataAcess.LogException(ex, "OnLoadSettings | could not load user permissions settings - ", UserId, PortalSettings);
                    }

                    //gallery selection
                    tbSelectedGalleries.Text = string.Empty;
                    tbSelectedCategories.Text = string.Empty;
                    // An empty list rather than null: Mono's DataList throws on the next postback
                    // after it was bound to null.
                    dlListOfGalleries.DataSource = new List<GalleryInfo>();
                    dlListOfGalleries.DataBind();
                    // The general settings data is set again once the defaults above are in place.
                    SetGeneralSettingsData(!isGravityPortfolio);

                }
                // The preset lists are loaded on both branches, after the settings are bound.
                LoadPresetLists();

                #endregion
            }

            // These four handlers run on every request with the page's own arguments, so each
            // section's visibility always follows its checkbox, including after partial postbacks.
            cbDisplayListItemPage_CheckedChanged(sender, e);
            cbDisplayGalleriesPage_CheckedChanged(sender, e);
            cbDisplayCategoriesPage_CheckedChanged(sender, e);
            cbDisplayDetailsPage_CheckedChanged(sender, e);
            // The summary box uses the success style only when at least one category is selected.
            // The same applies to galleries below.
            if (tbSelectedCategories.Text == string.Empty)
            {
                pnlSelectedCategoriesHtmlContainer.CssClass = "message-screen";
            }
            else
            {
                pnlSelectedCategoriesHtmlContainer.CssClass = "message-screen-success";
            }
            if (IsPostBack)
            {
                // On postbacks the summary lists are rebuilt from the current selections, so the
                // summary matches what the user picked.
                BuildSelectedCategoriesList();
                BuildSelectedGalleriesList();
                //recheck in case of widget/tagcloud, when the widget related gallery is changed
                if (divWidgetTypeSelection.Visible)
                {
                    // The radio selection sets the widget or tag cloud flag for the rest of this
                    // request, so later handlers treat the control as that kind. Either flag is
                    // only ever set to true here.
                    if (rblSelectWidgetType.SelectedValue == "widget")
                    {
                        isGravityWidget = true;
                    }
                    else if (rblSelectWidgetType.SelectedValue == "tagcloud")
                    {
                        isGravityTagCloud = true;
                    }
                }
            }

            if (tbSelectedGalleries.Text == string.Empty)
            {
                pnlSelectedGalleriesHtmlContainer.CssClass = "message-screen";
            }
            else
            {
                pnlSelectedGalleriesHtmlContainer.CssClass = "message-screen-success";
            }
            // Registered against the gallery selection update panel, the script also runs after
            // partial postbacks of that panel. It waits one second and then calls populateTree
            // with the selected galleries box's value.
            ScriptManager.RegisterStartupScript(upGallerySelection, upGallerySelection.GetType(), "ReloadJStreeJavascript", "setTimeout(function () {populateTree($(\"#" + tbSelectedGalleries.ClientID +
                        "\").val())},1000);", true);
            if (cbSocialMediaBoxShowDetails.Checked)
            {
                // The "optionsCheckBox" attribute links the options table to its checkbox's client
                // id with the "singlebox_p_" prefix, in both branches. Only the display style
                // differs with the checked state.
                tblSmbOPtions.Attributes.Add("optionsCheckBox", "singlebox_p_" + cbSocialMediaBoxShowDetails.ClientID);
                tblSmbOPtions.Style.Remove("display");
            }
            else
            {
                tblSmbOPtions.Attributes.Add("optionsCheckBox", "singlebox_p_" + cbSocialMediaBoxShowDetails.ClientID);
                tblSmbOPtions.Style.Add("display", "none");
            }
            if (cbEnableGoogleMaps.Checked)
            {
                pnlMapsOptions.Style.Remove("display");
            }
            else
            {
                pnlMapsOptions.Style.Add("display", "none");
            }
            // The maps panel gets the same link to its checkbox whether it is shown or hidden.
            pnlMapsOptions.Attributes.Add("optionsCheckBox", "singlebox_p_" + cbEnableGoogleMaps.ClientID);


        }

        /// <summary>
        /// Fills the news detail list and shows the news links only when the news module is
        /// installed and the first element of versionField is above 8. Otherwise all three news
        /// link rows and the instance panel are hidden.
        /// </summary>
        private void LoadNewsInstances()
        {
            var newsInfo = NewsIntegration.IsNewsInstalled(PortalId);
            if (newsInfo.IsNewsInstalled && newsInfo.versionField[0] > 8)
            {
                var dsNewsInstances = DataAcess.GetNewsInstances(PortalId);
                // Only the default "0" entry stays before the instances are added again.
                while (ddlNewsOpenDetails.Items.Count > 1)
                {
                    ddlNewsOpenDetails.Items.RemoveAt(1);
                }
                foreach (DataRow row in dsNewsInstances.Tables[0].Rows)
                {
                    // Each news instance uses the value "TabId_ModuleId", the same form as the
                    // widget module list.
                    ddlNewsOpenDetails.Items.Add(new ListItem(row["TabName"] + " | " + row["ModuleTitle"] + " | " + row["ModuleId"] + " | News", row["TabId"] + "_" + row["ModuleId"]));
                }
                // Only the items list link row is shown here. The details and gallery rows keep
                // their markup visibility.
                isNewsInstalled = true;
                trItemsListDisplayNewsLink.Visible = true;
                pnlSelectNewsInstance.Visible = true;
            }
            else
            {
                trDetailsDisplayNewsLink.Visible = false;
                trItemsListDisplayNewsLink.Visible = false;
                trGalleryDisplayNewsLink.Visible = false;
                pnlSelectNewsInstance.Visible = false;
            }
        }

        /// <summary>
        /// Handles the Prerender event of the Page control.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // The script paths start at ControlPath, the control's folder.
            var path = this.ControlPath;
            // The jQWidgets core script is registered through the jQuery-aware method, and the
            // file tree plugin is registered as a plain script.
            var rm = new ResourceManager(this.Page);
            rm.RegisterJqueryScript("jqwidgets_jqxcore", path + "scripts/jqx/jqxcore.js");
            rm.RegisterScript(path + "scripts/jquery.filetree.js");
        }

        /// <summary>
        /// Renders the control with each "[RESX:key]" marker replaced by the key's text in the
        /// control's resource file. A partial (update panel) postback renders as it is, since the
        /// update panels write to the page's own writer.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // A partial postback is written straight through, so no marker replacement happens for
            // update panel content.
            if (ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack)
            {
                base.Render(writer);
                return;
            }
            // The full render is captured into a string first, because the replacement needs all
            // of the HTML.
            using (var html = new StringWriter())
            {
                base.Render(new HtmlTextWriter(html));
                // The pattern captures everything after "[RESX:" up to the first "]". For example,
                // "[RESX:Save.Text]" looks up "Save.Text". When GetString returns null, the
                // original marker is left in the output.
                writer.Write(System.Text.RegularExpressions.Regex.Replace(html.ToString(), @"\[RESX:([^\]]+)\]", m => Localization.GetString(m.Groups[1].Value, this.LocalResourceFile) ?? m.Value));
            }
        }

        #region Protected variables - Labels
        /// <summary>
        /// Getting the localization of texts used with format controls in the codebehind
        /// </summary>
        private void LocalizeVariables()
        {

            // The heading uses the Gravity key for the portfolio and the Grid key for every other
            // kind.
            if (isGravityPortfolio)
            {
                lblGravityGallerySettings.Text = DotNetNuke.Services.Localization.Localization.GetString("Gravity.CategoriesHtmlMarkupTitle", this.LocalResourceFile);
            }
            else
            {
                lblGravityGallerySettings.Text = DotNetNuke.Services.Localization.Localization.GetString("Grid.CategoriesHtmlMarkupTitle", this.LocalResourceFile);
            }
            // These properties hold localized words used by format controls and markup in the
            // codebehind. They are read again on every request because Page_Load calls this each
            // time.
            Categories = DotNetNuke.Services.Localization.Localization.GetString("tbtnListOfCategories.Text", this.LocalResourceFile);
            Yes = DotNetNuke.Services.Localization.Localization.GetString("lblcategoryInfoAvailable.Text", this.LocalResourceFile);
            No = DotNetNuke.Services.Localization.Localization.GetString("lblcategoryInfoDisabled.Text", this.LocalResourceFile);
            Galleries = DotNetNuke.Services.Localization.Localization.GetString("lblGalleryMarkupTitle.Text", this.LocalResourceFile);
            Items = DotNetNuke.Services.Localization.Localization.GetString("ListingsMarkupTitle.Text", this.LocalResourceFile);
            Details = DotNetNuke.Services.Localization.Localization.GetString("DetailsMarkupTitle", this.LocalResourceFile);
            Generaloptions = DotNetNuke.Services.Localization.Localization.GetString("Generaloptions.Text", this.LocalResourceFile);
            Paginationoptions = DotNetNuke.Services.Localization.Localization.GetString("Paginationoptions.Text", this.LocalResourceFile);
            TagCloudOptions = DotNetNuke.Services.Localization.Localization.GetString("TagCloudOptions.Text", this.LocalResourceFile);
            // The headers of both permission grids and the media checkbox list are localized from
            // the same resource file.
            LocalizationHelpers.LocalizeGridView(gvRolePermisionSettings, LocalResourceFile);
            LocalizationHelpers.LocalizeGridView(gvUserPermisionSettings, LocalResourceFile);
            LocalizationHelpers.LocalizeCheckListBox(cblMediaSelect, LocalResourceFile);
        }
        #endregion
    }
}
