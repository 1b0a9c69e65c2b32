/*
 * Adjusts which rows of the Gravity Gallery settings form are visible, based on the display kind
 * and on the tokens found in the chosen template files. Each template method first checks that its
 * file exists and reads the whole file. It then hides its own group of rows and has
 * GravityTokens.ScanTemplateGravitiyGalleryTokens fill a list with the tokens in the text, and
 * shows only the rows whose tokens appear. The item list method also builds the portfolio overlay
 * drop-down from a JSON block inside the template and locks the paging-links box for portfolios.
 * SetGeneralSettingsData can only hide trPortfolioOverlaySelect, while ApplyItemListTemplateTokens
 * sets it afresh, so its final state depends on the order of the two calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI.WebControls;
using System.Web.UI;
using Newtonsoft.Json;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Gravity Gallery Settings
    /// </summary>
    public partial class SettingsCotrols_GravityGallery : DotNetNuke.Entities.Modules.PortalModuleBase
    {

        /// <summary>
        /// Shows the general rows of the display kind: the pagination type for grid templates,
        /// the portfolio pagination, options and overlay for the portfolio, and the tag options
        /// for the tag cloud.
        /// </summary>
        /// <param name="isGridTemplate">true for grid templates, false for the portfolio.</param>
        private void SetGeneralSettingsData(bool isGridTemplate)
        {
            // Grid templates and the portfolio each have their own pagination row, so exactly one
            // of these two rows is visible after this call.
            trGravityPaginationOptions.Visible = isGridTemplate;
            trPortfolioPaginationOptions.Visible = !isGridTemplate;
            trPortfolioOptions.Visible = !isGridTemplate;
            // Combines the current value with the display kind instead of assigning it. This line
            // can hide the overlay row but never show it, and for the portfolio the row keeps
            // whatever visibility it already had, such as the value ApplyItemListTemplateTokens
            // derived from the template's overlay options.
            trPortfolioOverlaySelect.Visible = trPortfolioOverlaySelect.Visible && !isGridTemplate;
            // These two rows depend only on isGravityTagCloud and isGravityWidget, so
            // isGridTemplate has no effect on them.
            divTagWidgetOptions.Visible = isGravityTagCloud;
            trListOfGravityModules.Visible = isGravityWidget || isGravityTagCloud;
        }

        /// <summary>
        /// Enables and disables setting fields
        /// </summary>
        /// <param name="galleryTemplatePath">The gallery template path.</param>
        private void ConditionallyShowGalleryTemplateTokens(string galleryTemplatePath)
        {
            // When the template file is missing, the method returns without touching any row, so
            // the gallery rows keep the visibility they had before the call.
            if (System.IO.File.Exists(galleryTemplatePath))
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(galleryTemplatePath))
                {
                    // Every gallery row starts hidden, so a row is shown only if the current
                    // template uses one of its tokens. Without this reset, rows shown for an
                    // earlier template could stay visible.
                    divGalleryDisplayTitle.Visible = false;
                    divGalleryTitleLimit.Visible = false;
                    divGalleryDisplayDescription.Visible = false;
                    divGalleryDescriptionLimit.Visible = false;
                    divGalleryThumbnailwidth.Visible = false;
                    divGalleryThumbnailheight.Visible = false;
                    divGalleryDisplayNumberOfGalleryItems.Visible = false;
                    divGalleryDisplayNumberOfGalleryImages.Visible = false;
                    divGalleryDisplayNumnberOfGalleryVideos.Visible = false;
                    divGalleryDisplayNumnberOfGalleryAudios.Visible = false;
                    divGalleryDisplayOwnerInfo.Visible = false;
                    divGalleryDisplayNumberOfGalleryViews.Visible = false;
                    divGalleryDisplayShowRss.Visible = false;
                    divNumberofgalleryitemsperpage.Visible = false;
                    divNumberofgallerypaginglinks.Visible = false;
                    divGalleryDisplaySharingButtons.Visible = false;
                    trGalleryDisplayNewsLink.Visible = false;
                    divGalleryDisplayBreadCrumbs.Visible = false;

                    List<string> list = new List<string>();
                    // Reads the whole template into one string, so a token counts wherever it sits
                    // in the file.
                    string text = reader.ReadToEnd();
                    
                    // The scanner fills the list through the ref parameter, and the list starts
                    // empty, so it holds only this template's tokens. Duplicate tokens do no harm
                    // because every case only sets rows to visible and never back to hidden.
                    GravityTokens.ScanTemplateGravitiyGalleryTokens(text, ref list);
                    foreach (string token in list)
                    {
                        // The switch compares exact, case-sensitive strings, so the scanner's
                        // output must match the case labels exactly as written here, including
                        // GALLERY_COUNT_VIDEO_LABLE. A token with no case is ignored, and its row
                        // stays hidden.
                        switch (token)
                        {
                            // Rows are switched in pairs here: any one of these three tokens shows
                            // both the title toggle and the title length limit row.
                            case "AFTER_GALLERY_DESCRIPTION":
                            case "AFTER_GALLERY_TITLE":
                            case "BEFORE_GALLERY_TITLE":
                                divGalleryDisplayTitle.Visible=true;
                                divGalleryTitleLimit.Visible=true;

                                break;
                            // Any one of these three tokens shows both the description toggle and
                            // its length limit row.
                            case "AFTER_GALLERY_TITLE_BLOCK":
                            case "AFTER_GALLERY_DESCRIPTION_BLOCK":
                            case "BEFORE_GALLERY_DESCRIPTION":
                                divGalleryDisplayDescription.Visible = true;
                                divGalleryDescriptionLimit.Visible = true;
                                break;
                            // Either thumbnail dimension token shows both size rows, so a template
                            // that uses only the width still offers the height setting.
                            case "GALLERY_THUMBNAIL_HEIGHT":
                            case "GALLERY_THUMBNAIL_WIDTH":

                                divGalleryThumbnailwidth.Visible = true;
                                divGalleryThumbnailheight.Visible = true;
                                break;
                            case "GALLERY_ITEM_COUNT":
                            case "GALLERY_ITEM_COUNT_LABEL":

                                divGalleryDisplayNumberOfGalleryItems.Visible = true;
                                break;
                            case "GALLERY_IMAGE_COUNT":
                            case "GALLERY_IMAGE_COUNT_LABEL":

                                divGalleryDisplayNumberOfGalleryImages.Visible = true;

                                break;
                            case "GALLERY_VIDEO_COUNT":
                            case "GALLERY_COUNT_VIDEO_LABLE":

                                divGalleryDisplayNumnberOfGalleryVideos.Visible = true;
                                break;
                            case "GALLERY_AUDIO_COUNT":
                            case "GALLERY_AUDIO_COUNT_LABLE":

                                divGalleryDisplayNumnberOfGalleryAudios.Visible = true;
                                break;
                            // All four author name tokens share one owner info row; a template
                            // needs only one of them for the row to appear.
                            case "GALLERY_AUTHOR_FIRST_NAME":
                            case "GALLERY_AUTHOR_LAST_NAME":
                            case "GALLERY_AUTHOR_USERNAME":
                            case "GALLERY_AUTHOR_FULL_NAME":

                                divGalleryDisplayOwnerInfo.Visible = true;

                                break;
                            case "GALLERY_VIEW_COUNT":
                            case "GALLERY_VIEW_COUNT_LABEL":
                               
                                divGalleryDisplayNumberOfGalleryViews.Visible = true;
                                break;
                            case "COMMENTS_RSS_URL":
                            case "GALLERY_RSS_URL":
                            case "GALLERY_RSS_XML":

                                divGalleryDisplayShowRss.Visible = true;
                                break;
                            // PAGE_LINKS alone enables both paging rows, the items per page and
                            // the number of paging links.
                            case "PAGE_LINKS":
                        

                                divNumberofgalleryitemsperpage.Visible = true;
                                divNumberofgallerypaginglinks.Visible = true;
                                break;
                            case "SOCIAL_SHARING_BUTTONS":
                            case "SOCIAL_SHARING_LINKS":

                                divGalleryDisplaySharingButtons.Visible = true;
                                break;
                            case "GALLERY_NEWS_LINK":
                            case "GALLERY_NEWS_LINK_URL":
                            case "GALLERY_NEWS_LINK_ARROW":
                               
                                trGalleryDisplayNewsLink.Visible = true;
                                break;
                            // The plain and bootstrap breadcrumb tokens share one row.
                            case "GALLERY_BREADCUMB":
                            case "GALLERY_BREADCUMB_BOOTSTRAP":
                               

                                divGalleryDisplayBreadCrumbs.Visible = true;
                                break;

                        }
                    }
                   
                }
            }

        }
        /// <summary>
        /// Applies the item list template. It hides every list row, rebuilds the portfolio overlay
        /// drop-down from the template for portfolio displays, and sets up the paging-links box
        /// before showing rows for the scanned tokens. Nothing changes, including the overlay row
        /// and its items, when the file does not exist.
        /// </summary>
        private void ApplyItemListTemplateTokens(string listTemplatePath)
        {
            if (System.IO.File.Exists(listTemplatePath))
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(listTemplatePath))
                {
                    // Every list row starts hidden, so only rows backed by a token in this
                    // template become visible again in the switch below.
                    divShowGalleryFilter.Visible = false;
                    divLoadContentOnHover.Visible = false;
                    divPortfolioItemListDisplayAll.Visible = false;
                    divItemListDisplayBreadCrumbs.Visible = false;
                    divItemsListDisplayItemsShowRss.Visible = false;
                    divItemsListDisplayEmailLink.Visible = false;
                    divListItemNumberOfLatestCommentsToDisplay.Visible = false;
                    divItemsListDisplayLikeButtons.Visible = false;
                    divItemsListDisplayItemsShareButtons.Visible = false;
                    divItemsListDisplayMediaDownload.Visible = false;
                    divItemsListDisplayNumberOfLikes.Visible = false;
                    divItemsListDisplayItemNumberOfViews.Visible = false;
                    divItemsListDisplayUploaderInfo.Visible = false;
                    divItemsListDisplayMediaRatingValue.Visible = false;
                    divItemsListDisplayMediaType.Visible = false;
                    divItemsListOpenMediaUrl.Visible = false;
                    divItemsListOpenMediaUrlTarget.Visible = false;
                    divNumberOfItemsListPagingLinks.Visible = false;
                    divNumberOfItemsListItemsPerPage.Visible = false;
                    divItemsListThumbnailwidth.Visible = false;
                    divItemsListThumbnailheight.Visible = false;
                    divItemsListDisplayDescription.Visible = false;
                    divItemDescriptionLimit.Visible = false;
                    divItemsListDisplayTitle.Visible = false;
                    divItemTitleLimit.Visible = false;
                    divItemsListDisplaySubtitle.Visible = false;
                    divItemSubtitleLimit.Visible = false;
                    divItemsListDisplayumberOfComments.Visible = false;
                    divItemsListEnableUserImageReport.Visible = false;
                    


                    List<string> list = new List<string>();
                    string text = reader.ReadToEnd();
                    // The overlay row is hidden and its items are cleared on every call that finds
                    // the file, even for non-portfolio displays, so options from an earlier
                    // template never remain. They return only through the portfolio branch below.
                    trPortfolioOverlaySelect.Visible = false;
                    ddlPortfolioOverlaySelect.Items.Clear();
                    if (isGravityPortfolio)
                    {
                        // For portfolios, the paging-links count is forced to 0 and locked. The
                        // other branch only re-enables the box and leaves its text unchanged, so a
                        // 0 set here stays until someone edits it.
                        tbNumberOfItemsListPagingLinks.Text = "0";
                        tbNumberOfItemsListPagingLinks.Enabled = false;
                        // Both markers must be present before parsing is tried. A template with
                        // only one of them gets no overlay options, and the row stays hidden.
                        if(text.Contains("ITEM_OVERLAY_OPTIONS_LIST") && text.Contains("ITEM_OVERLAY_OPTIONS_DISPLAY"))
                        {
                            // The option text starts 27 characters after the first
                            // ITEM_OVERLAY_OPTIONS_LIST, which is 25 characters long, so the two
                            // characters right after the marker are skipped as well. For example,
                            // a marker at index 100 makes the substring begin at index 127.
                            string opt = text.Substring(text.IndexOf("ITEM_OVERLAY_OPTIONS_LIST") + 27);
                            // Keeps everything before the first ITEM_OVERLAY_OPTIONS_DISPLAY after
                            // that point and trims only whitespace. The DISPLAY marker must
                            // therefore follow the LIST marker; if it occurs only earlier, IndexOf
                            // returns -1 and Substring throws ArgumentOutOfRangeException.
                            // Non-whitespace characters just before the DISPLAY marker remain in
                            // the string and reach the JSON parser.
                            opt = opt.Substring(0, opt.IndexOf("ITEM_OVERLAY_OPTIONS_DISPLAY")).Trim();
                            // An empty or whitespace-only block between the markers yields no
                            // options and leaves the overlay row hidden.
                            if(!string.IsNullOrEmpty(opt))
                            {
                                // The block must be a JSON object whose values convert to strings.
                                // Malformed JSON makes JsonConvert throw, and nothing in this
                                // method catches the exception.
                                Dictionary<string, string> options = JsonConvert.DeserializeObject<Dictionary<string, string>>(opt);
                                // A JSON null or an empty object gives no items, so the row stays
                                // hidden and the drop-down stays empty.
                                if(options!=null && options.Count>0)
                                {
                                    trPortfolioOverlaySelect.Visible = true;
                                    foreach(KeyValuePair<string, string> keyValuePair in options)
                                    {
                                        // Each entry's value becomes the visible text and its key
                                        // the item value. For example, {"zoom":"Zoom in"} adds an
                                        // item shown as Zoom in whose SelectedValue is zoom.
                                        ddlPortfolioOverlaySelect.Items.Add(new ListItem(keyValuePair.Value, keyValuePair.Key));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-portfolio displays get the box back in an editable state after a
                        // portfolio template may have locked it.
                        tbNumberOfItemsListPagingLinks.Enabled = true;
                    }
                    // The token scan runs on the same full text that the overlay block was cut
                    // from.
                    GravityTokens.ScanTemplateGravitiyGalleryTokens(text, ref list);
                   
                    foreach (string token in list)
                    {
                        switch (token)
                        {
                            case "ITEM_USER_IMAGE_REPORT":
                            case "USER_IMAGE_REPORT_BUTTON":
                                divItemsListEnableUserImageReport.Visible = true;
                              
                                break;
                            case "ITEM_COMMENTS_COUNT":
                            case "ITEM_COMMENTS_COUNT_LABEL":

                                divItemsListDisplayumberOfComments.Visible = true;
                           
                                break;

                            // The title block and description block markers, as well as
                            // AFTER_ITEM_TITLE, each show the title toggle and its limit row
                            // together.
                            case "AFTER_ITEM_DESCRIPTION_BLOCK":
                            case "AFTER_ITEM_TITLE_BLOCK":
                            case "AFTER_ITEM_TITLE":
                                divItemsListDisplayTitle.Visible = true;
                                divItemTitleLimit.Visible = true;
                               
                                break;
                            case "AFTER_ITEM_SUBTITLE":
                            case "AFTER_ITEM_SUBTITLE_BLOCK":
                                divItemsListDisplaySubtitle.Visible = true;
                                divItemSubtitleLimit.Visible = true;
                               
                                break;
                            // The caption, captured date and description tokens share the
                            // description toggle and its limit row.
                            case "AFTER_ITEM_TITLE_CAPTION":
                            case "ITEM_CAPTURED_DATE":
                            case "ITEM_DESCRIPTION":

                                divItemsListDisplayDescription.Visible = true;
                                divItemDescriptionLimit.Visible = true;
                               
                                break;
                            case "ITEM_THUMBNAIL_HEIGHT":
                            case "ITEM_THUMBNAIL_WIDTH":

                                divItemsListThumbnailwidth.Visible = true;
                                divItemsListThumbnailheight.Visible = true;
                               
                                break;

                            // PAGE_LINKS shows both list paging rows. For portfolios, the
                            // paging-links box inside them is the one locked to 0 above.
                            case "PAGE_LINKS": 
                              
                                divNumberOfItemsListPagingLinks.Visible = true;
                                divNumberOfItemsListItemsPerPage.Visible = true;
                                break;
                            // In the list, only ITEM_URL_TARGET_LINK shows the link target row;
                            // the media URL tokens below show just the open URL row, unlike in the
                            // details template.
                            case "ITEM_URL_TARGET_LINK":
                                
                                divItemsListOpenMediaUrlTarget.Visible = true;
                                break;

                            case "AUDIO_URL":
                            case "VIDEO_URL":
                            case "ITEM_LINK_URL":
                            case "ITEM_HIGHSLIDE_VIDEO":
                            case "ITEM_HIGHSLIDE_AUDIO":
                            case "ITEM_URL":
                                divItemsListOpenMediaUrl.Visible = true;
                                break;
                                

                            case "AUDIO_SIZE":
                            case "VIDEO_SIZE":
                            case "ITEM_IMAGE_SIZE":
                            case "ITEM_MIME_TYPE":
                                divItemsListDisplayMediaType.Visible = true;
                               
                                break;
                            case "RATING_VALUE":
                            case "RATING_WIDGET":
                                divItemsListDisplayMediaRatingValue.Visible = true;
                                
                                break;
                            case "ITEM_AUTHOR_FULL_NAME":
                            case "ITEM_AUTHOR_USERNAME":
                            case "ITEM_AUTHOR_FIRST_NAME":
                            case "ITEM_AUTHOR_LAST_NAME":
                            case "ITEM_AUTHOR_PROFILE_URL":
                           
                                divItemsListDisplayUploaderInfo.Visible = true;
                                break;

                            case "ITEM_VIEW_COUNT":
                            case "ITEM_VIEW_COUNT_LABEL":
                           
                                divItemsListDisplayItemNumberOfViews.Visible = true;
                               
                                break;

                            case "LIKE_COUNT":
                            case "LIKE_COUNT_LABEL":
                            
                                divItemsListDisplayNumberOfLikes.Visible = true;
                                break;
                            // In the list, ITEM_FULL_URL is the token that shows the media
                            // download row.
                            case "ITEM_FULL_URL":
                                divItemsListDisplayMediaDownload.Visible = true;
                                break;

                            case "SOCIAL_SHARING_LINKS":
                            case "SOCIAL_SHARING_BUTTONS":
                                
                                divItemsListDisplayItemsShareButtons.Visible = true;
                                break;
 
                            case "LIKE_IMAGE":
                            case "LIKE_BUTTON":
                             
                                divItemsListDisplayLikeButtons.Visible = true;
                                break;


                            // Any latest-comment field used by the template shows the row for how
                            // many latest comments to display.
                            case "LATEST_COMMENT_USERNAME":
                            case "LATEST_COMMENT_COUNT":
                            case "LATEST_COMMENT_EMAIL":
                            case "LATEST_COMMENT_DATE":
                            case "LATEST_COMMENT_CONTENT":
                            case "LATEST_COMMENT_USER_PROFILE":
                               
                                divListItemNumberOfLatestCommentsToDisplay.Visible= true;
                                break;

                            case "ITEM_AUTHOR_EMAIL_LINK":

                                divItemsListDisplayEmailLink.Visible = true;
                                break;
                            // Only the two gallery RSS tokens show the list RSS row.
                            // COMMENTS_RSS_URL, which the gallery template accepts, has no case
                            // here.
                            case "GALLERY_RSS_XML":
                            case "GALLERY_RSS_URL":

                                divItemsListDisplayItemsShowRss.Visible = true;
                                break;
                            case "ITEM_BREADCUMB_BOOTSTRAP":
                            case "ITEM_BREADCUMB":
                               
                                divItemListDisplayBreadCrumbs.Visible = true;
                                break;

                            // A single CONTENT_FRAGMENTS_LIST token shows three rows at once: the
                            // gallery filter, load on hover and display all.
                            case "CONTENT_FRAGMENTS_LIST":

                                divShowGalleryFilter.Visible = true;
                                divLoadContentOnHover.Visible = true;
                                divPortfolioItemListDisplayAll.Visible = true;


                                break;
                        }
                    }


                   
                }
            }

        }
        /// <summary>
        /// Applies the details template the same way: when the file exists, it hides every details
        /// row and then shows rows per scanned token. It leaves the overlay drop-down and the
        /// paging box alone, and a missing file leaves all details rows unchanged.
        /// </summary>
        private void ApplyDetailsTemplateTokens(string detailsTemplatePath)
        {
            if (System.IO.File.Exists(detailsTemplatePath))
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(detailsTemplatePath))
                {
                    // Every details row starts hidden, so a row reappears only when this template
                    // contains one of its tokens.
                    divDetailsDisplayEnableUserImageReport.Visible = false;
                    divDetailsDisplayNumberOfComments.Visible = false;
                    divDetailsDisplayTitle.Visible = false;
                    divDetailsDisplaySubtitle.Visible = false;
                    divDetailsDisplayDescription.Visible = false;
                    divDtailsThumbnailHeigh.Visible = false;
                    divDtailsThumbnailWidth.Visible = false;
                    
                    divDetailsOpenMediaUrl.Visible = false;
                    divDetailsOpenMediaUrlTarget.Visible = false;
                    divDetailsDisplayMediaType.Visible = false;
                    divDetailsDisplayMediaRatingValue.Visible = false;
                    divDetailsDisplayUploaderInfo.Visible = false;
                    divDetailsDisplayItemNumberOfViews.Visible = false;
                    divDetailsDisplayNumberOfLikes.Visible = false;
                    divDetailsDisplayLikeButtons.Visible = false;
                    divDetailsDisplayNumberOfDownloads.Visible = false;
                    divDetailsDisplayItemsShareButtons.Visible = false;
                    divDetailsDisplayExifData.Visible = false;
                    divDetailsDisplayDisplayUsersWhoLikedMedia.Visible = false;
                    divDetailsNumberOfUsersWhoLikedMedia.Visible = false;
                    divDetailsDisplayEmailLink.Visible = false;
                    divDetailsDisplayBreadCrumbs.Visible = false;

                    List<string> list = new List<string>();
                    string text = reader.ReadToEnd();

                    
                    GravityTokens.ScanTemplateGravitiyGalleryTokens(text, ref list);
                    
                
                    // The token groups mostly match the item list switch, but the title, subtitle
                    // and description cases here show a single row each, with no separate limit
                    // row.
                    foreach (string token in list)
                    {
                        switch (token)
                        {
                            case "ITEM_USER_IMAGE_REPORT":
                            case "USER_IMAGE_REPORT_BUTTON":
                                divDetailsDisplayEnableUserImageReport.Visible = true;

                                break;
                            case "ITEM_COMMENTS_COUNT":
                            case "ITEM_COMMENTS_COUNT_LABEL":

                                divDetailsDisplayNumberOfComments.Visible = true;

                                break;

                            case "AFTER_ITEM_DESCRIPTION_BLOCK":
                            case "AFTER_ITEM_TITLE_BLOCK":
                            case "AFTER_ITEM_TITLE":

                                divDetailsDisplayTitle.Visible = true;
                               
                                break;
                            case "AFTER_ITEM_SUBTITLE":
                            case "AFTER_ITEM_SUBTITLE_BLOCK":

                                divDetailsDisplaySubtitle.Visible = true;
                             
                                break;
                            case "AFTER_ITEM_TITLE_CAPTION":
                            case "ITEM_CAPTURED_DATE":
                            case "ITEM_DESCRIPTION":

                                divDetailsDisplayDescription.Visible = true;
                              
                                break;
                            // GALLERY_HEIGHT is accepted here alongside the item thumbnail tokens
                            // and shows both thumbnail size rows.
                            case "ITEM_THUMBNAIL_HEIGHT":
                            case "GALLERY_HEIGHT":
                            case "ITEM_THUMBNAIL_WIDTH":

                                divDtailsThumbnailHeigh.Visible = true;
                                divDtailsThumbnailWidth.Visible = true;
                               
                                break;

                            // Any media URL token shows the open URL row and its target row
                            // together.
                            case "AUDIO_URL":
                            case "VIDEO_URL":
                            case "ITEM_LINK_URL":
                            case "ITEM_HIGHSLIDE_VIDEO":
                            case "ITEM_HIGHSLIDE_AUDIO":
                            case "ITEM_URL":
                                divDetailsOpenMediaUrl.Visible = true;
                                divDetailsOpenMediaUrlTarget.Visible = true;
                                break;             

                            case "AUDIO_SIZE":
                            case "VIDEO_SIZE":
                            case "ITEM_IMAGE_SIZE":
                            case "ITEM_MIME_TYPE":
                                divDetailsDisplayMediaType.Visible = true;
                               
                                break;
                            case "RATING_VALUE":
                            case "RATING_WIDGET":
                                divDetailsDisplayMediaRatingValue.Visible = true;
                               
                                break;
                            case "ITEM_AUTHOR_FULL_NAME":
                            case "ITEM_AUTHOR_USERNAME":
                            case "ITEM_AUTHOR_FIRST_NAME":
                            case "ITEM_AUTHOR_LAST_NAME":
                            case "ITEM_AUTHOR_PROFILE_URL":

                                divDetailsDisplayUploaderInfo.Visible = true;
                                break;

                            case "ITEM_VIEW_COUNT":
                            case "ITEM_VIEW_COUNT_LABEL":

                                divDetailsDisplayItemNumberOfViews.Visible = true;
                               
                                break;

                            case "LIKE_COUNT":
                            case "LIKE_COUNT_LABEL":

                                divDetailsDisplayNumberOfLikes.Visible = true;
                                break;
                            // In the details view, ITEM_FULL_URL shows the number of downloads
                            // row.
                            case "ITEM_FULL_URL":
                                divDetailsDisplayNumberOfDownloads.Visible = true;
                                break;

                            case "LIKE_IMAGE":
                            case "LIKE_BUTTON":

                                divDetailsDisplayLikeButtons.Visible = true;
                                break;

                            case "SOCIAL_SHARING_LINKS":
                            case "SOCIAL_SHARING_BUTTONS":

                                divDetailsDisplayItemsShareButtons.Visible = true;
                                break;

                            case "MEDIA_EXIF_DATA":

                                divDetailsDisplayExifData.Visible = true;

                                break;

                            // Either likes token shows both the toggle for users who liked the
                            // media and the row for how many of those users to show.
                            case "LIKES":
                            case "LIKE_IMAGES":
                                divDetailsDisplayDisplayUsersWhoLikedMedia.Visible = true;
                                divDetailsNumberOfUsersWhoLikedMedia.Visible = true;
                                break;

                            case "ITEM_AUTHOR_EMAIL_LINK":

                                divDetailsDisplayEmailLink.Visible = true;
                                break;

                            case "ITEM_BREADCUMB_BOOTSTRAP":
                            case "ITEM_BREADCUMB":

                                divDetailsDisplayBreadCrumbs.Visible = true;
                                break;

                        }
                    }

                }
            }
        }

    }
}
