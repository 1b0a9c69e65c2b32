/*
 * Fills the module's settings page from stored settings or from a preset XML file, lists pages of
 * categories and galleries to choose from, and handles the save, cancel and paging events.
 * BindSettings loads a module's stored settings, then the lightbox settings for its lightbox type,
 * then both permission grids. LoadPresetFile applies the same kinds of settings from an exported
 * file, but restores categories, galleries and role permissions only when the file's portal GUID
 * matches the current portal. The chosen categories live in tbSelectedCategories as a
 * comma-wrapped id list such as ",3,7,", and LoadGalleriesPage reads that list to fetch galleries.
 * The shared TotalPages field is overwritten by both paging loaders, so it holds the count from
 * whichever of them ran last.
 */
namespace LanraVex.Modules.LanraVexGallery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml;

    using DotNetNuke.Entities.Modules;
    using System.Linq;


    /// <summary>
    /// The settings cotrols_ gravity gallery.
    /// </summary>
    public partial class SettingsCotrols_GravityGallery : PortalModuleBase
    {
        #region Methods

        /// <summary>
        /// write SMB setting in to controls
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void LoadSocialMediaBoxSettings(SmbSettings obj)
        {
            // Thumbnails and the details flag are always copied. The title, description, uploader,
            // email and download boxes are set only when the details panel is on; otherwise they
            // keep whatever state they already had.
            this.cbSocialMediaBoxShowDetails.Checked = obj.showDetailsPanel;
            this.cbSmbShowThumbnails.Checked = obj.ShowThumbnails;
            if (obj.showDetailsPanel)
            {
                this.cbSmbShowTitle.Checked = obj.ShowTitle;
                this.cbSmbShowDescription.Checked = obj.ShowDescription;
                this.cbSmbShowUploaderInfo.Checked = obj.ShowUploaderInfo;
                this.cbsmbShowEmailLink.Checked = obj.ShowEmailLink;
                this.cbSmbShowDownloadLink.Checked = obj.ShowDownloadLink;

                // When sharing is off, the five network boxes are cleared rather than left as they
                // were. This keeps a network from showing as enabled while sharing as a whole is
                // disabled.
                if (obj.ShowSocialSharing == true)
                {
                    this.cbSmbShowFacebook.Checked = obj.ShowFacbook;
                    this.cbSmbShowTwitter.Checked = obj.ShowTwitter;
                    this.cbSmbShowGooglePlus.Checked = obj.ShowGooglePlus;
                    this.cbSmbShowLinkedIn.Checked = obj.ShowLinkedin;
                    this.cbSmbShowPintrest.Checked = obj.ShowPinterst;
                }
                else
                {
                    this.cbSmbShowFacebook.Checked = false;
                    this.cbSmbShowTwitter.Checked = false;
                    this.cbSmbShowGooglePlus.Checked = false;
                    this.cbSmbShowLinkedIn.Checked = false;
                    this.cbSmbShowPintrest.Checked = false;
                }
            }
        }

        /// <summary>
        /// The write smb lite setting in to controls.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void LoadSmbLiteSettings(SmbLiteSettings obj)
        {
            this.cbSmbLiteShowTitle.Checked = obj.ShowTitle;
            // The enum is cast to its numeric value and written as text, so the radio list needs
            // an item whose value is that number. For example, a duration whose numeric value is
            // 500 selects the item valued "500".
            this.rblSmbLitewrapperResizeDuration.SelectedValue = ((int)obj.WrapperResizeDuration).ToString();
            this.cbSmbLiteShowFacebook.Checked = obj.ShowFacbook;
            this.cbSmbLiteShowTwitter.Checked = obj.ShowTwitter;
            this.cbSmbLiteShowGooglePlus.Checked = obj.ShowGooglePlus;
            this.cbSmbLiteShowLinkedIn.Checked = obj.ShowLinkedin;
            this.cbSmbLiteShowPintrest.Checked = obj.ShowPinterst;
        }

        /// <summary>
        /// The load categories with pagging.
        /// </summary>
        /// <param name="iPageNumber">
        /// The i page number.
        /// </param>
        /// <param name="iRecordsPerPageInt">
        /// The i records per page int.
        /// </param>
        /// <param name="sRecordsPerPageStr">
        /// The s records per page str.
        /// </param>
        /// <param name="bpopulateSelectedCategories">
        /// The bpopulate selected categories.
        /// </param>
        private void LoadCategoriesPage(int iPageNumber, int iRecordsPerPageInt, string sRecordsPerPageStr, bool bpopulateSelectedCategories)
        {
            // Defaults to the current portal, so the "0" choice in the sharing list lists this
            // portal's own categories.
            int iportalSharing = this.PortalId;

            // "0" keeps the current portal; any other value must parse as an integer portal id,
            // or Convert.ToInt32 throws.
            if (this.ddlPortalSharing.SelectedValue != "0")
            {
                iportalSharing = Convert.ToInt32(this.ddlPortalSharing.SelectedValue);
            }

            // Cleared first so that a newly listed portal starts with no categories selected unless
            // the block below repopulates them; a page change puts the posted picks back.
            this.tbSelectedCategories.Text = string.Empty;
            int TotalCount = 0;
            // The second argument is the 1-based first row of the requested page. For page 3 at 12
            // per page it is (3-1)*12+1 = 25, and 12 is passed as the count.
            List<CategoryInfo> Categories = this.galleryController.LoadPortalCategorieswithPagging(iportalSharing, ((iPageNumber - 1) * iRecordsPerPageInt) + 1, iRecordsPerPageInt);
            if (Categories.Count > 0)
            {
                // The total is fetched only when the page returned rows. An empty page, including
                // one past the end, leaves TotalCount at 0, which gives 0 pages and keeps the
                // pager hidden.
                TotalCount = this.galleryController.GetPortalCategoriesCount(iportalSharing);
            }

            // The source is cleared and then rebound, so the list shows only the rows of the page
            // just fetched.
            this.dlListOfCategories.DataSource = null;
            this.dlListOfCategories.DataSource = Categories;
            this.dlListOfCategories.DataBind();

            // Hidden by default and shown again below only when there is more than one page.
            this.pnlSelectCategoriesPager.Visible = false;

            // Integer division rounded up by the remainder check. For example, 25 categories at 12
            // per page gives 25/12 = 2 with remainder 1, so 3 pages; 24 categories gives exactly
            // 2.
            this.TotalPages = TotalCount / iRecordsPerPageInt;

            if ((TotalCount % iRecordsPerPageInt) != 0)
            {
                this.TotalPages = this.TotalPages + 1;
            }

            if (this.TotalPages > 1)
            {
                this.pnlSelectCategoriesPager.Visible = true;              
                // Builds one row per page for the pager repeater. ID holds the page number and
                // Value is "Highlighted" only on the page being shown, so the current page can be
                // marked.
                DataTable dtPages = new DataTable();
                dtPages.Columns.Add("ID");
                dtPages.Columns.Add("Value");
                for (int i = 1; i <= this.TotalPages; i++)
                {
                    DataRow drPageNumber = dtPages.NewRow();
                    drPageNumber["ID"] = i;
                    if (iPageNumber == i)
                    {
                        drPageNumber["Value"] = "Highlighted";
                    }
                    else
                    {
                        drPageNumber["Value"] = string.Empty;
                    }

                    dtPages.Rows.Add(drPageNumber);
                }

                this.repPaggeingcategorieselection.DataSource = dtPages;
                this.repPaggeingcategorieselection.DataBind();
            }

            // On a first load, the category titled "Shared" is preselected if it is on the fetched
            // page. For example, with id 14 the text becomes ",14,". Only the current page is
            // searched, and the loop stops at the first match. With no match the text stays ",";
            // with no rows it stays empty.
            if (bpopulateSelectedCategories)
            {
                if (Categories.Count > 0)
                {
                    tbSelectedCategories.Text = ",";

                    foreach (CategoryInfo ctc in Categories)
                    {
                        if (ctc.Title == "Shared")
                        {
                            tbSelectedCategories.Text = tbSelectedCategories.Text + ctc.CategoryID.ToString() + ",";
                            break;
                        }
                    }
                }

                // The order matters here. The selected list is rebuilt, the galleries of the
                // selection are loaded from page 1, and only then is the all-galleries box ticked
                // and its handler run.
                this.BuildSelectedCategoriesList();
                this.pnlSelectedCategoriesHtmlContainer.CssClass = "displayTable";
                // Called directly with nulls; the click handler ignores both arguments.
                btnSelectGaleriesFromCategories_Click(null, null);
                cbCategoryDisplayAllGalleries.Checked = true;
                this.cbCategoryDisplayAllGalleries_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// The rep paggeingcategorieselection_ item command.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void repPaggeingcategorieselection_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // A command argument that is not a number is ignored, and nothing is reloaded.
            int iPageNumber = 0;
            if (int.TryParse(e.CommandArgument.ToString(), out iPageNumber))
            {
                // LoadCategoriesPage empties the textbox at its start, so the posted selection is
                // saved here and written back afterwards. This keeps categories picked on other
                // pages. Passing false skips the "Shared" preselection and the gallery reload.
                string selectedCategories = this.tbSelectedCategories.Text;
                this.LoadCategoriesPage(iPageNumber, this.pageSize, "12", false);
                this.tbSelectedCategories.Text = selectedCategories;
            }
        }

        /// <summary>
        /// The btn select galeries from categories_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void btnSelectGaleriesFromCategories_Click(object sender, EventArgs e)
        {
            // Always restarts the gallery list at page 1 for whatever category list
            // tbSelectedCategories holds at the moment of the call.
            this.LoadGalleriesPage(1, pageSize, "12");
        }

        /// <summary>
        /// The load and pagging galeries from category id list.
        /// </summary>
        /// <param name="iPageNumber">
        /// The i page number.
        /// </param>
        /// <param name="iRecordsPerPageInt">
        /// The i records per page int.
        /// </param>
        /// <param name="sRecordsPerPageStr">
        /// The s records per page str.
        /// </param>
        private void LoadGalleriesPage(int iPageNumber, int iRecordsPerPageInt, string sRecordsPerPageStr)
        {
            // Reset to the bare wrapper "," so galleries from a previous category selection are
            // dropped whenever the gallery list is loaded afresh; a page change puts the posted
            // picks back.
            this.tbSelectedGalleries.Text = ",";
            int TotalCount = 0;
            // The wrapping commas are trimmed before the list is passed on. For example, ",3,7,"
            // becomes "3,7", and an empty selection "," becomes "". The start row is computed as
            // in the category loader.
            List<GalleryInfo> Galleries = this.galleryController.LoadGalleriesFromCategoryIDListwithPagging(this.tbSelectedCategories.Text.Trim(new char[] { ',' }), ((iPageNumber - 1) * iRecordsPerPageInt) + 1, iRecordsPerPageInt);

            if (Galleries.Count > 0)
            {
                // As with categories, the total is fetched only when the page has rows, so an
                // empty result yields 0 pages and a hidden pager.
                TotalCount = this.galleryController.GetCountForGalleriesFromCatIDListCategories(this.tbSelectedCategories.Text.Trim(new char[] { ',' }));
            }

            this.dlListOfGalleries.DataSource = null;
            this.dlListOfGalleries.DataSource = Galleries;
            this.dlListOfGalleries.DataBind();

            this.pnlSelectGalleriessPager.Visible = false;

            // Same round-up as the category pager. For example, 13 galleries at 12 per page gives
            // 1 + 1 = 2 pages.
            this.TotalPages = TotalCount / iRecordsPerPageInt;

            if ((TotalCount % iRecordsPerPageInt) != 0)
            {
                this.TotalPages = this.TotalPages + 1;
            }

            if (this.TotalPages > 1)
            {
                this.pnlSelectGalleriessPager.Visible = true;
               
                DataTable dtPages = new DataTable();
                dtPages.Columns.Add("ID");
                dtPages.Columns.Add("Value");
                for (int i = 1; i <= this.TotalPages; i++)
                {
                    DataRow drPageNumber = dtPages.NewRow();
                    drPageNumber["ID"] = i;
                    if (iPageNumber == i)
                    {
                        drPageNumber["Value"] = "Highlighted";
                    }
                    else
                    {
                        drPageNumber["Value"] = string.Empty;
                    }

                    dtPages.Rows.Add(drPageNumber);
                }

                this.repPaggeingGalleryselection.DataSource = dtPages;
                this.repPaggeingGalleryselection.DataBind();
            }
        }

        /// <summary>
        /// The rep paggeing gallery selection_ item command.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void repPaggeingGalleryselection_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // A page argument that does not parse is ignored, and the gallery list is left as it
            // is.
            int iPageNumber = 0;
            if (int.TryParse(e.CommandArgument.ToString(), out iPageNumber))
            {
                // The galleries picked on other pages survive the page change.
                string selectedGalleries = this.tbSelectedGalleries.Text;
                // This reload resets the textbox to ",", which is why the saved value is written
                // back right after it.
                this.LoadGalleriesPage(iPageNumber, this.pageSize, "12");
                this.tbSelectedGalleries.Text = selectedGalleries;
            }
        }

        /// <summary>
        /// The load gravity gallery presets.
        /// </summary>
        /// <param name="sThemeSelectedfolder">
        /// The s theme selectedfolder.
        /// </param>
        /// <returns>
        /// The loadtable value.
        /// </returns>
        private List<GravityGalleryPresetInfo> LoadPresetList(string sThemeSelectedfolder)
        {
            // Removing "Settings/" from the control path gives the module's parent folder, and the
            // theme folder is appended to it. Replace removes every occurrence of that text, not
            // just the last one.
            string rootFolder = this.ControlPath.Replace("Settings/", string.Empty) + sThemeSelectedfolder;
            var galleryPresets = new List<GravityGalleryPresetInfo>();
            DirectoryInfo di = new DirectoryInfo(this.Server.MapPath(rootFolder));
            // A missing theme folder yields an empty list, not an error.
            if (di.Exists)
            {
                // Only files whose names begin with "Gravity_" and end in ".xml" count as theme
                // presets.
                FileInfo[] files = di.GetFiles("Gravity_*.xml");
                if (files.Length > 0)
                {
                    foreach (FileInfo fi in files)
                    {
                        GravityGalleryPresetInfo temp = new GravityGalleryPresetInfo();
                        XmlDocument xmlPresetSettingsDoc = new XmlDocument();
                        // With no resolver, Load does not fetch any external DTD or entity the
                        // file refers to.
                        xmlPresetSettingsDoc.XmlResolver = null;
                        // A file that is not well-formed XML makes Load throw, which ends the
                        // whole listing rather than skipping that file.
                        xmlPresetSettingsDoc.Load(fi.FullName);
                        XmlNode root = xmlPresetSettingsDoc.DocumentElement;
                        // A file without a non-empty GravityGallerySettings element is still
                        // listed. Apart from Name and PresetFileName, its properties keep their
                        // default values.
                        if (root.SelectSingleNode("GravityGallerySettings") != null && root.SelectSingleNode("GravityGallerySettings").HasChildNodes)
                        {
                            XmlNode xmlGravitySettingsNode = root.SelectSingleNode("GravityGallerySettings");
                            temp = (GravityGalleryPresetInfo)DataAcess.FillObjectFromXML(temp, xmlGravitySettingsNode);
                            // The stored thumbnail is relative to the theme folder. For example,
                            // "dark.png" becomes rootFolder + "/dark.png", giving a path that can
                            // be used from the page.
                            temp.Thumbnail = rootFolder + "/" + temp.Thumbnail;
                        }

                        // The display name is the file name without its extension, so
                        // "Gravity_Dark.xml" is shown as "Gravity_Dark".
                        temp.Name = Path.GetFileNameWithoutExtension(fi.Name);
                        temp.PresetFileName = fi.FullName;
                        galleryPresets.Add(temp);
                    }
                }
            }

            return galleryPresets;
        }

        /// <summary>
        /// Fills the preset lists: the presets shipped with the chosen theme, the presets saved on
        /// this portal, and the portal's other gallery modules, each list after its "0" entry.
        /// </summary>
        private void LoadPresetLists()
        {
            // The flags are checked in order: widget, tag cloud, portfolio, and grid when none is
            // set. The selected theme value is appended directly to the chosen base path.
            string themeRoot = this.isGravityWidget ? "Metro_Widget/Metro_Widget" : this.isGravityTagCloud ? "TagCloud_Widget/TagCloud_Widget" : this.isGravityPortfolio ? "Gravity_template/Gravity_template" : "grid_template/grid_template";
            this.dlGravityPresets.DataSource = this.LoadPresetList(themeRoot + this.ddlThemeSelect.SelectedValue);
            this.dlGravityPresets.DataBind();

            this.ddlUserCreatedPresets.Items.Clear();
            // The "0" placeholder goes first. The other items carry full physical file paths as
            // their values, so a chosen value can be handed straight to LoadPresetFile.
            this.ddlUserCreatedPresets.Items.Add(new ListItem(this.LocalizeString("SelectPreset.Text"), "0"));
            // Saved presets are kept per portal, in a subfolder of Presets named after the portal
            // id.
            DirectoryInfo presetsFolder = new DirectoryInfo(this.Server.MapPath(this.ControlPath + "Presets/" + this.PortalId));
            if (presetsFolder.Exists)
            {
                foreach (FileInfo file in presetsFolder.GetFiles("*.xml"))
                {
                    this.ddlUserCreatedPresets.Items.Add(new ListItem(Path.GetFileNameWithoutExtension(file.Name), file.FullName));
                }
            }

            this.ddlSettingsFromOtherModulesOnThePortal.Items.Clear();
            this.ddlSettingsFromOtherModulesOnThePortal.Items.Add(new ListItem(this.LocalizeString("SelectModule.Text"), "0"));
            // Lists rows from the first table only, each shown as "Tab | Title" with the module id
            // as its value. The current module is skipped so it is not offered as a source for its
            // own settings.
            foreach (DataRow row in DataAcess.GetCommunityModulesInPortal(this.PortalId).Tables[0].Rows)
            {
                if (Convert.ToInt32(row["ModuleId"]) != this.ModuleId)
                {
                    this.ddlSettingsFromOtherModulesOnThePortal.Items.Add(new ListItem(row["TabName"] + " | " + row["ModuleTitle"], row["ModuleId"].ToString()));
                }
            }
        }

        /// <summary>
        /// The import module settings from xml.
        /// </summary>
        /// <param name="sSettingsFilePath">
        /// The s settings file path.
        /// </param>
        private void LoadPresetFile(string sSettingsFilePath)
        {
            // A path to a file that does not exist leaves every control unchanged.
            if (System.IO.File.Exists(sSettingsFilePath))
            {
                //read XML
                XmlDocument xmlPresetSettingsDoc = new XmlDocument();
                xmlPresetSettingsDoc.XmlResolver = null;
                xmlPresetSettingsDoc.Load(sSettingsFilePath);
                XmlNode root = xmlPresetSettingsDoc.DocumentElement;

                // Nothing is applied unless the root element has both a non-empty Modules element
                // and a non-empty GravityGallerySettings element.
                if (root.SelectSingleNode("Modules") != null && root.SelectSingleNode("Modules").HasChildNodes && root.SelectSingleNode("GravityGallerySettings") != null && root.SelectSingleNode("GravityGallerySettings").HasChildNodes)
                {
                    GravityGalleryPresetInfo tempPreset = new GravityGalleryPresetInfo();
                    XmlNode xmlGravityExteraSettingsNode = root.SelectSingleNode("GravityGallerySettings");
                    tempPreset = (GravityGalleryPresetInfo)DataAcess.FillObjectFromXML(tempPreset, xmlGravityExteraSettingsNode);

                    //read modules nodes
                    XmlNode xmlModulesNode = root.SelectSingleNode("Modules");
                    // Everything below needs a non-empty ModuleSettings element inside Modules.
                    if (xmlModulesNode.SelectSingleNode("ModuleSettings") != null && xmlModulesNode.SelectSingleNode("ModuleSettings").HasChildNodes)
                    {

                        XmlNode xmlModuleSettingsNode = xmlModulesNode.SelectSingleNode("ModuleSettings");
                        bool bSamePortal = false;

                        // bSamePortal becomes true only when the PortalGUID text exactly matches
                        // the current portal GUID in its default lowercase, hyphenated string
                        // form.
                        if (xmlModulesNode.SelectSingleNode("PortalGUID") != null && xmlModulesNode.SelectSingleNode("PortalGUID").HasChildNodes)
                        {
                            Guid portalGUID = PortalSettings.GUID;
                            if (portalGUID.ToString() == xmlModulesNode.SelectSingleNode("PortalGUID").InnerText)
                            {
                                bSamePortal = true;
                            }
                        }
                        else
                        {
                            bSamePortal = false;
                        }


                        // The general settings are applied whatever portal the file came from.
                        // ModuleID is replaced with this module's id so that the loaded values
                        // belong to the module being edited.
                        if (xmlModuleSettingsNode.SelectSingleNode("GravityGallerySettings") != null && xmlModuleSettingsNode.SelectSingleNode("GravityGallerySettings").HasChildNodes)
                        {
                            
                            XmlNode xmlGravitySettingsNode = xmlModuleSettingsNode.SelectSingleNode("GravityGallerySettings");

                            GravityGallerySettings gravitySettings = new GravityGallerySettings();
                            
                            gravitySettings = (GravityGallerySettings)DataAcess.FillObjectFromXML(gravitySettings, xmlGravitySettingsNode);
                            gravitySettings.ModuleID = base.ModuleId;
                            
                            this.LoadSettingsIntoControls(gravitySettings, base.ModuleId);
                            
                            // Only the SMB lightbox takes its extra settings from the file. Other
                            // lightbox types keep the values their controls already show.
                            if (gravitySettings.LightboxType == LightBoxType.SMB)
                            {
                                XmlNode xmlSmbSettingsNode = xmlModuleSettingsNode.SelectSingleNode("SmbSettings");
                                SmbSettings smbSettings = new SmbSettings();
                                smbSettings = (SmbSettings)DataAcess.FillObjectFromXML(smbSettings, xmlSmbSettingsNode);
                                smbSettings.ModuleID = base.ModuleId;
                                this.LoadSocialMediaBoxSettings(smbSettings);
                            }
                        }

                        // Categories, galleries and role permissions refer to ids of the exporting
                        // portal, so they are restored only when that portal is this one.
                        if (bSamePortal)
                        {
                            //xmlCategoryslNode
                            if (xmlModuleSettingsNode.SelectSingleNode("Categories") != null && xmlModuleSettingsNode.SelectSingleNode("Categories").HasChildNodes)
                            {
                                string sxmlCategorysSettings = xmlModuleSettingsNode.SelectSingleNode("Categories").InnerText;
                                // Entries are separated by "|" and empty entries are dropped. For
                                // example, "4|9|" becomes ",4,9,".
                                string[] lstCategoryIDs = sxmlCategorysSettings.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                this.tbSelectedCategories.Text = ",";
                                foreach (string cat in lstCategoryIDs)
                                {
                                    this.tbSelectedCategories.Text = this.tbSelectedCategories.Text + cat + ",";
                                }

                                this.BuildSelectedCategoriesList();
                                // Reloading the galleries resets tbSelectedGalleries to ",". The
                                // Gallerys block below must therefore run after this one, so that
                                // its list overwrites that reset.
                                this.btnSelectGaleriesFromCategories_Click(null, null);
                            }

                            //xmlGallerysNode
                            if (xmlModuleSettingsNode.SelectSingleNode("Gallerys") != null && xmlModuleSettingsNode.SelectSingleNode("Gallerys").HasChildNodes)
                            {
                                string sxmlGallerys = xmlModuleSettingsNode.SelectSingleNode("Gallerys").InnerText;
                                string[] lstGalleryIDs = sxmlGallerys.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                // Built without a leading comma. For example, "5|8" becomes
                                // "5,8,".
                                this.tbSelectedGalleries.Text = string.Empty;
                                foreach (string gal in lstGalleryIDs)
                                {
                                    this.tbSelectedGalleries.Text = this.tbSelectedGalleries.Text + gal + ",";
                                }

                                this.BuildSelectedGalleriesList();
                            }

                            //xmlRolePermissionsNode
                            if (xmlModuleSettingsNode.SelectSingleNode("RolePermissions") != null && xmlModuleSettingsNode.SelectSingleNode("RolePermissions").HasChildNodes)
                            {
                                DataSet dsPermissions = new DataSet();
                                XmlNode xmlPermissionsNode = xmlModuleSettingsNode.SelectSingleNode("RolePermissions");
                                // The inner XML of RolePermissions is read as a DataSet and bound
                                // to the role grid. The user permission grid is not changed by a
                                // preset.
                                StringReader srdr = new StringReader(xmlPermissionsNode.InnerXml);
                                dsPermissions.ReadXml(srdr);
                                srdr.Close();
                                srdr.Dispose();

                                this.gvRolePermisionSettings.DataSource = dsPermissions;
                                this.gvRolePermisionSettings.DataBind();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The populate gravity gallery modeule settings.
        /// </summary>
        /// <param name="iModuleId">
        /// The i module id.
        /// </param>
        /// <param name="objSettings">
        /// The obj settings.
        /// </param>
        private void BindSettings(int iModuleId, GravityGallerySettings objSettings)
        {
            // The general controls are filled first, then the lightbox-specific settings are read
            // from storage for this portal and module.
            this.LoadSettingsIntoControls(objSettings, iModuleId);
            SmbSettings objSmb;
            SmbLiteSettings objSMBLite;
            
            //Lightbox Settings depending on type
            if (objSettings.LightboxType == LightBoxType.SMB)
            {
                objSmb = SocialMediaBoxController.GetSmbSettings(this.PortalId, iModuleId);
                this.LoadSocialMediaBoxSettings(objSmb);
            }
            else if (objSettings.LightboxType == LightBoxType.SMBLITE || objSettings.LightboxType == LightBoxType.SMBLITEDM)
            {
                objSMBLite = SmbLiteSettingsDataDB.GetSmbLiteSettings(this.PortalId, iModuleId);
                this.LoadSmbLiteSettings(objSMBLite);
            }

            //Pagination and Permissions
            rblSelectPaginationType.SelectedValue = objSettings.PaginationType.ToString();

            // Each DataSet is bound to its grid and disposed right after DataBind has run.
            DataSet Permisions = PermissionsDB.GetRolePermissionsSettings(this.PortalId, iModuleId);
            this.gvRolePermisionSettings.DataSource = Permisions;
            this.gvRolePermisionSettings.DataBind();
            Permisions.Dispose();

            DataSet uPermisions = PermissionsDB.GetUserPermissionsByMdule(iModuleId);
            this.gvUserPermisionSettings.DataSource = uPermisions;
            this.gvUserPermisionSettings.DataBind();
            uPermisions.Dispose();
        }

        /// <summary>
        /// The btn save gravity gallery settings_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void btnSaveGravityGallerySettings_Click(object sender, EventArgs e)
        {
            // The result of SaveSettings is not checked here, so the page simply posts back and
            // stays open.
            this.SaveSettings();
        }

        /// <summary>
        /// The ddl theme select_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void ddlThemeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The last segment of the selected theme path, including its leading "/", is passed as
            // the third argument; every listed theme value holds a "/".
            this.BindTemplateSelectors(this.ControlPath.Replace("Settings/", string.Empty), this.ddlThemeSelect.SelectedValue, this.ddlThemeSelect.SelectedValue.Substring(this.ddlThemeSelect.SelectedValue.LastIndexOf('/')));
        }

        /// <summary>
        /// The btn save close gravity gallery settings_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void btnSaveCloseGravityGallerySettings_Click(object sender, EventArgs e)
        {
            // The redirect happens only after a successful save; on failure the user stays on the
            // settings page.
            if (this.SaveSettings())
            {
                string sRediretFullUrl = string.Empty;
                int iFullkeyword = 0;
                // fullkeyword takes precedence over minkeyword. The value is written back from the
                // parsed integer, so "007" becomes "&fullkeyword=7" and a non-numeric value adds
                // nothing.
                if (Request.QueryString["fullkeyword"] != null && int.TryParse(Request.QueryString["fullkeyword"], out iFullkeyword))
                {
                    sRediretFullUrl = "&fullkeyword=" + iFullkeyword.ToString();
                }
                else if (Request.QueryString["minkeyword"] != null && int.TryParse(Request.QueryString["minkeyword"], out iFullkeyword))
                {
                    sRediretFullUrl = "&minkeyword=" + iFullkeyword.ToString();
                }

                // Returns to the active tab and carries the keyword parameter, if one was found.
                UrlHelpers.Redirect(Response, DotNetNuke.Common.Globals.NavigateURL(base.PortalSettings.ActiveTab.TabID, string.Empty, new string[] { sRediretFullUrl }));
            }
        }

        /// <summary>
        /// The btn cancel save gravity settings_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void btnCancelSaveGravitySettings_Click(object sender, EventArgs e)
        {
            // Same redirect as save-and-close but without saving, so unsaved changes on the form
            // are dropped.
            string sRediretFullUrl = string.Empty;
            int iFullkeyword = 0;
            if (Request.QueryString["fullkeyword"] != null && int.TryParse(Request.QueryString["fullkeyword"], out iFullkeyword))
            {
                sRediretFullUrl = "&fullkeyword=" + iFullkeyword.ToString();
            }
            else if (Request.QueryString["minkeyword"] != null && int.TryParse(Request.QueryString["minkeyword"], out iFullkeyword))
            {
                sRediretFullUrl = "&minkeyword=" + iFullkeyword.ToString();
            }

            UrlHelpers.Redirect(Response, DotNetNuke.Common.Globals.NavigateURL(base.PortalSettings.ActiveTab.TabID, string.Empty, new string[] { sRediretFullUrl }));
        }

        /// <summary>
        /// The gv role permision settings_ row data bound.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void gvRolePermisionSettings_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Runs for every row of the grid. Where a row lacks one of these controls, FindControl
            // returns null and the null checks skip that control.
            HiddenField hfIsguestUser = (HiddenField)e.Row.FindControl("hfIsguestUser");

            // Guest roles can never add or upload, so those boxes (add and upload rate) are forced
            // off and locked whatever the stored permissions say.
            if (hfIsguestUser != null && hfIsguestUser.Value == "True")
            {
                CheckBox cbAdd = (CheckBox)e.Row.FindControl("cbAdd");
                if (cbAdd != null)
                {
                    cbAdd.Checked = false;
                    cbAdd.Enabled = false;
                }

                CheckBox cbUploadRate = (CheckBox)e.Row.FindControl("cbUploadRate");
                if (cbUploadRate != null)
                {
                    cbUploadRate.Checked = false;
                    cbUploadRate.Enabled = false;
                }
            }

            // A row counts as an administrator row when its hidden value exactly equals the
            // portal's administrator role name, including case.
            HiddenField isAdminUser = (HiddenField)e.Row.FindControl("hfIsadminuser");

            if (isAdminUser != null && isAdminUser.Value == base.PortalSettings.AdministratorRoleName)
            {
                // Every permission box on an administrator row is forced on and locked, whatever
                // the stored permissions say.
                CheckBox cbImageLike = (CheckBox)e.Row.FindControl("cbImageLike");
                if (cbImageLike != null)
                {
                    cbImageLike.Checked = true;
                    cbImageLike.Enabled = false;
                }

                CheckBox cbUploadLike = (CheckBox)e.Row.FindControl("cbUploadLike");
                if (cbUploadLike != null)
                {
                    cbUploadLike.Checked = true;
                    cbUploadLike.Enabled = false;
                }

                CheckBox cbImageComment = (CheckBox)e.Row.FindControl("cbImageComment");
                if (cbImageComment != null)
                {
                    cbImageComment.Checked = true;
                    cbImageComment.Enabled = false;
                }

                CheckBox cbUploadComment = (CheckBox)e.Row.FindControl("cbUploadComment");
                if (cbUploadComment != null)
                {
                    cbUploadComment.Checked = true;
                    cbUploadComment.Enabled = false;
                }

                CheckBox cbView = (CheckBox)e.Row.FindControl("cbView");
                if (cbView != null)
                {
                    cbView.Checked = true;
                    cbView.Enabled = false;
                }

                CheckBox cbImageRate = (CheckBox)e.Row.FindControl("cbImageRate");
                if (cbImageRate != null)
                {
                    cbImageRate.Checked = true;
                    cbImageRate.Enabled = false;
                }

                CheckBox cbAudioRate = (CheckBox)e.Row.FindControl("cbAudioRate");
                if (cbAudioRate != null)
                {
                    cbAudioRate.Checked = true;
                    cbAudioRate.Enabled = false;
                }

                CheckBox cbVideoRate = (CheckBox)e.Row.FindControl("cbVideoRate");
                if (cbVideoRate != null)
                {
                    cbVideoRate.Checked = true;
                    cbVideoRate.Enabled = false;
                }

                // For a row that matches both checks, this later step wins and leaves Add and Upload
                // Rate checked.
                CheckBox cbAdd = (CheckBox)e.Row.FindControl("cbAdd");
                if (cbAdd != null)
                {
                    cbAdd.Checked = true;
                    cbAdd.Enabled = false;
                }

                CheckBox cbUploadRate = (CheckBox)e.Row.FindControl("cbUploadRate");
                if (cbUploadRate != null)
                {
                    cbUploadRate.Checked = true;
                    cbUploadRate.Enabled = false;
                }
            }
        }

        #endregion        
    }
}
