/*
 * Fills a gallery module's settings form from a saved settings object, a portal-wide settings
 * record and a separate per-module record. Each control is set from its stored value, and list
 * selections are applied only when the stored value exists in the list. Many change handlers are
 * then called with null arguments so that dependent controls follow the loaded values. Later steps
 * overwrite earlier ones: community mode, a missing Google API key or missing reCAPTCHA keys force
 * options off or on whatever was stored. A second method hides the category option rows and shows
 * them again according to the tokens found in a template file.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DotNetNuke.Entities.Modules;
using TabController = DotNetNuke.Entities.Tabs.TabController;
using System.IO;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : PortalModuleBase
    {

        /// <summary>
        /// Order matters throughout: a list or checkbox gets its value first, then its change
        /// handler is replayed, and only after that are the controls that follow it filled.
        /// moduleId selects the module's categories and galleries, while the journal record further
        /// down is looked up by the ModuleId property.
        /// </summary>
        private void LoadSettingsIntoControls(GravityGallerySettings settings, int moduleId)
        {

            #region General

            // Guard pattern used for most lists: a stored value that is not among the list items
            // is skipped, and the list keeps the selection it already had.
            if (ddlPortalSharing.Items.FindByValue(settings.PortalSharing.ToString()) != null)
            {
                ddlPortalSharing.SelectedValue = settings.PortalSharing.ToString();
            }
            #endregion


            #region Display options

            // Fills page 1 of the category list, using the pageSize field, before the module's
            // selected categories are marked further down.
            LoadCategoriesPage(1, pageSize, string.Empty, false);

            // From this portal-wide record only the Google API key and the two reCAPTCHA keys are
            // read, and they decide whether the maps and captcha options can be used at all.
            var currentPortalGallerySettings = new PortalSettingsController().LoadSettings(PortalId);


            if (ddlThemeSelect.Items.FindByValue(settings.ThemeFolder) != null)
            {
                ddlThemeSelect.SelectedValue = settings.ThemeFolder;
            }

            // Runs whether or not the stored theme was found. The stored style is looked up only
            // after it returns, so the lookup uses the style list as the handler leaves it.
            ddlThemeSelect_SelectedIndexChanged(null, null);
            // An empty or null stored style leaves the style selection untouched.
            if (!string.IsNullOrEmpty(settings.ThemeCssStlyeClass))
            {
                if (ddlStyleSelect.Items.FindByValue(settings.ThemeCssStlyeClass) != null)
                {
                    ddlStyleSelect.SelectedValue = settings.ThemeCssStlyeClass;
                }
            }

            // Unlike the theme handler, each template handler is replayed only when its stored
            // template was found in the list.
            if (ddlCategoryTemplateSelect.Items.FindByValue(settings.CategoryTemplate) != null)
            {
                ddlCategoryTemplateSelect.SelectedValue = settings.CategoryTemplate;
                ddlCategoryTemplateSelect_SelectedIndexChanged(null, null);
            }

            if (ddlGalleryTemplateSelect.Items.FindByValue(settings.GalleryTemplate) != null)
            {
                ddlGalleryTemplateSelect.SelectedValue = settings.GalleryTemplate;
                ddlGalleryTemplateSelect_SelectedIndexChanged(null, null);
            }
      
            
            if (ddlItemsTemplateSelect.Items.FindByValue(settings.ItemTemplate) != null)
            {
                ddlItemsTemplateSelect.SelectedValue = settings.ItemTemplate;
                ddlItemsTemplateSelect_SelectedIndexChanged(null, null);
            }
      
            if (ddlDetailsTemplateSelect.Items.FindByValue(settings.DetailsTemplate) != null)
            {
                ddlDetailsTemplateSelect.SelectedValue = settings.DetailsTemplate;
                ddlDetailsTemplateSelect_SelectedIndexChanged(null, null);
            }

            List<CategoryInfo> categoryInfoList = galleryController.LoadModuleCategories(moduleId);
            if (categoryInfoList.Count > 0)
            {
                // Selected IDs are stored with a ',' before and after each one, so three
                // categories 4, 7 and 9 give ",4,7,9,". With no categories the text box is left
                // untouched.
                tbSelectedCategories.Text = ",";
                foreach (CategoryInfo category in categoryInfoList)
                {
                    tbSelectedCategories.Text = tbSelectedCategories.Text + category.CategoryID.ToString() + ",";
                }
            }

            // Both calls run after the text box already holds the ",id,id," string for this
            // module, or its earlier text when the module has no categories.
            BuildSelectedCategoriesList();
            btnSelectGaleriesFromCategories_Click(null, null);

            // Asks for page 1 with a page size of 10000, so the module's galleries, up to that
            // count, come back in a single call.
            GalleryInfoPaggingResults selectedgalleries = galleryController.LoadGalleriesbyModuleWithPagging(moduleId, 1, 10000);

            // Unlike the category text, this is reset to "," even when the module has no
            // galleries.
            tbSelectedGalleries.Text = ",";
            foreach (GalleryInfo gallery in selectedgalleries.GalleryInfoList)
            {
                tbSelectedGalleries.Text = tbSelectedGalleries.Text + gallery.GalleryID.ToString() + ",";
            }

            // At this point the text box holds ",id,...,", or just "," when the module has no
            // galleries.
            BuildSelectedGalleriesList();

            #endregion


            #region Items list

            // Plain values from here on: booleans go to checkboxes, and numbers become text
            // through ToString.
            cbDisplayListItemPage.Checked = settings.DisplayItems;
            tbItemsListThumbnailwidth.Text = settings.ItemsListThumbnailWidth.ToString();
            tbItemsListThumbnailheight.Text = settings.ItemsListThumbnailHeight.ToString();
            tbNumberOfItemsListItemsPerPage.Text = settings.NumberOfItemsListItemsPerPage.ToString();
            tbNumberOfItemsListPagingLinks.Text = settings.NumberOfItemsListPagingLinks.ToString();

            #endregion


            #region Galleries

            tbGalleryThumbnailwidth.Text = settings.GalleryThumbnailWidth.ToString();
            tbGalleryThumbnailheight.Text = settings.GalleryThumbnailHeight.ToString();
            tbNumberofgallerypaginglinks.Text = settings.Numberofgallerypaginglinks.ToString();
            tbNumberofgalleryitemsperpage.Text = settings.Numberofgalleryitemsperpage.ToString();
            cbDisplayGalleriesPage.Checked = settings.DisplayGalleries;

            #endregion


            #region Details

            tbDetailsThumbnailWidth.Text = settings.DetailsThumbnailWidth.ToString();
            tbDtailsThumbnailHeight.Text = settings.DetailsThumbnailHeight.ToString();

            #endregion


            #region General Display Settings




            cbItemsListDisplayTitle.Checked = settings.ItemsListDisplayTitle;


            cbItemsListDisplaySubtitle.Checked = settings.ItemsListDisplaySubtitle;


            cbItemsListDisplayDescription.Checked = settings.ItemsListDisplayDescription;


            cbItemsListDisplayUploaderInfo.Checked = settings.ItemsListDisplayUploaderInfo;


            cbItemsListDisplayItemNumberOfViews.Checked = settings.ItemsListDisplayItemNumberOfViews;


            cbItemsListDisplayNumberOfLikes.Checked = settings.ItemsListDisplayNumberOfLikes;


            cbItemsListDisplayMediaDownload.Checked = settings.ItemsListDisplayNumberOfDownloads;


            cbItemsListDisplayMediaRatingValue.Checked = settings.ItemsListDisplayMediaRatingValue;



            cbItemsListDisplayItemsShareButtons.Checked = settings.ItemsListDisplayItemsShareButtons;


            cbItemsListDisplayumberOfComments.Checked = settings.ItemsListDisplayNumberOfComments;


            cbItemsListDisplayMediaType.Checked = settings.ItemsListDisplayMediaType;


            cbItemListDisplayBreadCrumbs.Checked = settings.ItemListDisplayBreadCrumbs;


            // These values are loaded even when their rows are hidden by
            // ShowTemplateTokenSections, because hiding a container does not clear the controls
            // inside it.
            cbCategoryShowTitle.Checked = settings.CategoryDisplayTitle;


            cbCategoryShowDescription.Checked = settings.CategoryDisplayDescription;


            tbCategoryTitleLimit.Text = settings.CategoryTitleLimit.ToString();


            tbCategoryDescriptionLimit.Text = settings.CategoryDescriptionLimit.ToString();


            tbGalleryTitleLimit.Text = settings.GalleryTitleLimit.ToString();


            tbGalleryDescriptionLimit.Text = settings.GalleryDescriptionLimit.ToString();


            tbItemTitleLimit.Text = settings.ItemTitleLimit.ToString();

            tbItemDescriptionLimit.Text = settings.ItemDescriptionLimit.ToString();

            tbItemSubtitleLimit.Text = settings.ItemSubtitleLimit.ToString();

            #endregion










            cbCategoryDisplaySharingButtons.Checked = settings.CategoryDisplaySharingButtons;

            cbGalleryDisplayNewsLink.Checked = settings.GalleryDisplayNewsLink;

            cbItemsListDisplayNewsLink.Checked = settings.ItemsListDisplayNewsLink;

            cbGalleryDisplaySharingButtons.Checked = settings.GalleryDisplaySharingButtons;

            cbGalleryDisplayNumberOfGalleryImages.Checked = settings.GalleryDisplayNumberOfGalleryImages;
            cbGalleryDisplayNumnberOfGalleryAudios.Checked = settings.GalleryDisplayNumberOfGalleryAudios;
            cbGalleryDisplayNumnberOfGalleryVideos.Checked = settings.GalleryDisplayNumberOfGalleryVideos;

            cbGalleryDisplayNumberOfGalleryViews.Checked = settings.GalleryDisplayNumberOfGalleryViews;

            cbDetailsDisplayEmailLink.Checked = settings.DetailsDisplayEmailLink;

            cbDetailsDisplayEnableUserImageReport.Checked = settings.DetailsDisplayEnableUserImageReport;

            cbItemsListDisplayEmailLink.Checked = settings.ItemsListDisplayEmailLink;

            cbItemsListEnableUserImageReport.Checked = settings.ItemsListEnableUserImageReport;



            cbDetailsDisplayTitle.Checked = settings.DetailsDisplayTitle;

            cbDetailsDisplayDescription.Checked = settings.DetailsDisplayDescription;

            cbDetailsDisplaySubtitle.Checked = settings.DetailsDisplaySubtitle;

            cbDetailsDisplayNumberOfComments.Checked = settings.DetailsDisplayNumberOfComments;

            cbDetailsDisplayItemsShareButtons.Checked = settings.DetailsDisplayItemsShareButtons;

            cbDetailsDisplayMediaRatingValue.Checked = settings.DetailsDisplayMediaRatingValue;

            cbDetailsDisplayNumberOfDownloads.Checked = settings.DetailsDisplayNumberOfDownloads;

            cbDetailsDisplayNumberOfLikes.Checked = settings.DetailsDisplayNumberOfLikes;

            cbDetailsDisplayItemNumberOfViews.Checked = settings.DetailsDisplayItemNumberOfViews;

            cbDetailsDisplayUploaderInfo.Checked = settings.DetailsDisplayUploaderInfo;
            cbDetailsDisplayDisplayUsersWhoLikedMedia.Checked = settings.DisplayUsersWhoLikedMedia;
            tbDetailsNumberOfUsersWhoLikedMedia.Text = settings.NumberOfUsersWhoLikedMedia.ToString();

            cbDetailsDisplayExifData.Checked = settings.DetailsDisplayExifData;

            cbDetailsDisplayNewsLink.Checked = settings.DetailsDisplayNewsLink;

            cbDetailsDisplayMediaType.Checked = settings.DetailsDisplayMediaType;

            cbDetailsDisplayBreadCrumbs.Checked = settings.DetailsDisplayBreadCrumbs;


            cbGalleryDisplayTitle.Checked = settings.GalleryDisplayTitle;

            cbGalleryDisplayDescription.Checked = settings.GalleryDisplayDescription;

            cbGalleryDisplayBreadCrumbs.Checked = settings.GalleryDisplayBreadCrumbs;

            cbGalleryDisplayOwnerInfo.Checked = settings.GalleryDisplayAutorInfo;

            cbGalleryDisplayNumberOfGalleryItems.Checked = settings.GalleryDisplayNumberOfGalleryItems;



            cbCategoryDisplayAllGalleries.Checked = settings.CategoryDisplayAllGalleries;

            // Replayed right after the checkbox gets its stored value, so the handler sees the
            // loaded state before the remaining category fields are filled.
            cbCategoryDisplayAllGalleries_CheckedChanged(null, null);

            cbCategoryDisplayNumberOfGalleries.Checked = settings.CategoryDisplayNumberOfGalleries;

            tbCategoryThumbnailWidth.Text = settings.CategoryThumbnailWidth.ToString();

            tbCategoryThumbnailHeight.Text = settings.CategoryThumbnailHeight.ToString();

            tbNumberOfCategoryPagingLinks.Text = settings.NumberOfCategoryPagingLinks.ToString();

            tbNumberofcategoryitemsperpage.Text = settings.Numberofcategoryitemsperpage.ToString();

            // In community mode this value is overwritten further down with false.
            cbDisplayCategoriesPage.Checked = settings.DisplayCategories;


            cbRSSIncludeImageInDescription.Checked = settings.IncludeImageInRssDescription;

            tbNumerOfRSSLinks.Text = settings.NumberOfRSSLinks.ToString();



            // The enum is cast to its integer and written as text, so a stored Resizing of 2
            // selects the item whose value is "2". If no item has that value, the current choice
            // stays.
            if (rblSelectResiznigMethod.Items.FindByValue(((int)settings.Resizing).ToString()) != null)
            {
                rblSelectResiznigMethod.SelectedValue = ((int)settings.Resizing).ToString();
            }


            cbUseMasonryLayout.Checked = settings.UseMasonryLayout;

            cbEnableWebpImages.Checked = settings.EnableWebpImages;
            tbWebpImageQuality.Text = settings.WebpImageQuality.ToString();

            cbDisplayDetailsPage.Checked = settings.DisplayDetails;

            // Written in the same integer-as-text form as the resizing list.
            rblLigtBoxSelection.SelectedValue = ((int)settings.LightboxType).ToString();



            // Only the values "LanraVexGallerySelectVideo", "ImageFile" and
            // "LanraVexGallerySelectAudio" are mapped; any other item in the list
            // keeps its current selection.
            foreach (ListItem mediaItem in cblMediaSelect.Items)
            {
                switch (mediaItem.Value)
                {
                    case "LanraVexGallerySelectVideo":
                        mediaItem.Selected = settings.ShowVideos;
                        break;
                    case "ImageFile":
                        mediaItem.Selected = settings.ShowImages;
                        break;
                    case "LanraVexGallerySelectAudio":
                        mediaItem.Selected = settings.ShowAudio;
                        break;
                }
            }
            // Written with ToString alone, without the int cast used for the enum lists above, so
            // a list item must carry exactly the text this produces.
            rblAvatarProvider.SelectedValue = settings.AvatarSource.ToString();






            cbGalleryDisplayShowRss.Checked = settings.GalleryDisplayShowRss;
            cbItemsListDisplayShowRss.Checked = settings.ItemsListDisplayShowRss;
            cbCategoryDisplayShowRSS.Checked = settings.CategoryDisplayShowRss;


            #region Like buttons
            // All child boxes are set before the handler is replayed, so the handler runs on the
            // final loaded state of the group.
            cbDetailsDisplayLikeButtons.Checked = settings.DetailsDisplayLikeButtons;
            cbDetailsDisplayLikeButtonFacebook.Checked = settings.DetailsDisplayLikeButtonFacebook;
            cbDetailsDisplayLikeButtonGooglePlus.Checked = settings.DetailsDisplayLikeButtonGooglePlus;
            cbDetailsDisplayLikeButtonTwitter.Checked = settings.DetailsDisplayLikeButtonTwitter;
            cbDetailsDisplayLikeButtonPinterest.Checked = settings.DetailsDisplayLikeButtonPinterest;
            cbDetailsDisplayLikeButtonLinkedIn.Checked = settings.DetailsDisplayLikeButtonLinkedIn;
            cbDetailsDisplayLikeButtons_CheckedChanged(null, null);


            cbItemsListDisplayLikeButtons.Checked = settings.ItemsListDisplayLikeButtons;
            cbItemsListDisplayLikeButtonFacebook.Checked = settings.ItemsListDisplayLikeButtonFacebook;
            cbItemsListDisplayLikeButtonGooglePlus.Checked = settings.ItemsListDisplayLikeButtonGooglePlus;
            cbItemsListDisplayLikeButtonTwitter.Checked = settings.ItemsListDisplayLikeButtonTwitter;
            cbItemsListDisplayLikeButtonPinterest.Checked = settings.ItemsListDisplayLikeButtonPinterest;
            cbItemsListDisplayLikeButtonLinkedIn.Checked = settings.ItemsListDisplayLikeButtonLinkedIn;
            // Same order as the details group: the five network boxes are set first, then the
            // handler runs.
            cbItemsListDisplayLikeButtons_CheckedChanged(null, null);


            #endregion

            #region Display items opening


            cbDetailsOpenMediaUrl.Checked = settings.DetailsOpenMediaUrl;
            // The target is stored as an enum and matched as its integer text, guarded like the
            // other lists.
            if (ddlDetailsOpenMediaUrlTarge.Items.FindByValue(((int)settings.DetailsOpenMediaUrlTarget).ToString()) != null)
            {
                ddlDetailsOpenMediaUrlTarge.SelectedValue = ((int)settings.DetailsOpenMediaUrlTarget).ToString();
            }

            cbItemsListOpenMediaUrl.Checked = settings.ItemsListOpenMediaUrl;
            if (ddlItemsListOpenMediaUrlTarge.Items.FindByValue(((int)settings.ItemsListOpenMediaUrlTarget).ToString()) != null)
            {
                ddlItemsListOpenMediaUrlTarge.SelectedValue = ((int)settings.ItemsListOpenMediaUrlTarget).ToString();
            }
            #endregion

            tbListItemNumberOfLatestCommentsToDisplay.Text = settings.ItemsListNumberOfCommentsToDisplay.ToString();

            // Sorting fields and their directions are written as integer text, matching list item
            // values such as "0" or "1".
            ddlListItemsSorting.SelectedValue = ((int)settings.ListItemsSorting).ToString();
            ddlGalleryItemsSorting.SelectedValue = ((int)settings.GalleryItemsSorting).ToString();
            ddlCategoryItemsSorting.SelectedValue = ((int)settings.CategoryItemsSorting).ToString();

            ddlCategoryItemsSortingDirection.SelectedValue = ((int)settings.CategoryItemsSortingDirection).ToString();
            ddlGalleryItemsDirection.SelectedValue = ((int)settings.GalleryItemsSortingDirection).ToString();
            ddlListItemsSortingDirection.SelectedValue = ((int)settings.ListItemsSortingDirection).ToString();








            cbLoadContentOnHover.Checked = settings.LoadContentOnHover;
            cbShowGalleryFilter.Checked = settings.ShowGalleryFilter;
            cbIsPaginationEnabled.Checked = settings.IsPaginationEnabled;
            cbPortfolioItemListDisplayAll.Checked = settings.PortfolioItemListDisplayAll;



            // In community mode this value is overwritten further down with false.
            cbUseCache.Checked = settings.UseCache;


            cbEnableCommunityMode.Checked = settings.EnableCommunityMode;
            // Community mode overrides several values loaded above and locks those controls
            // against change.
            if (settings.EnableCommunityMode)
            {
                // Replaces the DisplayCategories value set earlier, and disables the box so it
                // cannot be switched back on.
                cbDisplayCategoriesPage.Checked = false;
                cbDisplayCategoriesPage.Enabled = false;

                tblCommunitySettings.Visible = true;

                // Hidden through an inline display:none style rather than Visible, so the section
                // is still rendered into the page but not shown.
                sectionCategories.Attributes.Add("style", "display: none");
                divSettingsGroupCategories.Attributes.Add("style", "padding-left: 30px;");
                // The appended text is a resource marker, resolved when the control renders.
                lblCategoryDisplayOptions.Text += " - [RESX:EnableCommunityMode.Details.Header]";

                pnlCommunityModeWrapper.Enabled = true;

                tblEnableCommunitySettings.Visible = true;

                tblEnableCommunityMessage.Visible = false;

                // These forced values stay when EnableUpload and EnableGalleryCreation are read
                // further down, so a saved false does not show in the locked boxes.
                cbEnableUpload.Checked = true;
                cbEnableUpload.Enabled = false;

                cbEnableGalleryCreation.Checked = true;
                cbEnableGalleryCreation.Enabled = false;

                // UserUploadInterface is loaded only in community mode; concatenating "" turns the
                // value into text for the list.
                rblUserUploadInterface.SelectedValue = settings.UserUploadInterface + "";





                // Replaces the UseCache value set earlier, and locks the box.
                cbUseCache.Checked = false;
                cbUseCache.Enabled = false;
            }



            // Journal posting and the target modules come from this separate per-module record,
            // not from settings.
            GalleryModuleSettings galleryModuleSettings = DataAcess.GetGalleryModuleSettings(ModuleId);
            cbEnableJournalPosting.Checked = galleryModuleSettings.EnablePostingToJournal;

            // Replayed before the auto-post box is set, so that box is filled after the handler
            // has run.
            cbEnableJournalPosting_CheckedChanged(null, null);
            cbAutoPostingToJourmal.Checked = galleryModuleSettings.AutoJournalPost;



            // The stored target module IDs are matched as text against the list values and skipped
            // if absent.
            if (ddlGalleryModuleList.Items.FindByValue(galleryModuleSettings.ModuleToOpenDetails.ToString()) != null)
            {
                ddlGalleryModuleList.SelectedValue = galleryModuleSettings.ModuleToOpenDetails.ToString();
            }


            if (ddlGroupGalleryModuleList.Items.FindByValue(galleryModuleSettings.ModuleToOpenGroupDetails.ToString()) != null)
            {
                ddlGroupGalleryModuleList.SelectedValue = galleryModuleSettings.ModuleToOpenGroupDetails.ToString();
            }

            // With one item or none in the list, the stored news target is not applied.
            if (ddlNewsOpenDetails.Items.Count > 1)
            {
                // Both parts must be non-null. A value such as "56_" is never built.
                if (settings.NewsModuleTabId != null && settings.NewsModuleModuleId != null)
                {
                    // List values take the form "tabId_moduleId", so tab 56 and module 412 match
                    // "56_412".
                    if (ddlNewsOpenDetails.Items.FindByValue(settings.NewsModuleTabId + "_" + settings.NewsModuleModuleId) != null)
                    {
                        ddlNewsOpenDetails.SelectedValue = settings.NewsModuleTabId + "_" + settings.NewsModuleModuleId;
                    }
                }
            }


            // With no portal API key, maps are forced off and locked and an info row is shown. The
            // stored map size, type and zoom are not loaded, so those controls keep their current
            // contents.
            if (string.IsNullOrEmpty(currentPortalGallerySettings.GoogleAPIKey))
            {
                cbEnableGoogleMaps.Checked = false;
                cbEnableGoogleMaps.Enabled = false;
                trGmapsInfo.Visible = true;
            }
            else
            {
                tbGoogleMapsWidth.Text = settings.MapWidth.ToString();
                rblMapWidthType.SelectedValue = settings.MapWidthType.ToString();
                // Replayed after the width type is selected and before the height is filled.
                rblMapWidthType_SelectedIndexChanged(null, null);
                tbGoogleMapsHeight.Text = settings.MapHeight.ToString();
                cbEnableGoogleMaps.Checked = settings.EnableGoogleMaps;
                rblGoogleMapType.SelectedValue = settings.MapsType + "";
                cbGoogleMapsShowMarkerInfo.Checked = settings.MapsShowMarkerInfo;
                tbGoogleMapsZoomLevel.Text = settings.MapsZoom.ToString();
            }

            // Second assignment of these two boxes. The OR keeps them checked in community mode,
            // where the block above forced them on.
            cbEnableUpload.Checked = settings.EnableUpload || settings.EnableCommunityMode;
            cbEnableGalleryCreation.Checked = settings.EnableGalleryCreation || settings.EnableCommunityMode;
            cbApproveUploadedImages.Checked = settings.ApproveUploadedImages;
            tbLimitUploadSize.Text = settings.LimitUploadSize.ToString();
            cbResizeUploadedImages.Checked = settings.ResizeUploadedImages;
            // The resize handler runs before the resize width and height text boxes are filled.
            cbResizeUploadedImages_CheckedChanged(null, null);
            tbUploadResizeWidth.Text = settings.UploadResizeWidth.ToString();
            tbUploadResizeHeight.Text = settings.UploadResizeHeight.ToString();
            cbSendApproveNotification.Checked = settings.SendApproveNotification;
            cbUploadEnableHtmlEditor.Checked = settings.UploadEnableHtmlEditor;
            cbUploadEnableMediaManager.Checked = settings.UploadEnableMediaManager;
            cbLoadMediaByUserId.Checked = settings.LoadMediaByUserId;

            // The overlay is applied only for the portfolio variant, when its row is visible, the
            // list has items and the stored overlay is one of them.
            if (isGravityPortfolio && trPortfolioOverlaySelect.Visible && ddlPortfolioOverlaySelect.Items.Count > 0 && ddlPortfolioOverlaySelect.Items.FindByValue(settings.Overlay) != null)
            {
                ddlPortfolioOverlaySelect.SelectedValue = settings.Overlay;
            }

            cbSendNewCommentNotification.Checked = settings.SendNewCommentNotification;
            cbSendNotificationToCommentAuthor.Checked = settings.SendNotificationToCommentAuthor;
            cbSendCommentNotificationToMediaUploader.Checked =
                settings.SendCommentNotificationToMediaUploader;
            cbCommentsMustBeApproved.Checked = settings.CommentsMustBeApproved;


            // Both reCAPTCHA keys must be present. If either is empty, captcha on comments is
            // forced off and locked, and an info row is shown.
            if (string.IsNullOrEmpty(currentPortalGallerySettings.GoogleReCaptchaSiteKey) ||
                string.IsNullOrEmpty(currentPortalGallerySettings.GoogleReCaptchaSecretKey))
            {

                trCaptchaInfo.Visible = true;
                cbUseGoogleRecaptchaOnComments.Checked = false;
                cbUseGoogleRecaptchaOnComments.Enabled = false;
            }
            else
            {
                cbUseGoogleRecaptchaOnComments.Checked = settings.UseGoogleRecaptchaOnComments;
            }

            cbPostCommentNotificationToJournal.Checked = settings.PostCommentNotificationToJournal;





            // Target module and tag options are loaded only for the widget and tag cloud variants.
            // Other variants leave these controls as they are.
            if (isGravityWidget || isGravityTagCloud)
            {
                // Same "tabId_moduleId" value format as the news module list.
                if (ddllListOfGravityModules.Items.FindByValue(settings.WidgetTargetTabId + "_" + settings.WidgetTargetModuleId) != null)
                {
                    ddllListOfGravityModules.SelectedValue = settings.WidgetTargetTabId + "_" + settings.WidgetTargetModuleId;
                }

                tbxMaxNumberOfTags.Text = settings.MaxNumberOfTags.ToString();





                // Sort order and its type are stored as enums and matched as their integer text,
                // guarded like the other lists.
                if (ddlTagsSortOrder.Items.FindByValue(((int)settings.TagsSortOrder).ToString()) != null)
                {
                    ddlTagsSortOrder.SelectedValue = ((int)settings.TagsSortOrder).ToString();
                }

                if (ddlTagsSortOrderType.Items.FindByValue(((int)settings.TagsSortOrderType).ToString()) != null)
                {
                    ddlTagsSortOrderType.SelectedValue = ((int)settings.TagsSortOrderType).ToString();
                }

            }
        }

        /// <summary>
        /// Shows only the category option rows that the template at the given path can use. If no
        /// file exists at that path, nothing changes and every row keeps its current visibility.
        /// </summary>
        private void ShowTemplateTokenSections(string file)
        {
            if (File.Exists(file))
            {
                using (StreamReader sr = new StreamReader(file))
                {
                    // All eleven category option rows are hidden first. Only the matching cases
                    // below turn some of them back on, so a template with no known tokens leaves
                    // all of them hidden.
                    divCategoryThumbnailWidth.Visible = false;
                    divCategoryThumbnailHeight.Visible = false;
                    divCategoryShowTitle.Visible = false;
                    divCategoryTitleLimit.Visible = false;
                    divCategoryShowDescription.Visible = false;
                    divCategoryDescriptionLimit.Visible = false;
                    divCategoryDisplayNumberOfGalleries.Visible = false;
                    divNumberofcategoryitemsperpage.Visible = false;
                    divNumberOfCategoryPagingLinks.Visible = false;
                    divCategoryDisplaySharingButtons.Visible = false;
                    divCategoryDisplayShowRSS.Visible = false;

                    List<string> tokens = new List<string>();
                    // The whole template is read into memory as one string before it is scanned.
                    string html = sr.ReadToEnd();
                    // The list passed by ref is what the switch below walks over once the scan
                    // returns.
                    GravityTokens.ScanTemplateGravitiyGalleryTokens(html, ref tokens);
                    foreach(string t in tokens)
                    {
                        // Matching is exact and case-sensitive. Unknown tokens are ignored, and
                        // repeated tokens only set the same rows visible again. For example, a
                        // template holding just "[AW:PAGINGROUTER]" shows the two paging rows and
                        // nothing else.
                        switch (t)
                        {
                            // Either thumbnail token shows both the width row and the height row.
                            case "[AW:GALLERYTHUMBNAILTHUMBNAILSELECTION:THUMBNAILWIDTH]":
                            case "[AW:GALLERYTHUMBNAILTHUMBNAILSELECTION:THUMBNAILHEIGHT]":
                                divCategoryThumbnailWidth.Visible = true;
                                divCategoryThumbnailHeight.Visible = true;
                                break;

                            // The opening or closing META title marker shows the title rows, the
                            // same as the category title token.
                            case "[AW:CATEGORYTITLE]":
                            case "[META:TITLE]":
                            case "[META:/TITLE]":
                                divCategoryShowTitle.Visible = true;
                                divCategoryTitleLimit.Visible = true;
                                break;

                            case "[AW:CATEGORYDESCRIPTION]":
                            case "[META:DESCRIPTION]":
                            case "[META:/DESCRIPTION]":
                                divCategoryShowDescription.Visible = true;
                                divCategoryDescriptionLimit.Visible = true;
                                break;

                            // The views token also shows the number-of-galleries row, since both
                            // cases share one branch.
                            case "[AW:NUMBEROFGALLERIES]":
                            case "[AW:NUMBEROFVIEWS]":
                                divCategoryDisplayNumberOfGalleries.Visible = true;
                                break;

                            case "[AW:PAGINGROUTER]":
                                divNumberofcategoryitemsperpage.Visible = true;
                                divNumberOfCategoryPagingLinks.Visible = true;
                                break;

                            // The item sharing panel token shows the category sharing row as well.
                            case "[AW:CATEGORYCATSHARINGPANEL]":
                            case "[AW:ITEMSHARINGPANEL]":
                                divCategoryDisplaySharingButtons.Visible = true;
                                break;

                            // Either RSS token shows the category RSS row.
                            case "[AW:RSSLINKSELECTION]":
                            case "[AW:RSSLINK]":
                                divCategoryDisplayShowRSS.Visible = true;
                                break;
                        }
                    }
                }
            }
        }




    }
}
