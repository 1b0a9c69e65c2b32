/*
 * Validates the gallery module's settings form and, if the chosen options fit together, saves them
 * to several stores: the main gallery settings, the per-module community settings, the settings
 * for the chosen lightbox, the module's category and gallery links, and the role and user
 * permissions. The checks depend on the mode flags isGravityWidget, isGravityTagCloud and
 * isGravityPortfolio, which are set outside this method. A rejected form returns false and shows a
 * localized message in lblSaveMessage, or fails cvMedeaSelectValidator. An accepted form is copied
 * into a GravityGallerySettings object and compared with the stored settings, so that thumbnail
 * files no other module uses are deleted when sizing changes. The method then saves the settings,
 * rewrites the module's links and permissions, clears the portal's gallery cache and returns true.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DotNetNuke.Entities.Modules;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using DotNetNuke.Services.Localization;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : PortalModuleBase
    {
        #region event handlers

        /// <summary>
        /// Saves module settings
        /// </summary>
        private bool SaveSettings()
        {


            // Removes this module's item view XML settings file if it exists. The path takes
            // ControlPath with every slash stripped and adds the module ID. This step comes before
            // any check, so the file is already gone when a later check returns false.
            if (File.Exists(Server.MapPath(string.Format( "{0}/Settings/ItemViewModuleSettings_{1}.xml", ControlPath.Replace("/", string.Empty),ModuleId))))
            {
                File.Delete(Server.MapPath(string.Format("{0}/Settings/ItemViewModuleSettings_{1}.xml", ControlPath.Replace("/", string.Empty), ModuleId)));
            }

            // RemoveEmptyEntries drops blank pieces, so "3,,7," gives ["3", "7"] and an empty text
            // box gives an empty array. The entries are not checked to be numeric here, and they
            // are converted one by one only when the links are saved near the end.
            string[] selectedCategories = tbSelectedCategories.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // Every mode needs at least one category. The message goes to the shared label with
            // the "blockquote" class, the same pattern every rejection below uses.
            if (selectedCategories.Length == 0)
            {
                lblSaveMessage.CssClass = "blockquote";
                lblSaveMessage.Text = Localization.GetString("ErrorNoSelectedCategories.Text",LocalResourceFile);
                lblSaveMessage.Visible = true;
                return false;
            }

            // Stays null when all galleries are shown. The gallery link step near the end reads
            // null as "save no gallery links" and empty as a rejected form.
            string[] selectedGalleries = null;

            // Widget and tag cloud modes need fewer checks than classic and portfolio modes: one
            // of the categories or galleries pages must be on, and galleries must be chosen only
            // when the galleries page is shown.
            if (isGravityWidget || isGravityTagCloud)
            {
                if (!cbDisplayCategoriesPage.Checked && !cbDisplayGalleriesPage.Checked)
                {
                    lblSaveMessage.CssClass = "blockquote";
                    lblSaveMessage.Text = Localization.GetString("PageDisplaySettingsRequired.Text", LocalResourceFile);
                    lblSaveMessage.Visible = true;
                    return false;
                }

                if (cbCategoryDisplayAllGalleries.Checked)
                {
                    // The text box is cleared and selectedGalleries stays null, so any earlier
                    // selection is dropped and no gallery links are saved.
                    tbSelectedGalleries.Text = string.Empty;
                }
                else
                {
                    selectedGalleries = tbSelectedGalleries.Text.Split(new char[] { ',' },
                        StringSplitOptions.RemoveEmptyEntries);

                    // With the galleries page off, an empty gallery list is accepted here. That
                    // differs from the other branch, which rejects it whatever pages are on.
                    if (cbDisplayGalleriesPage.Checked && selectedGalleries.Length == 0)
                    {
                        lblSaveMessage.CssClass = "blockquote";
                        lblSaveMessage.Text = Localization.GetString("ErrorNoSelectedGalleries.Text", LocalResourceFile);
                        lblSaveMessage.Visible = true;
                        return false;
                    }

                }
            }
            else
            {
                // Classic and portfolio modes: either every gallery is shown, or at least one
                // gallery has to be listed.
                if (this.cbCategoryDisplayAllGalleries.Checked)
                {
                    this.tbSelectedGalleries.Text = string.Empty;
                }
                else
                {
                    selectedGalleries = this.tbSelectedGalleries.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (selectedGalleries.Length == 0)
                    {
                        this.lblSaveMessage.CssClass = "blockquote";
                        this.lblSaveMessage.Text = Localization.GetString("ErrorNoSelectedGalleries.Text", LocalResourceFile);
                        this.lblSaveMessage.Visible = true;
                        return false;
                    }
                }

                // At least one of the four page types has to be shown.
                if (!cbDisplayCategoriesPage.Checked && !cbDisplayGalleriesPage.Checked && !cbDisplayListItemPage.Checked && !cbDisplayDetailsPage.Checked)
                {
                    lblSaveMessage.CssClass = "blockquote";
                    lblSaveMessage.Text = Localization.GetString("PageDisplaySettingsRequired.Text", LocalResourceFile);
                    lblSaveMessage.Visible = true;
                    return false;
                }

                // The categories page cannot be shown without the galleries page. For example,
                // categories plus items, with galleries off, is rejected here.
                if (cbDisplayCategoriesPage.Checked && !cbDisplayGalleriesPage.Checked)
                {
                    lblSaveMessage.CssClass = "blockquote";
                    lblSaveMessage.Text =Localization.GetString("PageDisplaySettingsNearToTop.Text", LocalResourceFile);
                    lblSaveMessage.Visible = true;
                    return false;
                }

                // Catches the one case the check above lets through: the details page with no
                // other page on. Details with items, for example, passes.
                if (!cbDisplayCategoriesPage.Checked && !cbDisplayGalleriesPage.Checked && !cbDisplayListItemPage.Checked && cbDisplayDetailsPage.Checked)
                {
                    lblSaveMessage.CssClass = "blockquote";
                    lblSaveMessage.Text = Localization.GetString("PageDisplaySettingsDetailsOnly.Text", LocalResourceFile);
                    lblSaveMessage.Visible = true;
                    return false;
                }

                // The details page lightbox cannot be used to show gallery items without the item
                // list page, so that combination is rejected.
                if (cbDisplayGalleriesPage.Checked && !cbDisplayListItemPage.Checked && rblLigtBoxSelection.SelectedValue == ((int)LightBoxType.DetailsPage).ToString())
                {
                    lblSaveMessage.CssClass = "blockquote";
                    lblSaveMessage.Text = Localization.GetString("GalleryPageLightboxNoDetails.Text", LocalResourceFile);
                    lblSaveMessage.Visible = true;
                    return false;
                }

                // At least one media type must be ticked. This check fails the validator instead
                // of writing to the label, so the validator shows its own message.
                if (!cblMediaSelect.Items.Cast<ListItem>().Any(li => li.Selected))
                {
                    cvMedeaSelectValidator.IsValid = false;
                    return false;
                }
            }

            // Runs once every check has passed and before the new settings object is built. Its
            // second argument is an empty string.
            DataAcess.InsertUpdateGallerySettings(ModuleId, "");
            GravityGallerySettings settings = new GravityGallerySettings();

            settings.ModuleID = ModuleId;
            settings.PortalID = PortalId;
            settings.ThemeName = ddlThemeSelect.SelectedItem.Text;
            settings.ThemeFolder = ddlThemeSelect.SelectedValue;
            // For example, a theme entry with value "Themes" and text "Dark" gives
            // "Themes/Dark/gallerystyle.css".
            settings.ThemeCssFile = ddlThemeSelect.SelectedValue + "/" + ddlThemeSelect.SelectedItem.Text +
                                    "/gallerystyle.css";

            // A style class is stored only when its selector is visible, has entries and is not
            // set to "None". Otherwise an empty class is stored.
            if (divStyleSelect.Visible && ddlStyleSelect.Items.Count > 0 && ddlStyleSelect.SelectedValue != "None")
            {
                settings.ThemeCssStlyeClass = ddlStyleSelect.SelectedValue;
            }
            else
            {
                settings.ThemeCssStlyeClass = string.Empty;
            }

            settings.CategoryTemplate = ddlCategoryTemplateSelect.SelectedValue;
            settings.GalleryTemplate = ddlGalleryTemplateSelect.SelectedValue;
            settings.ItemTemplate = ddlItemsTemplateSelect.SelectedValue;
            settings.DetailsTemplate = ddlDetailsTemplateSelect.SelectedValue;
            // Numeric text boxes go through Convert.ToInt32, which throws FormatException on empty
            // or non-numeric text. Nothing here catches it, so the exception leaves the method
            // before anything below is saved. The XML file is already deleted by then, and
            // InsertUpdateGallerySettings has already run.
            settings.DetailsThumbnailWidth = Convert.ToInt32(tbDetailsThumbnailWidth.Text);
            settings.DetailsThumbnailHeight = Convert.ToInt32(tbDtailsThumbnailHeight.Text);
            settings.DetailsDisplayTitle = cbDetailsDisplayTitle.Checked;
            settings.DetailsDisplayDescription = cbDetailsDisplayDescription.Checked;
            settings.DetailsDisplaySubtitle = cbDetailsDisplaySubtitle.Checked;
            settings.DetailsDisplayNumberOfComments = cbDetailsDisplayNumberOfComments.Checked;
            settings.DetailsDisplayItemsShareButtons= cbDetailsDisplayItemsShareButtons.Checked;
            settings.DetailsDisplayMediaRatingValue= cbDetailsDisplayMediaRatingValue.Checked;
            settings.DetailsDisplayNumberOfDownloads = cbDetailsDisplayNumberOfDownloads.Checked;
            settings.DetailsDisplayNumberOfLikes = cbDetailsDisplayNumberOfLikes.Checked;
            settings.DetailsDisplayItemNumberOfViews = cbDetailsDisplayItemNumberOfViews.Checked;
            settings.DetailsDisplayUploaderInfo = cbDetailsDisplayUploaderInfo.Checked;
            settings.DisplayUsersWhoLikedMedia = cbDetailsDisplayDisplayUsersWhoLikedMedia.Checked;
            settings.NumberOfUsersWhoLikedMedia= Convert.ToInt32(tbDetailsNumberOfUsersWhoLikedMedia.Text);
            settings.DetailsDisplayExifData= cbDetailsDisplayExifData.Checked;
            settings.DetailsDisplayNewsLink = cbDetailsDisplayNewsLink.Checked;
            settings.DetailsDisplayMediaType = cbDetailsDisplayMediaType.Checked;
            settings.DetailsDisplayBreadCrumbs = cbDetailsDisplayBreadCrumbs.Checked;
            settings.DetailsDisplayEmailLink = cbDetailsDisplayEmailLink.Checked;
            settings.DetailsDisplayEnableUserImageReport = cbDetailsDisplayEnableUserImageReport.Checked;
            settings.DetailsOpenMediaUrl = cbDetailsOpenMediaUrl.Checked;
            // Enum.Parse takes either a member name or its number as text, and throws
            // ArgumentException when the value matches neither.
            settings.DetailsOpenMediaUrlTarget = (LinkTarget)Enum.Parse(typeof(LinkTarget), ddlDetailsOpenMediaUrlTarge.SelectedValue);

            settings.DetailsDisplayLikeButtons = cbDetailsDisplayLikeButtons.Checked;
            // The five per-network like flags are kept only while the master like-buttons box is
            // ticked. Otherwise they are stored as false, whatever their own boxes show.
            if (settings.DetailsDisplayLikeButtons)
            {
                settings.DetailsDisplayLikeButtonFacebook = cbDetailsDisplayLikeButtonFacebook.Checked;
                settings.DetailsDisplayLikeButtonGooglePlus = cbDetailsDisplayLikeButtonGooglePlus.Checked;
                settings.DetailsDisplayLikeButtonTwitter = cbDetailsDisplayLikeButtonTwitter.Checked;
                settings.DetailsDisplayLikeButtonPinterest = cbDetailsDisplayLikeButtonPinterest.Checked;
                settings.DetailsDisplayLikeButtonLinkedIn = cbDetailsDisplayLikeButtonLinkedIn.Checked;
            }
            else
            {
                settings.DetailsDisplayLikeButtonFacebook = false;
                settings.DetailsDisplayLikeButtonGooglePlus = false;
                settings.DetailsDisplayLikeButtonTwitter = false;
                settings.DetailsDisplayLikeButtonPinterest = false;
                settings.DetailsDisplayLikeButtonLinkedIn = false;  
            }

            settings.PostCommentNotificationToJournal = cbPostCommentNotificationToJournal.Checked;
            settings.ItemsListThumbnailWidth = Convert.ToInt32(tbItemsListThumbnailwidth.Text);
            settings.ItemsListThumbnailHeight = Convert.ToInt32(tbItemsListThumbnailheight.Text);
            settings.NumberOfItemsListItemsPerPage = Convert.ToInt32(tbNumberOfItemsListItemsPerPage.Text);
            settings.NumberOfItemsListPagingLinks = Convert.ToInt32(tbNumberOfItemsListPagingLinks.Text);
            settings.ListItemsSorting = (ListItemsSortingTypes)Convert.ToInt32(ddlListItemsSorting.SelectedValue);
            settings.ListItemsSortingDirection = (SortingDirectionTypes)Convert.ToInt32(ddlListItemsSortingDirection.SelectedValue);

            settings.DisplayGalleries = cbDisplayGalleriesPage.Checked;
            settings.GalleryThumbnailWidth = Convert.ToInt32(tbGalleryThumbnailwidth.Text);
            settings.GalleryThumbnailHeight = Convert.ToInt32(tbGalleryThumbnailheight.Text);

            // Portfolio mode stores a fixed 1000 gallery items per page and ignores the text box.
            // Other modes take the number typed in.
            if (isGravityPortfolio)
            {
                settings.Numberofgalleryitemsperpage = 1000;
            }
            else
            {
                settings.Numberofgalleryitemsperpage = Convert.ToInt32(tbNumberofgalleryitemsperpage.Text);
            }

            settings.Numberofgallerypaginglinks = Convert.ToInt32(tbNumberofgallerypaginglinks.Text);
            settings.GalleryDisplayTitle = cbGalleryDisplayTitle.Checked;
            settings.GalleryDisplayDescription= cbGalleryDisplayDescription.Checked;
            settings.GalleryDisplayAutorInfo = cbGalleryDisplayOwnerInfo.Checked;
            settings.GalleryDisplayNumberOfGalleryItems = cbGalleryDisplayNumberOfGalleryItems.Checked;
            settings.GalleryDisplaySharingButtons = cbGalleryDisplaySharingButtons.Checked;
            settings.GalleryDisplayNumberOfGalleryImages = cbGalleryDisplayNumberOfGalleryImages.Checked;
            settings.GalleryDisplayNumberOfGalleryAudios = cbGalleryDisplayNumnberOfGalleryAudios.Checked;
            settings.GalleryDisplayNumberOfGalleryVideos = cbGalleryDisplayNumnberOfGalleryVideos.Checked;
            settings.GalleryDisplayShowRss= cbGalleryDisplayShowRss.Checked;
            settings.GalleryDisplayNumberOfGalleryViews = cbGalleryDisplayNumberOfGalleryViews.Checked;
            settings.GalleryItemsSorting = (GalleryItemsSortingTypes)Convert.ToInt32(ddlGalleryItemsSorting.SelectedValue);
            settings.GalleryItemsSortingDirection = (SortingDirectionTypes)Convert.ToInt32(ddlGalleryItemsDirection.SelectedValue);
            settings.CategoryThumbnailWidth = Convert.ToInt32(tbCategoryThumbnailWidth.Text);
            settings.CategoryThumbnailHeight = Convert.ToInt32(tbCategoryThumbnailHeight.Text);
            settings.NumberOfCategoryPagingLinks= Convert.ToInt32(tbNumberOfCategoryPagingLinks.Text);
            settings.Numberofcategoryitemsperpage = Convert.ToInt32(tbNumberofcategoryitemsperpage.Text);

            settings.DisplayCategories = cbDisplayCategoriesPage.Checked;
            settings.CategoryDisplayTitle = cbCategoryShowTitle.Checked;
            settings.CategoryDisplayDescription= cbCategoryShowDescription.Checked;
            settings.CategoryDisplayAllGalleries = cbCategoryDisplayAllGalleries.Checked;
            settings.CategoryDisplayNumberOfGalleries = cbCategoryDisplayNumberOfGalleries.Checked;
            settings.CategoryDisplaySharingButtons = cbCategoryDisplaySharingButtons.Checked;
            settings.CategoryDisplayShowRss= cbCategoryDisplayShowRSS.Checked;
            settings.CategoryItemsSorting = (CategoryItemsSortingTypes)Convert.ToInt32(ddlCategoryItemsSorting.SelectedValue);
            settings.CategoryItemsSortingDirection = (SortingDirectionTypes)Convert.ToInt32(ddlCategoryItemsSortingDirection.SelectedValue);
            settings.GalleryDisplayBreadCrumbs= cbGalleryDisplayBreadCrumbs.Checked;
            settings.GalleryDisplayNewsLink = cbGalleryDisplayNewsLink.Checked;
            settings.Resizing = (ResizeMethods)Convert.ToInt32(rblSelectResiznigMethod.SelectedValue);
            settings.UseMasonryLayout= cbUseMasonryLayout.Checked;
            settings.EnableWebpImages= cbEnableWebpImages.Checked;
            settings.DisplayItems = cbDisplayListItemPage.Checked;
            settings.WebpImageQuality = Convert.ToInt32(tbWebpImageQuality.Text);


            // A widget always shows all three media types. Other modes map each ticked list item
            // to its flag by item value. Items with other values are ignored, and a flag with no
            // matching item keeps its default.
            if (isGravityWidget)
            {
                settings.ShowVideos = true;
                settings.ShowImages = true;
                settings.ShowAudio = true;
            }
            else
            {
                foreach (ListItem item in cblMediaSelect.Items)
                {
                    switch (item.Value)
                    {
                        case "LanraVexGallerySelectVideo":
                            settings.ShowVideos = item.Selected;
                            break;
                        case "ImageFile":
                            settings.ShowImages = item.Selected;
                            break;
                        case "LanraVexGallerySelectAudio":
                            settings.ShowAudio = item.Selected;
                            break;
                    }
                }

            }

            settings.DisplayDetails = cbDisplayDetailsPage.Checked;
            settings.LightboxType = (LightBoxType)Convert.ToInt32(rblLigtBoxSelection.SelectedValue);
            settings.IncludeImageInRssDescription = cbRSSIncludeImageInDescription.Checked;
            settings.NumberOfRSSLinks = Convert.ToInt32(tbNumerOfRSSLinks.Text);
            settings.AvatarSource= Convert.ToInt32(rblAvatarProvider.SelectedValue);
            settings.CategoryTitleLimit= Convert.ToInt32(tbCategoryTitleLimit.Text);
            settings.CategoryDescriptionLimit= Convert.ToInt32(tbCategoryDescriptionLimit.Text);
            settings.GalleryTitleLimit = Convert.ToInt32(tbGalleryTitleLimit.Text);
            settings.GalleryDescriptionLimit = Convert.ToInt32(tbGalleryDescriptionLimit.Text);
            settings.ItemTitleLimit= Convert.ToInt32(tbItemTitleLimit.Text);
            settings.ItemDescriptionLimit= Convert.ToInt32(tbItemDescriptionLimit.Text);
            settings.ItemsListDisplayTitle= cbItemsListDisplayTitle.Checked;
            settings.ItemSubtitleLimit= Convert.ToInt32(tbItemSubtitleLimit.Text);
            settings.ItemsListDisplaySubtitle= cbItemsListDisplaySubtitle.Checked;
            settings.ItemsListDisplayDescription= cbItemsListDisplayDescription.Checked;
            settings.ItemsListDisplayUploaderInfo= cbItemsListDisplayUploaderInfo.Checked;
            settings.ItemsListDisplayItemNumberOfViews = cbItemsListDisplayItemNumberOfViews.Checked;
            settings.ItemsListDisplayNumberOfLikes= cbItemsListDisplayNumberOfLikes.Checked;
            settings.ItemsListDisplayNumberOfDownloads= cbItemsListDisplayMediaDownload.Checked;
            settings.ItemsListDisplayMediaRatingValue= cbItemsListDisplayMediaRatingValue.Checked;
            // A hidden share-buttons checkbox is stored as false, even if it is still ticked.
            settings.ItemsListDisplayItemsShareButtons = cbItemsListDisplayItemsShareButtons.Visible? cbItemsListDisplayItemsShareButtons.Checked:false;
            settings.ItemsListDisplayNumberOfComments= cbItemsListDisplayumberOfComments.Checked;
            settings.ItemsListNumberOfCommentsToDisplay= Convert.ToInt32(tbListItemNumberOfLatestCommentsToDisplay.Text);
            settings.ItemsListDisplayNewsLink= cbItemsListDisplayNewsLink.Checked;
            settings.ItemsListDisplayMediaType= cbItemsListDisplayMediaType.Checked;
            settings.ItemListDisplayBreadCrumbs= cbItemListDisplayBreadCrumbs.Checked;
            settings.ItemsListDisplayLikeButtons= cbItemsListDisplayLikeButtons.Checked;
            settings.ItemsListDisplayShowRss= cbItemsListDisplayShowRss.Checked;
            settings.ItemsListDisplayEmailLink= cbItemsListDisplayEmailLink.Checked;
            settings.ItemsListEnableUserImageReport= cbItemsListEnableUserImageReport.Checked;
            settings.ItemsListOpenMediaUrl = cbItemsListOpenMediaUrl.Checked;
            settings.ItemsListOpenMediaUrlTarget = (LinkTarget)Enum.Parse(typeof(LinkTarget), ddlItemsListOpenMediaUrlTarge.SelectedValue);

            // Same rule as for the details page: per-network like flags are saved only while
            // item-list like buttons are on, and cleared otherwise.
            if (settings.ItemsListDisplayLikeButtons)
            {
                settings.ItemsListDisplayLikeButtonFacebook = cbItemsListDisplayLikeButtonFacebook.Checked;
                settings.ItemsListDisplayLikeButtonGooglePlus = cbItemsListDisplayLikeButtonGooglePlus.Checked;
                settings.ItemsListDisplayLikeButtonTwitter = cbItemsListDisplayLikeButtonTwitter.Checked;
                settings.ItemsListDisplayLikeButtonPinterest = cbItemsListDisplayLikeButtonPinterest.Checked;
                settings.ItemsListDisplayLikeButtonLinkedIn = cbItemsListDisplayLikeButtonLinkedIn.Checked;
            }
            else
            {
                settings.ItemsListDisplayLikeButtonFacebook = false;
                settings.ItemsListDisplayLikeButtonGooglePlus = false;
                settings.ItemsListDisplayLikeButtonTwitter = false;
                settings.ItemsListDisplayLikeButtonPinterest = false;
                settings.ItemsListDisplayLikeButtonLinkedIn = false;          
            }


            settings.LoadContentOnHover= cbLoadContentOnHover.Checked;
            settings.ShowGalleryFilter= cbShowGalleryFilter.Checked;
            settings.PortfolioItemListDisplayAll= cbPortfolioItemListDisplayAll.Checked;

            // Only portfolio mode lets the user turn pagination off. Every other mode stores it as
            // enabled.
            if (isGravityPortfolio)
            {
                settings.IsPaginationEnabled= cbIsPaginationEnabled.Checked;
            }
            else
            {
                settings.IsPaginationEnabled = true;
            }

            settings.EnableUpload = cbEnableUpload.Checked;
            settings.EnableGalleryCreation= cbEnableGalleryCreation.Checked;
            settings.ApproveUploadedImages = cbApproveUploadedImages.Checked;

            var sizeLimit = 0L;
            // Unlike the numeric fields above, the upload limits use TryParse. Text that does not
            // parse leaves the setting at whatever the new object holds, and no exception is
            // raised.
            if (long.TryParse(tbLimitUploadSize.Text, out sizeLimit))
            {
                settings.LimitUploadSize = sizeLimit;
            }
            settings.ResizeUploadedImages = cbResizeUploadedImages.Checked;

            // sizeValue is reused for width and height. Each assignment happens only when its own
            // parse succeeds.
            var sizeValue = 0;

            if (int.TryParse(tbUploadResizeWidth.Text, out sizeValue))
            {
                settings.UploadResizeWidth = sizeValue;
            }

            if (int.TryParse(tbUploadResizeHeight.Text, out sizeValue))
            {
                settings.UploadResizeHeight = sizeValue;
            }

            // The approval notification is stored only when approval is on. Otherwise it keeps the
            // new object's value.
            if (settings.ApproveUploadedImages)
            {
                settings.SendApproveNotification = cbSendApproveNotification.Checked;
            }

            settings.UploadEnableHtmlEditor = cbUploadEnableHtmlEditor.Checked;
            settings.UploadEnableMediaManager= cbUploadEnableMediaManager.Checked;
            settings.LoadMediaByUserId= cbLoadMediaByUserId.Checked;
            settings.EnableGoogleMaps= cbEnableGoogleMaps.Checked;
            settings.MapWidth= Convert.ToInt32(tbGoogleMapsWidth.Text);
            // Convert.ToBoolean expects "True" or "False" (any case) and throws FormatException on
            // other text, such as "1".
            settings.MapWidthType = Convert.ToBoolean(rblMapWidthType.SelectedValue);
            settings.MapHeight= Convert.ToInt32(tbGoogleMapsHeight.Text);
            settings.MapsType = (GoogleMapTypes)Enum.Parse(typeof(GoogleMapTypes),rblGoogleMapType.SelectedValue);
            settings.MapsShowMarkerInfo= cbGoogleMapsShowMarkerInfo.Checked;
            settings.MapsZoom= Convert.ToInt32(tbGoogleMapsZoomLevel.Text);
            settings.PaginationType = (GalleryPaginationType) Enum.Parse(typeof(GalleryPaginationType), rblSelectPaginationType.SelectedValue);

            // The value is "tabId_moduleId", and "0" means none. With none, both news IDs are left
            // unset.
            if (ddlNewsOpenDetails.SelectedValue != "0")
            {
                // For example, "12_345" splits into ["12", "345"]: tab ID 12, module ID 345.
                string[] selectedModuleInfo = ddlNewsOpenDetails.SelectedValue.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                settings.NewsModuleTabId = Convert.ToInt32(selectedModuleInfo[0]);
                settings.NewsModuleModuleId = Convert.ToInt32(selectedModuleInfo[1]);
            }

            settings.EnableCommunityMode = cbEnableCommunityMode.Checked;

            // The community settings are loaded, changed and written back at the
            // InsertUpdateGalleryModuleSettings call below, so fields this method does not set
            // keep their stored values.
            GalleryModuleSettings galleryModuleSettings = DataAcess.GetGalleryModuleSettings(ModuleId);
            galleryModuleSettings.EnableCommunityMode = cbEnableCommunityMode.Checked;

            if (cbEnableCommunityMode.Checked)
            {
                galleryModuleSettings.ModuleID = ModuleId;
                galleryModuleSettings.EnableCommunityMode = cbEnableCommunityMode.Checked;
                // The upload interface and the community resize sizes are updated only in
                // community mode. Here the resize sizes use Convert.ToInt32, so text that the
                // TryParse steps above accepted silently, such as an empty box, throws here.
                settings.UserUploadInterface = (UserAdminInterface)Enum.Parse(typeof(UserAdminInterface), rblUserUploadInterface.SelectedValue);
                galleryModuleSettings.ResizeWidth = Convert.ToInt32(tbUploadResizeWidth.Text);
                galleryModuleSettings.ResizeHeight = Convert.ToInt32(tbUploadResizeHeight.Text);
            }

            galleryModuleSettings.EnablePostingToJournal = cbEnableJournalPosting.Checked;
            // With nothing selected, details open in this module itself, and the group details
            // setting below follows the same rule.
            if (ddlGalleryModuleList.SelectedValue != string.Empty)
            {
                galleryModuleSettings.ModuleToOpenDetails = Convert.ToInt32(ddlGalleryModuleList.SelectedValue);
            }
            else
            {
                galleryModuleSettings.ModuleToOpenDetails = this.ModuleId;
            }

            if (ddlGroupGalleryModuleList.SelectedValue != string.Empty)
            {
                galleryModuleSettings.ModuleToOpenGroupDetails = Convert.ToInt32(ddlGroupGalleryModuleList.SelectedValue);
            }
            else
            {
                galleryModuleSettings.ModuleToOpenGroupDetails = this.ModuleId;
            }
            galleryModuleSettings.AutoJournalPost = cbAutoPostingToJourmal.Checked;
            galleryModuleSettings.PortalID = this.PortalId;
            DataAcess.InsertUpdateGalleryModuleSettings(this.ModuleId, galleryModuleSettings);

            GravityGalleryController galleryController = new GravityGalleryController();
            settings.SendNewCommentNotification= cbSendNewCommentNotification.Checked;
            settings.CommentsMustBeApproved= cbCommentsMustBeApproved.Checked;
            settings.SendNotificationToCommentAuthor= cbSendNotificationToCommentAuthor.Checked;
            settings.SendCommentNotificationToMediaUploader= cbSendCommentNotificationToMediaUploader.Checked;
            settings.UseGoogleRecaptchaOnComments= cbUseGoogleRecaptchaOnComments.Checked;
            // The display mode follows the mode flags in order: portfolio, widget, tag cloud, then
            // classic gallery.
            if (isGravityPortfolio)
            {
                settings.DisplayMode = GravityDisplayMode.Portfolio;
                // The overlay is written only when its row is visible, the list has entries and
                // one is selected. Otherwise the overlay keeps the new object's value.
                if (trPortfolioOverlaySelect.Visible && ddlPortfolioOverlaySelect.Items.Count > 0 && ddlPortfolioOverlaySelect.SelectedIndex != -1)
                {
                    settings.Overlay = ddlPortfolioOverlaySelect.SelectedValue;
                }
            }
            else if (isGravityWidget)
            {
                settings.DisplayMode = GravityDisplayMode.Widget;
                // Widget and tag cloud modes store the target tab and module from a
                // "tabId_moduleId" value. "0" leaves them unset.
                if (ddllListOfGravityModules.SelectedValue != "0")
                {
                    // Same "tabId_moduleId" split as for the news module: "7_89" sets target tab 7
                    // and target module 89.
                    string[] selectedTargetModule = ddllListOfGravityModules.SelectedValue.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                    settings.WidgetTargetTabId = Convert.ToInt32(selectedTargetModule[0]);
                    settings.WidgetTargetModuleId = Convert.ToInt32(selectedTargetModule[1]);
                }
            }
            else if (isGravityTagCloud)
            {
                settings.DisplayMode = GravityDisplayMode.TagCloud;

                if (ddllListOfGravityModules.SelectedValue != "0")
                {
                    // Tag cloud mode reads the target module the same way the widget branch does,
                    // then adds its own tag count and sort settings.
                    string[] selectedTargetModule = ddllListOfGravityModules.SelectedValue.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
                    settings.WidgetTargetTabId = Convert.ToInt32(selectedTargetModule[0]);
                    settings.WidgetTargetModuleId = Convert.ToInt32(selectedTargetModule[1]);
                }

                settings.MaxNumberOfTags = Convert.ToInt32(tbxMaxNumberOfTags.Text);
                settings.TagsSortOrder = (TagsSortOrder)Convert.ToInt32(ddlTagsSortOrder.SelectedValue);
                settings.TagsSortOrderType = (SortingDirectionTypes)Convert.ToInt32(ddlTagsSortOrderType.SelectedValue);
            }
            else
            {
                settings.DisplayMode = GravityDisplayMode.ClassicGallery;
            }

            // Community mode turns caching off, whatever the cache checkbox shows.
            if (galleryModuleSettings.EnableCommunityMode)
            {
                settings.UseCache = false;
            }
            else
            {
                settings.UseCache = cbUseCache.Checked;
            }
            // Loaded before SaveSetting runs, so it still holds the stored values. A ModuleID of 0
            // is taken to mean nothing is stored yet, and then there is no thumbnail cleanup.
            GravityGallerySettings currentSettings = galleryController.LoadSettings(this.ModuleId);

            if (currentSettings.ModuleID != 0)
            {
                // A change to any of the eight thumbnail sizes or to the resize method makes this
                // module's existing thumbnails stale. For example, changing the item-list width
                // from 200 to 250 triggers the cleanup below.
                if (currentSettings.ItemsListThumbnailWidth != settings.ItemsListThumbnailWidth
                    || currentSettings.ItemsListThumbnailHeight != settings.ItemsListThumbnailHeight
                    || currentSettings.DetailsThumbnailWidth != settings.DetailsThumbnailWidth
                    || currentSettings.DetailsThumbnailHeight != settings.DetailsThumbnailHeight
                    || currentSettings.GalleryThumbnailWidth != settings.GalleryThumbnailWidth
                    || currentSettings.GalleryThumbnailHeight != settings.GalleryThumbnailHeight
                    || currentSettings.CategoryThumbnailWidth != settings.CategoryThumbnailWidth
                    || currentSettings.CategoryThumbnailHeight != settings.CategoryThumbnailHeight
                    || currentSettings.Resizing != settings.Resizing)
                {
                    // Only thumbnails that Contains does not find among the other modules'
                    // thumbnails in the portal are removed, so sizes other modules still use stay
                    // in place.
                    List<GravityThumbInfo> thumbs = galleryController.LoadModuleGravityThumbInfo(ModuleId);
                    List<GravityThumbInfo> thumbsToCheck = galleryController.LoadOtherModuleGravityThumbInfo(ModuleId, PortalId);
                    foreach (var thumbInfo in thumbs)
                    {
                        if (!thumbsToCheck.Contains(thumbInfo))
                        {
                            // The thumbnail records and their webp records are deleted first. The
                            // files are removed afterwards.
                            galleryController.DeleteGravityThumbInfo(thumbInfo.PictureID, thumbInfo.Width, thumbInfo.Height, thumbInfo.Resizing);
                            galleryController.DeleteWebpGravityThumbInfo(thumbInfo.PictureID, thumbInfo.Width, thumbInfo.Height, thumbInfo.Resizing);
                            string fileName = string.Empty;
                            string resizeMethod = string.Empty;
                            // Crop-to-fit thumbnails live in "GalleryThumbs" and stretch-to-fit
                            // ones in "GalleryResizedImages". Any other method leaves the folder
                            // segment empty.
                            switch (thumbInfo.Resizing)
                            {
                                case ResizeMethods.CropToFit:
                                    resizeMethod = "GalleryThumbs";
                                    break;
                                case ResizeMethods.StreachToFit:
                                    resizeMethod = "GalleryResizedImages";
                                    break;
                            }


                            // Images build their thumbnail name from the media file name. Other
                            // media types use their thumbnail URL.
                            if (thumbInfo.MediaType.ToString() != "ImageFile")
                            {
                                fileName = thumbInfo.ThumbUrl;
                            }
                            else
                            {
                                fileName = thumbInfo.FileName;
                            }

                            // Keeps the part from the last slash on, slash included:
                            // "/media/photo.jpg" becomes "/photo.jpg". A name with no slash makes
                            // LastIndexOf return -1, and Substring then throws.
                            fileName = fileName.Substring(fileName.LastIndexOf("/"));

                            // Adds the size before the extension: "/photo.jpg" at 200 by 150
                            // becomes "photo_200_150.jpg".
                            fileName=Path.GetFileNameWithoutExtension(fileName) + "_" + thumbInfo.Width.ToString() + "_" + thumbInfo.Height.ToString() + Path.GetExtension(fileName);

                            // The webp copy has the same base name with a .webp extension, for
                            // example HomeDirectory +
                            // "LanraVexGalleryImages/42/GalleryThumbs/photo_200_150.webp" for
                            // picture 42 made by crop-to-fit.
                            string webpThumb = PortalSettings.HomeDirectory + "LanraVexGalleryImages/" + thumbInfo.PictureID.ToString() + "/" + resizeMethod + "/" + Path.GetFileNameWithoutExtension(fileName) + ".webp";
                            
                            fileName = PortalSettings.HomeDirectory + "LanraVexGalleryImages/" + thumbInfo.PictureID.ToString() + "/" + resizeMethod + "/" + fileName;

                            // Errors while deleting files are swallowed, so one failed delete does
                            // not stop the loop or the save. File.Delete does not throw for a
                            // missing file, while the webp file is checked for first.
                            try
                            {
                                File.Delete(Server.MapPath(fileName));
                                if(File.Exists(Server.MapPath(webpThumb)))
                                {
                                    File.Delete(Server.MapPath(webpThumb));
                                }
                            }
                            catch
                            {
                                
                            }
                            
                        }
                    }
                }
            }
            // The settings object is complete at this point and is saved. The steps below deal
            // with the lightbox settings, links, permissions and cache.
            settings.PortalSharing = Convert.ToInt32(ddlPortalSharing.SelectedValue);
            galleryController.SaveSetting(settings);

            // The social media box saves its own settings. Both lite lightboxes share the lite
            // settings, and the details page saves no lightbox settings.
            if (settings.LightboxType == LightBoxType.SMB)
            {
                // The social media box keeps its settings in a separate store, keyed by module ID.
                // Its avatar provider comes from the same radio list as the main AvatarSource.
                SmbSettings smbSettings = new SmbSettings();

                smbSettings.ModuleID = ModuleId;
                smbSettings.ShowThumbnails= cbSmbShowThumbnails.Checked;
                smbSettings.showDetailsPanel= cbSocialMediaBoxShowDetails.Checked;
                smbSettings.AvatarProvider= Convert.ToInt32(rblAvatarProvider.SelectedValue);
                // Title, description, sharing, uploader, email, download and journal options are
                // written only while the details panel is on. Otherwise they keep the new object's
                // values.
                if (smbSettings.showDetailsPanel)
                {
                    smbSettings.ShowTitle = cbSmbShowTitle.Checked;
                    smbSettings.ShowDescription = cbSmbShowDescription.Checked;
                    // Sharing counts as on if any one of the five network boxes is ticked, and the
                    // network flags below are copied only then.
                    smbSettings.ShowSocialSharing = cbSmbShowFacebook.Checked || cbSmbShowTwitter.Checked ||
                                                    cbSmbShowGooglePlus.Checked || cbSmbShowLinkedIn.Checked ||
                                                    cbSmbShowPintrest.Checked;
                    smbSettings.ShowUploaderInfo = cbSmbShowUploaderInfo.Checked;
                    smbSettings.ShowEmailLink= cbsmbShowEmailLink.Checked;
                    smbSettings.PostCommentToJournal= cbPostCommentNotificationToJournal.Checked;
                    smbSettings.ShowDownloadLink= cbSmbShowDownloadLink.Checked;
                    if (smbSettings.ShowSocialSharing)
                    {
                        smbSettings.ShowFacbook = cbSmbShowFacebook.Checked;
                        smbSettings.ShowTwitter = cbSmbShowTwitter.Checked;
                        smbSettings.ShowGooglePlus = cbSmbShowGooglePlus.Checked;
                        smbSettings.ShowLinkedin = cbSmbShowLinkedIn.Checked;
                        smbSettings.ShowPinterst = cbSmbShowPintrest.Checked;
                    }
                    else
                    {
                        smbSettings.ShowFacbook = false;
                        smbSettings.ShowTwitter = false;
                        smbSettings.ShowGooglePlus = false;
                        smbSettings.ShowLinkedin = false;
                        smbSettings.ShowPinterst = false;
                    }
                }
                SocialMediaBoxController.InsertUpdateSMBSettings(smbSettings);
            }
            else if (settings.LightboxType == LightBoxType.SMBLITE || settings.LightboxType == LightBoxType.SMBLITEDM)
            {
                settings.ListItemsSorting = (ListItemsSortingTypes)Convert.ToInt32(ddlListItemsSorting.SelectedValue);
                //SMB Lite Settings
                SmbLiteSettings smbliteSettings = new SmbLiteSettings();
                smbliteSettings.ModuleID = ModuleId;
                smbliteSettings.ShowTitle = this.cbSmbLiteShowTitle.Checked;
                // The selected radio value is read as a number and cast to the resize duration
                // enum.
                smbliteSettings.WrapperResizeDuration = (WrapperResizeDurationValues)Convert.ToInt32(this.rblSmbLitewrapperResizeDuration.SelectedValue);
                smbliteSettings.ShowFacbook = cbSmbLiteShowFacebook.Checked;
                smbliteSettings.ShowTwitter = cbSmbLiteShowTwitter.Checked;
                smbliteSettings.ShowGooglePlus = cbSmbLiteShowGooglePlus.Checked;
                smbliteSettings.ShowLinkedin = cbSmbLiteShowLinkedIn.Checked;
                smbliteSettings.ShowPinterst = cbSmbLiteShowPintrest.Checked;
                SmbLiteSettingsDataDB.InsertUpdateSMBSettings(smbliteSettings); 
            }

            // Category links are replaced, not merged: all are deleted, then each selected ID is
            // inserted. A non-numeric entry throws partway through, after the delete, so only the
            // entries before it are saved again.
            galleryController.DeleteModuleCategories(ModuleId);
            foreach (string catID in selectedCategories)
            {
                galleryController.SaveModuleCategory(ModuleId, Convert.ToInt32(catID));
            }

            // Gallery links are always deleted. With "display all galleries" selectedGalleries is
            // null, so none are added back.
            galleryController.DeleteModuleGalleries(ModuleId);
            if (selectedGalleries != null)
            {
                foreach (string galleryID in selectedGalleries)
                {
                    galleryController.SaveModuleGallery(ModuleId, Convert.ToInt32(galleryID));
                }
            }

            // Role permission rows are upserted one by one and not cleared first. Rows with no
            // hfRoleID field, or with a value that does not parse, are skipped. Each row is
            // expected to contain all ten permission checkboxes.
            foreach (GridViewRow row in gvRolePermisionSettings.Rows)
            {
                HiddenField hfRoleID = (HiddenField)row.FindControl("hfRoleID");
                if (hfRoleID != null)
                {
                    int roleID = 0;
                    if (Int32.TryParse(hfRoleID.Value, out roleID))
                    {
                        PermissionsDB.InsertUpdateRolesPermisionSettings(roleID, ModuleId, ((CheckBox)row.FindControl("cbView")).Checked, ((CheckBox)row.FindControl("cbAdd")).Checked, ((CheckBox)row.FindControl("cbImageLike")).Checked, ((CheckBox)row.FindControl("cbUploadLike")).Checked, ((CheckBox)row.FindControl("cbImageComment")).Checked, ((CheckBox)row.FindControl("cbUploadComment")).Checked, ((CheckBox)row.FindControl("cbImageRate")).Checked, ((CheckBox)row.FindControl("cbAudioRate")).Checked, ((CheckBox)row.FindControl("cbVideoRate")).Checked, ((CheckBox)row.FindControl("cbUploadRate")).Checked);
                    }
                }
            }


            // Unlike roles, every user permission for the module is removed first, so users who
            // are no longer in the grid lose their permissions.
            PermissionsDB.RemoveAllUserPermisisonsByModule(ModuleId);

            int userID = 0;

            foreach (GridViewRow row in gvUserPermisionSettings.Rows)
            {
                HiddenField hfUserID = (HiddenField)row.FindControl("hfUserID");
                if (hfUserID != null)
                {
                    // A row whose hidden user ID does not parse is skipped and gets no permission
                    // row, because all of them were removed above.
                    if (int.TryParse(hfUserID.Value, out userID))
                    {
                        PermissionsDB.InsertUpdateUserPermissions(userID, ModuleId, ((CheckBox)row.FindControl("cbView")).Checked, ((CheckBox)row.FindControl("cbAdd")).Checked, ((CheckBox)row.FindControl("cbImageLike")).Checked, ((CheckBox)row.FindControl("cbUploadLike")).Checked, ((CheckBox)row.FindControl("cbImageComment")).Checked, ((CheckBox)row.FindControl("cbUploadComment")).Checked, ((CheckBox)row.FindControl("cbImageRate")).Checked, ((CheckBox)row.FindControl("cbAudioRate")).Checked, ((CheckBox)row.FindControl("cbVideoRate")).Checked, ((CheckBox)row.FindControl("cbUploadRate")).Checked);
                    }
                }
            }

            // The success message keeps whatever CssClass the label already has. Only the
            // rejection paths set "blockquote".
            lblSaveMessage.Text =LocalizeString("SettingsSaved.Text");
            lblSaveMessage.Visible = true;

            // clear cache;
            CacheController.ClearGalleryCacheByPortal(this.PortalId);

            // True is returned only after every store has been written and the portal's gallery
            // cache has been cleared.
            return true;
        }
        #endregion

    }
}
