/*
 * Handles the postback events of a DotNetNuke module settings control, with most handlers
 * switching related controls and table rows on or off to match a checkbox. The template selection
 * handlers build a physical template path from the control's path, the product flags, the chosen
 * theme and the chosen template. They pass that path to methods that show or apply the matching
 * token sections. The widget type handler sets the product flags that those path builders read,
 * then rebinds the template lists. The constructor sets up the shared dataset, controller and page
 * size that the handlers use.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using LanraVex.Modules.LanraVexGallery.Utilities;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : DotNetNuke.Entities.Modules.PortalModuleBase
    {
        #region Constructor

        /// <summary>
        /// Creates the shared state before any handler runs: a DataSet, the gallery controller and
        /// the page size passed to LoadCategoriesPage.
        /// </summary>
        public SettingsCotrols_GravityGallery()
        {
            dataSet = new DataSet();
            galleryController = new GravityGalleryController();
            pageSize = 20;
        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Enabled and Visible change together, so the journal module lists, the auto-post checkbox
        /// and their rows are only usable while journal posting is checked.
        /// </summary>
        protected void cbEnableJournalPosting_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableJournalPosting.Checked)
            {
                ddlGalleryModuleList.Enabled = true;
                ddlGroupGalleryModuleList.Enabled = true;
                cbAutoPostingToJourmal.Enabled = true;

                trGroupDetails.Visible = true;
                trListOfModules.Visible = true;
                trAutoPostToJournal.Visible = true;

            }
            else
            {
                ddlGalleryModuleList.Enabled = false;
                ddlGroupGalleryModuleList.Enabled = false;
                cbAutoPostingToJourmal.Enabled = false;

                trGroupDetails.Visible = false;
                trListOfModules.Visible = false;
                trAutoPostToJournal.Visible = false;

            }

        }

        /// <summary>
        /// Community mode forces upload and gallery creation on, turns categories and caching off,
        /// and hides the category settings; unchecking unlocks those controls again.
        /// </summary>
        protected void cbEnableCommunityMode_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableCommunityMode.Checked)
            {
                // Adds the portal's default journal gallery category before the categories page is
                // loaded, so page 1 is read after the insert.
                DataAcess.AddJournalGalleryDefaultCategoryByPortal(base.PortalId, Constants.JournalModConstants.DefaultGalleryName, Constants.JournalModConstants.DefaultGalleryDescription, base.UserId);

                // The last argument is true when a control event raised this handler and false
                // when it is called with a null sender.
                LoadCategoriesPage(1, pageSize, "", sender != null);

                cbEnableUpload.Checked = true;
                cbEnableUpload.Enabled = false;

                cbEnableGalleryCreation.Checked = true;
                cbEnableGalleryCreation.Enabled = false;

                // Categories not required in community mode, Force Disable Categories
                cbDisplayCategoriesPage.Checked = false;
                cbDisplayCategoriesPage.Enabled = false;
                // Calls the categories handler directly so its response to the forced unchecked
                // state takes effect in this same request.
                cbDisplayCategoriesPage_CheckedChanged(null, null);

                tblCommunitySettings.Visible = true;

                // Disable Cache - Cache reset not available
                cbUseCache.Checked = false;
                cbUseCache.Enabled = false;

                //Hide Category Control
                sectionCategories.Attributes.Add("style", "display: none");
                divSettingsGroupCategories.Attributes.Add("style", "display: none");
                // Appends to the label's current text rather than replacing it.
                this.lblCategoryDisplayOptions.Text += "&nbsp;&nbsp;(Community Mode : Not Applicable)";

            }
            else
            {
                // Enable Cache - Cache reset required
                cbUseCache.Enabled = true;

                // Unchecking resets upload and gallery creation to unchecked and does not restore
                // their earlier values.
                cbEnableUpload.Checked = false;
                cbEnableUpload.Enabled = true;

                cbEnableGalleryCreation.Checked = false;
                cbEnableGalleryCreation.Enabled = true;

                cbDisplayCategoriesPage.Enabled = true;

                tblCommunitySettings.Visible = false;
            }
        }

        /// <summary>
        /// The width and height rows are shown only while resizing of uploaded images is checked.
        /// </summary>
        protected void cbResizeUploadedImages_CheckedChanged(object sender, EventArgs e)
        {
            if (cbResizeUploadedImages.Checked)
            {
                trUploadResizeWidth.Visible = true;
                trUploadResizeHeight.Visible = true;
            }
            else
            {
                trUploadResizeWidth.Visible = false;
                trUploadResizeHeight.Visible = false;

            }
        }

        /// <summary>
        /// Uses reflection to pass the unloading panel to ScriptManager's non-public
        /// RegisterUpdatePanel on the page's current ScriptManager.
        /// </summary>
        protected void UpdatePanel_Unload(object sender, EventArgs e)
        {

            // First() throws InvalidOperationException if no non-public instance method with that
            // name exists.
            System.Reflection.MethodInfo getMethod = typeof(ScriptManager).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                                                          .Where(e_new => e_new.Name.Equals("RegisterUpdatePanel"))
                                                                          .First();

            // If the sender is not an UpdatePanel, the 'as' cast yields null and null is passed as
            // the argument.
            getMethod.Invoke(ScriptManager.GetCurrent(this.Page), new object[] { (sender as UpdatePanel) });
            
        }

       #endregion

        #region Template And Widget Selection Event handlers
        #region TEMPLATE SELECT CHANGE

        protected void ddlCategoryTemplateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The path is the control path with Base_Path_Folder removed, then the product suffix,
            // '/', the selected theme, the template folder and the template file. MapPath turns it
            // into a physical path. Under portfolio, category templates come from the gallery
            // folder.
            ShowTemplateTokenSections(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + (isGravityPortfolio ? Constants.Portfolio_Path_Suffix : Constants.GG_Path_Suffix) + '/' + ddlThemeSelect.SelectedValue + (isGravityPortfolio ? Constants.Portfolio_Theme_Gallery_Path : Constants.GG_Theme_Category_Path) + ddlCategoryTemplateSelect.SelectedValue));
        }

        protected void ddlGalleryTemplateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Built like the category path, but uses the gallery template folder for both
            // products.
            ConditionallyShowGalleryTemplateTokens(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + (isGravityPortfolio ? Constants.Portfolio_Path_Suffix : Constants.GG_Path_Suffix) + '/' + ddlThemeSelect.SelectedValue + (isGravityPortfolio ? Constants.Portfolio_Theme_Gallery_Path : Constants.GG_Theme_Gallery_Path) + ddlGalleryTemplateSelect.SelectedValue));
        }

        protected void ddlItemsTemplateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The widget flag is checked first, so if both flags are set the grid panel path wins
            // over the tag cloud path.
            if (isGravityWidget)
            {
                // The same item template path is passed to both token methods, so both sets of
                // sections follow one file.
                ShowTemplateTokenSections(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + Constants.GGW_Path_Suffix + '/' + ddlThemeSelect.SelectedValue + Constants.GG_Theme_Item_Path + ddlItemsTemplateSelect.SelectedValue));
                ConditionallyShowGalleryTemplateTokens(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + Constants.GGW_Path_Suffix + '/' + ddlThemeSelect.SelectedValue + Constants.GG_Theme_Item_Path + ddlItemsTemplateSelect.SelectedValue));
            }
            else if (isGravityTagCloud)
            {
                ShowTemplateTokenSections(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + Constants.GGTC_Path_Suffix + '/' + ddlThemeSelect.SelectedValue + Constants.GG_Theme_Item_Path + ddlItemsTemplateSelect.SelectedValue));
                ConditionallyShowGalleryTemplateTokens(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + Constants.GGTC_Path_Suffix + '/' + ddlThemeSelect.SelectedValue + Constants.GG_Theme_Item_Path + ddlItemsTemplateSelect.SelectedValue));
            }
            else
            {
                // Outside widget and tag cloud modes, item templates use the item folder, or the
                // gallery folder under portfolio.
                ApplyItemListTemplateTokens(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + (isGravityPortfolio ? Constants.Portfolio_Path_Suffix : Constants.GG_Path_Suffix) + '/' + ddlThemeSelect.SelectedValue + (isGravityPortfolio ? Constants.Portfolio_Theme_Gallery_Path : Constants.GG_Theme_Item_Path) + ddlItemsTemplateSelect.SelectedValue));
            }
        }

        protected void ddlDetailsTemplateSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Details templates come from the details folder, or from the gallery folder under
            // portfolio.
            ApplyDetailsTemplateTokens(System.Web.Hosting.HostingEnvironment.MapPath(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty) + (isGravityPortfolio ? Constants.Portfolio_Path_Suffix : Constants.GG_Path_Suffix) + '/' + ddlThemeSelect.SelectedValue + (isGravityPortfolio ? Constants.Portfolio_Theme_Gallery_Path : Constants.GG_Theme_Details_Path) + ddlDetailsTemplateSelect.SelectedValue));
        }
        #endregion

        #region WIDGET SPECIFIC

        /// <summary>
        /// Only the flag matching the selected option is set to true; neither flag is set to false
        /// here.
        /// </summary>
        protected void rblSelectWidgetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblSelectWidgetType.SelectedValue == Constants.WidgetOption_GridPanel)
            {
                isGravityWidget = true;
            }
            else if (rblSelectWidgetType.SelectedValue == Constants.WidgetOption_Tag)
            {
                isGravityTagCloud = true;
            }

            // Reloads general settings for the new widget type, then rebinds the template lists
            // from the base path and the current theme's value and text, so the selectors follow
            // the flags just set.
            this.SetGeneralSettingsData(!isGravityPortfolio);
            BindTemplateSelectors(ControlPath.Replace(Constants.Base_Path_Folder, string.Empty), ddlThemeSelect.SelectedItem.Value, ddlThemeSelect.SelectedItem.Text);
        }

        #endregion

        #endregion
    }
}
