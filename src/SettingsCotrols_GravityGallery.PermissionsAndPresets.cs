/*
 * Handles the postbacks of the gallery module's settings page: a per-user permission grid, panels
 * that open and close with their checkboxes, and saving or applying presets. The user grid is
 * rebuilt on each add or remove. A DataTable in the shared dataSet field is filled from the
 * controls now in gvUserPermisionSettings and then bound back to the grid. Presets are written as
 * XML files in a folder per portal and applied through LoadPresetFile. Settings copied from
 * another module go from galleryController.LoadSettings to BindSettings.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;


using DotNetNuke.Entities.Users;

using DotNetNuke.Entities.Modules;
using System.IO;
using DotNetNuke.Services.Localization;


namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : PortalModuleBase
    {
        #region User Permisions

        /// <summary>
        /// Adds a portal user to the permission grid with every permission off. The current grid
        /// rows, checkbox states included, are copied into a table first, so ticks made since the
        /// last bind survive the rebind.
        /// </summary>
        protected void lbUsernameAddPermissions_Click(object sender, EventArgs e)
        {
            // Trimming keeps stray spaces typed around the name from making the lookup miss.
            string un = tbUserNameToAdd.Text.Trim();

            // The lookup is scoped to the current portal, so a user who exists only on another
            // portal is reported as not found.
            UserInfo ui = UserController.GetUserByName(this.PortalId, un);

            // An unknown user only sets the message; the grid and dataSet are left as they were.
            if (ui == null)
            {

                this.lblAdduserMessage.Text = Localization.GetString("User_Not_Found", this.LocalResourceFile);

                return;
            }

            DataRow dr;

            // The table is built and filled from the grid only when dataSet holds no table yet; if
            // one already exists, its rows are used as they stand and the grid is not read again.
            if (dataSet.Tables.Count == 0)
            {

                dataSet.Tables.Add("datasourceUsers");

                dataSet.Tables[0].Columns.Add("UserID", typeof(int));
                dataSet.Tables[0].Columns.Add("Username", typeof(String));
                dataSet.Tables[0].Columns.Add("CanView", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanAdd", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanImageLike", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanUploadLike", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanImageComment", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanUploadComment", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanImageRate", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanAudioRate", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanVideoRate", typeof(bool));
                dataSet.Tables[0].Columns.Add("CanUploadRate", typeof(bool));

                // Each grid row must carry the hidden fields hfUserID and hfEmptyUsername and all
                // ten permission checkboxes, or the cast of a null FindControl result fails when
                // its value is read.
                foreach (GridViewRow gvir in gvUserPermisionSettings.Rows)
                {
                    dr = dataSet.Tables[0].NewRow();
                    // Convert.ToInt32 throws on a non-numeric hidden value, while the duplicate
                    // check below uses TryParse and just skips such a row.
                    dr["UserID"] = Convert.ToInt32(((HiddenField)gvir.FindControl("hfUserID")).Value);
                    dr["Username"] = ((HiddenField)gvir.FindControl("hfEmptyUsername")).Value;
                    dr["CanView"] = ((CheckBox)gvir.FindControl("cbView")).Checked;
                    dr["CanAdd"] = ((CheckBox)gvir.FindControl("cbAdd")).Checked;
                    dr["CanImageLike"] = ((CheckBox)gvir.FindControl("cbImageLike")).Checked;
                    dr["CanUploadLike"] = ((CheckBox)gvir.FindControl("cbUploadLike")).Checked;
                    dr["CanImageComment"] = ((CheckBox)gvir.FindControl("cbImageComment")).Checked;
                    dr["CanUploadComment"] = ((CheckBox)gvir.FindControl("cbUploadComment")).Checked;
                    dr["CanImageRate"] = ((CheckBox)gvir.FindControl("cbImageRate")).Checked;
                    dr["CanAudioRate"] = ((CheckBox)gvir.FindControl("cbAudioRate")).Checked;
                    dr["CanVideoRate"] = ((CheckBox)gvir.FindControl("cbVideoRate")).Checked;
                    dr["CanUploadRate"] = ((CheckBox)gvir.FindControl("cbUploadRate")).Checked;
                    dataSet.Tables[0].Rows.Add(dr);
                    dataSet.Tables[0].AcceptChanges();
                }
            }

            // The duplicate check walks the grid rows, not the table. For example, with grid IDs 5
            // and 9, adding the user with ID 9 sets contained and only shows the message.
            bool contained = false;
            int ID = 0;


            foreach (GridViewRow gvir in gvUserPermisionSettings.Rows)
            {
                HiddenField hfEmptyUserID = (HiddenField)gvir.FindControl("hfUserID");

                // Rows whose hidden ID does not parse as a number are ignored by the duplicate
                // check.
                if (int.TryParse(hfEmptyUserID.Value, out ID))
                {
                    if (ui.UserID == ID)
                        contained = true;
                }

            }
            if (contained)
            {
                this.lblAdduserMessage.Text = Localization.GetString("User_Exists_In_Grid", this.LocalResourceFile);

            }
            else
            {
                // A new user starts with all ten permissions false; the administrator ticks boxes
                // on the redrawn row afterwards.
                dr = dataSet.Tables[0].NewRow();
                dr["UserID"] = ui.UserID;
                dr["Username"] = ui.Username;
                dr["CanView"] = false;
                dr["CanAdd"] = false;
                dr["CanImageLike"] = false;
                dr["CanUploadLike"] = false;
                dr["CanImageComment"] = false;
                dr["CanUploadComment"] = false;
                dr["CanImageRate"] = false;
                dr["CanAudioRate"] = false;
                dr["CanVideoRate"] = false;
                dr["CanUploadRate"] = false;
                dataSet.Tables[0].Rows.Add(dr);
                dataSet.Tables[0].AcceptChanges();
                // Binding the whole dataSet redraws the grid with the copied rows plus the new one
                // at the end.
                gvUserPermisionSettings.DataSource = dataSet;
                gvUserPermisionSettings.DataBind();
                gvUserPermisionSettings.Dispose();

                // Clear USerName textbox


                this.tbUserNameToAdd.Text = string.Empty;

            }
            dataSet.Dispose();


        }
        /// <summary>
        /// Removes one user from the permission grid. The table is rebuilt from every grid row
        /// except the one whose ID is in CommandArgument, then bound back, so the checkbox states
        /// of the remaining users are kept.
        /// </summary>
        protected void gvUserNotificationSettings_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Other command names do nothing here.
            if (e.CommandName == "RemoveUser")
            {
                int ID = 0;
                // A CommandArgument that is not an integer leaves the grid unchanged.
                if (int.TryParse(e.CommandArgument.ToString(), out ID))
                {
                    // The rebuild and rebind happen only when dataSet holds no table; when it
                    // already has one, this handler leaves the grid as it is.
                    if (dataSet.Tables.Count == 0)
                    {

                        dataSet.Tables.Add("datasourceUsers");

                        dataSet.Tables[0].Columns.Add("UserID", typeof(int));
                        dataSet.Tables[0].Columns.Add("Username", typeof(String));
                        dataSet.Tables[0].Columns.Add("CanView", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanAdd", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanImageLike", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanUploadLike", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanImageComment", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanUploadComment", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanImageRate", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanAudioRate", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanVideoRate", typeof(bool));
                        dataSet.Tables[0].Columns.Add("CanUploadRate", typeof(bool));

                        int cmpID = 0;
                        DataRow dr;

                        foreach (GridViewRow gvir in this.gvUserPermisionSettings.Rows)
                        {

                            HiddenField hfEmptyUserID = (HiddenField)gvir.FindControl("hfUserID");

                            // Rows whose hidden ID fails to parse are not copied, so they also
                            // drop out of the rebound grid.
                            if (int.TryParse(hfEmptyUserID.Value, out cmpID))
                            {
                                // For example, grid IDs 3, 7 and 12 with CommandArgument 7 give a
                                // table with rows 3 and 12 only.
                                if (ID != cmpID)
                                {
                                    dr = dataSet.Tables[0].NewRow();
                                    dr["UserID"] = cmpID;
                                    dr["Username"] = ((HiddenField)gvir.FindControl("hfEmptyUsername")).Value;
                                                                        
                                    dr["CanView"] = ((CheckBox)gvir.FindControl("cbView")).Checked;
                                    dr["CanAdd"] = ((CheckBox)gvir.FindControl("cbAdd")).Checked;
                                    dr["CanImageLike"] = ((CheckBox)gvir.FindControl("cbImageLike")).Checked;
                                    dr["CanUploadLike"] = ((CheckBox)gvir.FindControl("cbUploadLike")).Checked;

                                    dr["CanImageComment"] = ((CheckBox)gvir.FindControl("cbImageComment")).Checked;
                                    dr["CanUploadComment"] = ((CheckBox)gvir.FindControl("cbUploadComment")).Checked;
                                    dr["CanImageRate"] = ((CheckBox)gvir.FindControl("cbImageRate")).Checked;
                                    dr["CanAudioRate"] = ((CheckBox)gvir.FindControl("cbAudioRate")).Checked;
                                    dr["CanVideoRate"] = ((CheckBox)gvir.FindControl("cbVideoRate")).Checked;
                                    dr["CanUploadRate"] = ((CheckBox)gvir.FindControl("cbUploadRate")).Checked;

                                    dataSet.Tables[0].Rows.Add(dr);
                                    dataSet.AcceptChanges();
                                }

                            }

                        }

                        gvUserPermisionSettings.DataSource = dataSet;
                        gvUserPermisionSettings.DataBind();
                        dataSet.Dispose();

                    }

                    dataSet.Dispose();

                    
                }


            }


        }
        #endregion
        #region ValidationControlOptions

        /// <summary>
        /// Shows or hides the category display options. Each chained assignment gives the same
        /// "open" or "close" class to lblCategoriesSectionToggle and to the external or widget
        /// label.
        /// </summary>
        protected void cbDisplayCategoriesPage_CheckedChanged(object sender, EventArgs e)
        {



            if (cbDisplayCategoriesPage.Checked)
            {



                lblExternalCategoriesSectionToggle.CssClass = lblCategoriesSectionToggle.CssClass = "open";
                lblWidgetCategoriesSectionToggle.CssClass = lblCategoriesSectionToggle.CssClass = "open";



                // Hiding is done with an inline display style, not Visible, so the panel's
                // controls are still rendered and posted back while collapsed.
                this.pnlCategoryDisplayOptions.Attributes.Add("style", "display:block;");
            }
            else
            {
                lblExternalCategoriesSectionToggle.CssClass = lblCategoriesSectionToggle.CssClass = "close";
                lblWidgetCategoriesSectionToggle.CssClass = lblCategoriesSectionToggle.CssClass = "close";

                this.pnlCategoryDisplayOptions.Attributes.Add("style", "display:none;");
            }
        }

        /// <summary>
        /// Same pattern as the categories toggle, for the gallery options panel and its three
        /// section labels.
        /// </summary>
        protected void cbDisplayGalleriesPage_CheckedChanged(object sender, EventArgs e)
        {

            if (cbDisplayGalleriesPage.Checked)
            {
                lblExternalGalleriesSectionToggle.CssClass = lblGalleriesSectionToggle.CssClass = "open";
                lblWidgetGalleriesSectionToggle.CssClass = lblGalleriesSectionToggle.CssClass = "open";

                this.pnlGalleryOptions.Attributes.Add("style", "display:block;");
            }
            else
            {
                lblExternalGalleriesSectionToggle.CssClass = lblGalleriesSectionToggle.CssClass = "close";
                lblWidgetGalleriesSectionToggle.CssClass = lblGalleriesSectionToggle.CssClass = "close";

                this.pnlGalleryOptions.Attributes.Add("style", "display:none;");
            }
        }

        /// <summary>
        /// Same pattern for the item list options, with only the external label besides
        /// lblItemsSectionToggle.
        /// </summary>
        protected void cbDisplayListItemPage_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDisplayListItemPage.Checked)
            {
                lblExternalItemsSectionToggle.CssClass = lblItemsSectionToggle.CssClass = "open";
                this.pnlItemListOptions.Attributes.Add("style", "display:block;");
            }
            else
            {
                lblExternalItemsSectionToggle.CssClass = lblItemsSectionToggle.CssClass = "close";
                this.pnlItemListOptions.Attributes.Add("style", "display:none;");

            }
        }

        /// <summary>
        /// Same pattern for the details page options panel and its two labels.
        /// </summary>
        protected void cbDisplayDetailsPage_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDisplayDetailsPage.Checked)
            {
                lblExternalDetailsSectionToggle.CssClass = lblDetailsSectionToggle.CssClass = "open";
                this.pnlDetailsPageOptions.Attributes.Add("style", "display:block;");
            }
            else
            {
                lblExternalDetailsSectionToggle.CssClass = lblDetailsSectionToggle.CssClass = "close";
                this.pnlDetailsPageOptions.Attributes.Add("style", "display:none;");
            }

        }
        #endregion
        #region Galleries
        /// <summary>
        /// Ticking "display all galleries" hides the gallery selection; with Visible false the
        /// container is not rendered at all.
        /// </summary>
        protected void cbCategoryDisplayAllGalleries_CheckedChanged(object sender, EventArgs e)
        {
            this.gallerySelectionContainer.Visible = !cbCategoryDisplayAllGalleries.Checked;
        }
        /// <summary>
        /// Only the range validator for the chosen unit is enabled: "True" is pixels, "False"
        /// percent. Otherwise, a percent value would be checked against the pixel limits, or the
        /// other way round.
        /// </summary>
        protected void rblMapWidthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rblMapWidthType.SelectedValue == "True")
            {
                // Setting Visible as well as Enabled keeps the inactive validator out of the page,
                // so its message cannot show either.
                this.rvGoogleMapsWidthPixels.Enabled = true;
                this.rvGoogleMapsWidthPixels.Visible = true;
                this.rvGoogleMapsWidthPercent.Enabled = false;
                this.rvGoogleMapsWidthPercent.Visible = false;
            }
            else
            {
                this.rvGoogleMapsWidthPercent.Enabled = true;
                this.rvGoogleMapsWidthPercent.Visible = true;
                this.rvGoogleMapsWidthPixels.Enabled = false;
                this.rvGoogleMapsWidthPixels.Visible = false;
            }
        }
        #endregion
        #region Social Integration

        protected void cbDetailsDisplayLikeButtons_CheckedChanged(object sender, EventArgs e)
        {
            // The social button selection is only rendered while the details page like buttons are
            // turned on.
            this.divDetailsSocialButtonSelection.Visible = this.cbDetailsDisplayLikeButtons.Checked;
        }
        protected void cbItemsListDisplayLikeButtons_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the item list's social button selection.
            this.divItemListSocialButtonSelection.Visible = this.cbItemsListDisplayLikeButtons.Checked;
        }
        #endregion
        #region Presets
        /// <summary>
        /// Both branches do the same work: reload the first page of categories sorted by name,
        /// rebuild the selected category list, set tbSelectedGalleries to "0" and rebuild the
        /// gallery list.
        /// </summary>
        protected void ddlPortalSharing_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlPortalSharing.SelectedValue != "0")
            {
                LoadCategoriesPage(1, pageSize, "CategoryName ASC", false);
                BuildSelectedCategoriesList();
                this.tbSelectedGalleries.Text = "0";
                BuildSelectedGalleriesList();
            }
            else
            {
                LoadCategoriesPage(1, pageSize, "CategoryName ASC", false);
                BuildSelectedCategoriesList();
                this.tbSelectedGalleries.Text = "0";
                BuildSelectedGalleriesList();
            }
        }
        /// <summary>
        /// Saves this module's settings as a named XML preset file in a folder for the current
        /// portal. The message label is made visible first, so each exit path below shows its text.
        /// </summary>
        protected void btnSavePreset_Click(object sender, EventArgs e)
        {
            this.lblSavePresetMessage.Visible = true;
            // define path for presets
            string presetsPath = this.ControlPath.Replace("/SettingsControls/", "") + "Presets/" + this.PortalId.ToString();
            // make sure it exists.
            if (!Directory.Exists(Server.MapPath(presetsPath)))
            {
                // The folder is created before the name is checked, so it exists even when the
                // name is then rejected.
                Directory.CreateDirectory(Server.MapPath(presetsPath));
            }
            // Make sure the file name does not contain invalid characters.
            if (tbSavePreset.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                lblSavePresetMessage.CssClass = "NormalRed";
                lblSavePresetMessage.Text = "Illegalfilename";
                return;
            }
            else if (File.Exists(Server.MapPath(Path.Combine(presetsPath, tbSavePreset.Text) + ".xml")))
            {
                lblSavePresetMessage.CssClass = "NormalRed";
                lblSavePresetMessage.Text = "Presetalredyexists";
                return;
            }


            // The file starts with a serialized info block whose description, thumbnail and demo
            // fields are empty strings, followed by the settings XML.
            GravityGalleryPresetInfo gInfo = new GravityGalleryPresetInfo();
            gInfo.Name = tbSavePreset.Text;
            gInfo.Description = string.Empty;
            gInfo.Thumbnail = string.Empty;
            gInfo.OnlineDemo = string.Empty;
            StringBuilder galleryPresetInfoBuilder = new StringBuilder();
            galleryPresetInfoBuilder.Append(GravityPresetController.SerializeToString(gInfo));

            // The settings come from galleryController.LoadSettings for this module, not from the
            // form controls on the page.
            GravityGallerySettings tmpSettings = galleryController.LoadSettings(this.ModuleId);
            galleryPresetInfoBuilder.Append(GravityPresetController.CreateGravityPresetXML(this.PortalSettings, tmpSettings).ToString());
            // The content is wrapped between a comment holding the module's version and a closing
            // end comment, with CRLF line breaks.
            string Output = "<!-- LanraVexNews Version " + this.ModuleConfiguration.DesktopModule.Version + " -->\r\n" + galleryPresetInfoBuilder.ToString() + "\r\n<!-- End of Preset -->";
            // Write to the file, hopefully we have write permissions.
            using (StreamWriter outfile = new StreamWriter(Server.MapPath(Path.Combine(presetsPath, tbSavePreset.Text) + ".xml")))
            {
                outfile.WriteLine(Output);
                outfile.Close();
            }
            // The saved message is set only after the writer has finished.
            this.lblSavePresetMessage.Text = "Presetsaved";
        }

        /// <summary>
        /// Only the "Apply" command is handled; its CommandArgument is passed unchanged to
        /// LoadPresetFile.
        /// </summary>
        protected void dlGravityPresets_ItemCommand(object source, DataListCommandEventArgs e)
        { if (e.CommandName == "Apply")
            {
                LoadPresetFile(e.CommandArgument.ToString());
            }
        }
        protected void ddlUserCreatedPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value "0" is taken as the list's empty choice and loads nothing.
            if (this.ddlUserCreatedPresets.SelectedValue != "0")
            {
                LoadPresetFile(this.ddlUserCreatedPresets.SelectedValue);
            }

        }

        /// <summary>
        /// Loads the settings of another module chosen from the list and binds them into this
        /// page's controls.
        /// </summary>
        protected void ddlSettingsFromOtherModulesOnThePortal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ddlSettingsFromOtherModulesOnThePortal.SelectedValue != "0")
            {
                // Convert.ToInt32 throws if a list value other than "0" is not an integer.
                int selectedModuleId = Convert.ToInt32(this.ddlSettingsFromOtherModulesOnThePortal.SelectedValue);

                GravityGallerySettings settingRes = galleryController.LoadSettings(selectedModuleId);

                // A result with ModuleID 0 counts as not found, and nothing is bound.
                if (settingRes.ModuleID != 0)
                {
                    BindSettings(selectedModuleId, settingRes);
                }



            }
        }

        #endregion
    }
}
