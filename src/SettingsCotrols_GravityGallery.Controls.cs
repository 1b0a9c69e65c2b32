/*
 * Declares the server-control fields and the per-instance state for a settings control of the
 * gallery module, which derives from the DotNetNuke PortalModuleBase and so runs as a module
 * control. There is one protected field per control in the settings markup: labels, inputs,
 * validators, wrapper elements, grids, update panels and buttons. They are grouped into blocks for
 * presets, widget and theme choice, category and gallery selection, each display level, lightbox,
 * maps, RSS, community mode, uploads, comments, cache, permissions and saving. ASP.NET assigns
 * each field while it builds the control tree, matching the field name to a control ID, so a field
 * is null until then and renaming one without its ID breaks the link. The remaining fields hold a
 * data set, a controller, a page size, load flags, display strings and two static delegates.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DotNetNuke.Entities.Modules;
using DotNetNuke.UI.UserControls;
using LanraVex.Modules.LanraVexGallery;
using System.Data;
using System.Web.Configuration;
using System.Reflection;
using Newtonsoft.Json;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class SettingsCotrols_GravityGallery : PortalModuleBase
    {
        #region controls

        /// <summary>
        /// A HiddenField writes its Value into the posted form and reads it back on postback, so
        /// its content survives round trips without being shown to the user as an input.
        /// </summary>
        protected HiddenField hfLoadGravity;
        protected Label lblGravityGallerySettings;
        protected Label lblPresetsTitle;
        /// <summary>
        /// A DataList renders one templated item per row of its data source. Buttons inside an item
        /// raise the list's ItemCommand event, which carries that item, so per-preset actions
        /// arrive there rather than as separate click handlers.
        /// </summary>
        protected DataList dlGravityPresets;
        protected LabelControl lblUserCreatedPresets;
        /// <summary>
        /// A DropDownList posts back only its selected value. The Items collection itself comes
        /// back from view state when view state is on, so if the list is rebuilt before that value
        /// is read, the posted choice can be lost.
        /// </summary>
        protected DropDownList ddlUserCreatedPresets;
        protected LabelControl lblSettingsFromOtherModulesOnThePortal;
        protected DropDownList ddlSettingsFromOtherModulesOnThePortal;
        /// <summary>
        /// Setting Visible to false on an HtmlGenericControl drops its tag and all of its children
        /// from the output, so this one field is enough to hide the whole presets block.
        /// </summary>
        protected HtmlGenericControl pnlPresets;
        protected Label lblWidgetTypeSelection;
        protected LabelControl lblSelectWidgetType;
        /// <summary>
        /// A RadioButtonList allows at most one selected item, and its SelectedIndex is -1 when
        /// none is chosen, so a reader of SelectedValue gets an empty string in that case.
        /// </summary>
        protected RadioButtonList rblSelectWidgetType;
        protected HtmlGenericControl divWidgetTypeSelection;
        protected Label lblCustomizeDisplayTitle;
        protected LabelControl lblSelecttheme;
        protected DropDownList ddlThemeSelect;
        protected LabelControl lblSelectCSSFile;
        protected DropDownList ddlStyleSelect;
        /// <summary>
        /// The style list has its own wrapper, separate from the theme list above it, so the two
        /// can be shown or hidden independently.
        /// </summary>
        protected HtmlGenericControl divStyleSelect;
        protected LabelControl lblCategoryTemplateSelect;
        protected DropDownList ddlCategoryTemplateSelect;
        protected LabelControl lblGalleryTemplateSelect;
        protected DropDownList ddlGalleryTemplateSelect;
        /// <summary>
        /// The category and gallery template lists share this one table-row field, so hiding the
        /// row hides both choices together.
        /// </summary>
        protected HtmlTableRow trCategoryGalleryTemplateSelect;
        protected LabelControl lblItemsTemaplteSelect;
        protected DropDownList ddlItemsTemplateSelect;
        protected LabelControl lblDetailsTemplateSelect;
        protected DropDownList ddlDetailsTemplateSelect;
        /// <summary>
        /// Only a table cell is held for the details template, so that choice can be hidden while
        /// the items template choice in the same row stays visible.
        /// </summary>
        protected HtmlTableCell tdDetailsTemplateSelect;
        protected LabelControl lbltrPortfolioOverlaySelect;
        protected DropDownList ddlPortfolioOverlaySelect;
        protected HtmlTableRow trPortfolioOverlaySelect;
        protected Label lblSelectCategoriesAndGalleriesToDisplay;
        protected Label lblPortalSharing;
        protected DropDownList ddlPortalSharing;
        /// <summary>
        /// A Panel renders as a div, and Visible=false removes it and its content from the page, so
        /// the sharing choice disappears as a unit.
        /// </summary>
        protected Panel pnlPortalSharing;
        protected Label lblSelectCategoriesToDisplay;
        protected DataList dlListOfCategories;
        /// <summary>
        /// A Repeater has no paging of its own, so any page links it shows are items of the data it
        /// is bound to, not a built-in pager.
        /// </summary>
        protected Repeater repPaggeingcategorieselection;
        protected Panel pnlSelectCategoriesPager;
        protected Label lblSelectedCategoriesTitle;
        protected Label lblNoCategoriesSelectedMsg;
        /// <summary>
        /// A Literal writes its Text with no surrounding element, so the list of selected
        /// categories sits directly inside the container panel declared next to it.
        /// </summary>
        protected Literal ListOfselectedcategories;
        protected Panel pnlSelectedCategoriesHtmlContainer;
        /// <summary>
        /// An UpdateProgress shows its template while an asynchronous postback is pending. The
        /// UpdatePanel re-renders only its own content on such a postback, so server changes to
        /// controls outside it are not sent to the browser.
        /// </summary>
        protected UpdateProgress upCategorySelectionProgress;
        protected UpdatePanel upCategorySelection;
        /// <summary>
        /// A TextBox posts its text on every submit, which lets the current category selection
        /// travel with the form whichever button caused the postback.
        /// </summary>
        protected TextBox tbSelectedCategories;
        protected Label lblSelectGalleriesToDisplay;
        protected CheckBox cbCategoryDisplayAllGalleries;
        /// <summary>
        /// A Button renders as a submit input by default and posts the form directly. The save
        /// links further down are LinkButtons, which post through a client script call instead.
        /// </summary>
        protected Button btnSelectGaleriesFromCategories;
        protected DataList dlListOfGalleries;
        protected Repeater repPaggeingGalleryselection;
        protected Panel pnlSelectGalleriessPager;
        protected Label lblSelectedGalleriesTitle;
        protected Label lblNoGalleriesSelectedMsg;
        protected Literal ListOfselectedGallery;
        protected Panel pnlSelectedGalleriesHtmlContainer;
        /// <summary>
        /// The gallery selection repeats the category selection's pattern: a DataList, a paging
        /// Repeater, a Literal list of choices and a TextBox, all inside their own UpdatePanel, so
        /// refreshing one does not re-render the other.
        /// </summary>
        protected UpdateProgress upGallerySelectionProgress;
        protected UpdatePanel upGallerySelection;
        protected TextBox tbSelectedGalleries;
        protected Panel gallerySelectionContainer;
        protected Panel pnlGallerySelectionWrapper;
        protected Label lblDisplayLevels;
        protected Label lblExternalCategoriesSectionToggle;
        protected HtmlGenericControl sectionCategories;
        protected Label lblExternalGalleriesSectionToggle;
        protected Label lblExternalItemsSectionToggle;
        protected Label lblExternalDetailsSectionToggle;
        protected HtmlGenericControl divDieplayLevelSelection;
        protected Label Label1;
        protected Label lblWidgetCategoriesSectionToggle;
        protected Label lblWidgetGalleriesSectionToggle;
        protected HtmlGenericControl divWidgetDisplayLevelSelection;
        protected Label lblCategoryDisplayOptions;
        /// <summary>
        /// The checkbox that switches the category level on sits apart from the options panel
        /// declared after it, so the panel can be hidden while the switch stays reachable.
        /// </summary>
        protected CheckBox cbDisplayCategoriesPage;
        protected Label lblCategoriesSectionToggle;
        /// <summary>
        /// Each numeric setting comes as a LabelControl, a TextBox, a RequiredFieldValidator, a
        /// CompareValidator and a wrapper div. The required validator is what rejects blank input:
        /// a CompareValidator passes when its box is empty, so without the pair a blank value would
        /// pass validation and reach the code as an empty string.
        /// </summary>
        protected LabelControl lblCategoryThumbnailWidth;
        protected TextBox tbCategoryThumbnailWidth;
        /// <summary>
        /// RequiredFieldValidator trims the input before comparing it to its InitialValue, which is
        /// empty by default, so a box holding only spaces counts as empty and fails.
        /// </summary>
        protected RequiredFieldValidator rfvtbCategoryThumbnailWidth;
        protected CompareValidator cvtbCategoryThumbnailWidth;
        /// <summary>
        /// The wrapper div gives a handle on the whole row: its label, box and validators. A
        /// validator inside a control with Visible=false is not rendered, and Page.Validate skips
        /// any validator that is not visible, so a hidden row stops blocking a save.
        /// </summary>
        protected HtmlGenericControl divCategoryThumbnailWidth;
        protected LabelControl lblCategoryThumbnailHeight;
        protected TextBox tbCategoryThumbnailHeight;
        protected RequiredFieldValidator rfvtbCategoryThumbnailHeight;
        protected CompareValidator cvtbCategoryThumbnailHeight;
        protected HtmlGenericControl divCategoryThumbnailHeight;
        protected LabelControl lblCategoryShowTitle;
        /// <summary>
        /// A CheckBox that is unchecked sends nothing in the form. On postback ASP.NET reads that
        /// absence as false, so Checked always reflects the last submit.
        /// </summary>
        protected CheckBox cbCategoryShowTitle;
        protected HtmlGenericControl divCategoryShowTitle;
        protected LabelControl lblCategoryTitleLimit;
        protected TextBox tbCategoryTitleLimit;
        protected RequiredFieldValidator rfvtbCategoryTitleLimit;
        protected CompareValidator cvtbCategoryTitleLimit;
        protected HtmlGenericControl divCategoryTitleLimit;
        protected LabelControl lblCategoryShowDescription;
        protected CheckBox cbCategoryShowDescription;
        protected HtmlGenericControl divCategoryShowDescription;
        protected LabelControl lblCategoryDescriptionLimit;
        protected TextBox tbCategoryDescriptionLimit;
        protected RequiredFieldValidator rfvtbCategoryDescriptionLimit;
        protected CompareValidator cvtbCategoryDescriptionLimit;
        protected HtmlGenericControl divCategoryDescriptionLimit;
        protected LabelControl lblNumberofcategoryitemsperpage;
        protected TextBox tbNumberofcategoryitemsperpage;
        protected RequiredFieldValidator rfvtbNumberofcategoryitemsperpage;
        protected CompareValidator cvtbNumberofcategoryitemsperpage;
        protected HtmlGenericControl divNumberofcategoryitemsperpage;
        protected LabelControl lblNumberOfCategoryPagingLinks;
        protected TextBox tbNumberOfCategoryPagingLinks;
        protected RequiredFieldValidator rfvtbNumberOfCategoryPagingLinks;
        protected CompareValidator cvtbNumberOfCategoryPagingLinks;
        protected HtmlGenericControl divNumberOfCategoryPagingLinks;
        protected LabelControl lblCategoryDisplayNumberOfGalleries;
        protected CheckBox cbCategoryDisplayNumberOfGalleries;
        protected HtmlGenericControl divCategoryDisplayNumberOfGalleries;
        protected LabelControl lblCategoryDisplaySharingButtons;
        protected CheckBox cbCategoryDisplaySharingButtons;
        protected HtmlGenericControl divCategoryDisplaySharingButtons;
        protected LabelControl lblCategoryDisplayShowRSS;
        protected CheckBox cbCategoryDisplayShowRSS;
        protected HtmlGenericControl divCategoryDisplayShowRSS;
        protected LabelControl lblCategoryDisplaySortingOptions;
        /// <summary>
        /// Sorting is held as two separate lists, one for the field and one for the direction. Each
        /// keeps its own selection, so a reader has to combine both values.
        /// </summary>
        protected DropDownList ddlCategoryItemsSorting;
        protected DropDownList ddlCategoryItemsSortingDirection;
        protected Panel pnlCategoryDisplayOptions;
        protected HtmlGenericControl divSettingsGroupCategories;
        protected Label lblDisplayGalleriesPage;
        /// <summary>
        /// The gallery level mirrors the category level: an on/off checkbox, rows of label, box,
        /// validators and wrapper div, and a pair of sorting lists.
        /// </summary>
        protected CheckBox cbDisplayGalleriesPage;
        protected Label lblGalleriesSectionToggle;
        protected LabelControl lblGalleryThumbnailwidth;
        protected TextBox tbGalleryThumbnailwidth;
        protected RequiredFieldValidator rfvtbGalleryThumbnailwidth;
        protected CompareValidator cvtbGalleryThumbnailwidth;
        protected HtmlGenericControl divGalleryThumbnailwidth;
        protected LabelControl lblGalleryThumbnailheight;
        protected TextBox tbGalleryThumbnailheight;
        protected RequiredFieldValidator rfvtbGalleryThumbnailheight;
        protected CompareValidator cvtbGalleryThumbnailheight;
        protected HtmlGenericControl divGalleryThumbnailheight;
        protected LabelControl lblGalleryDisplayTitle;
        protected CheckBox cbGalleryDisplayTitle;
        protected HtmlGenericControl divGalleryDisplayTitle;
        protected LabelControl lblGalleryTitleLimit;
        protected TextBox tbGalleryTitleLimit;
        protected RequiredFieldValidator rfvtbGalleryTitleLimit;
        protected CompareValidator cvtbGalleryTitleLimit;
        protected HtmlGenericControl divGalleryTitleLimit;
        protected LabelControl lblGalleryDisplayDescription;
        protected CheckBox cbGalleryDisplayDescription;
        protected HtmlGenericControl divGalleryDisplayDescription;
        protected LabelControl lblGalleryDescriptionLimit;
        protected TextBox tbGalleryDescriptionLimit;
        protected RequiredFieldValidator rfvtbGalleryDescriptionLimit;
        protected CompareValidator cvtbGalleryDescriptionLimit;
        protected HtmlGenericControl divGalleryDescriptionLimit;
        /// <summary>
        /// The per-page and paging-link boxes use the same required-plus-compare pair as the other
        /// numeric settings, so both reject blanks.
        /// </summary>
        protected LabelControl lblNumberofgalleryitemsperpage;
        protected TextBox tbNumberofgalleryitemsperpage;
        protected RequiredFieldValidator rfvtbNumberofgalleryitemsperpage;
        protected CompareValidator cvtbNumberofgalleryitemsperpage;
        protected HtmlGenericControl divNumberofgalleryitemsperpage;
        protected LabelControl lblNumberofgallerypaginglinks;
        protected TextBox tbNumberofgallerypaginglinks;
        protected RequiredFieldValidator rfvtbNumberofgallerypaginglinks;
        protected CompareValidator cvtbNumberofgallerypaginglinks;
        protected HtmlGenericControl divNumberofgallerypaginglinks;
        protected LabelControl lblGalleryDisplayOwnerInfo;
        protected CheckBox cbGalleryDisplayOwnerInfo;
        protected HtmlGenericControl divGalleryDisplayOwnerInfo;
        protected LabelControl lblGalleryDisplaySharingButtons;
        protected CheckBox cbGalleryDisplaySharingButtons;
        protected HtmlGenericControl divGalleryDisplaySharingButtons;
        protected LabelControl lblGalleryDisplayNumberOfGalleryViews;
        protected CheckBox cbGalleryDisplayNumberOfGalleryViews;
        protected HtmlGenericControl divGalleryDisplayNumberOfGalleryViews;
        protected LabelControl lblGalleryDisplayNumberOfGalleryItems;
        protected CheckBox cbGalleryDisplayNumberOfGalleryItems;
        protected HtmlGenericControl divGalleryDisplayNumberOfGalleryItems;
        protected LabelControl lblGalleryDisplayNumberOfGalleryImages;
        protected CheckBox cbGalleryDisplayNumberOfGalleryImages;
        protected HtmlGenericControl divGalleryDisplayNumberOfGalleryImages;
        protected LabelControl lblGalleryDisplayNumnberOfGalleryVideos;
        protected CheckBox cbGalleryDisplayNumnberOfGalleryVideos;
        protected HtmlGenericControl divGalleryDisplayNumnberOfGalleryVideos;
        protected LabelControl lblGalleryDisplayNumnberOfGalleryAudios;
        protected CheckBox cbGalleryDisplayNumnberOfGalleryAudios;
        protected HtmlGenericControl divGalleryDisplayNumnberOfGalleryAudios;
        protected LabelControl lblGalleryDisplayShowRss;
        protected CheckBox cbGalleryDisplayShowRss;
        protected HtmlGenericControl divGalleryDisplayShowRss;
        protected LabelControl lblGalleryDisplayBreadCrumbs;
        protected CheckBox cbGalleryDisplayBreadCrumbs;
        protected HtmlGenericControl divGalleryDisplayBreadCrumbs;
        protected LabelControl lblGalleryDisplaySortiongOptions;
        /// <summary>
        /// Like the category sorting pair, field and direction are separate lists that are read
        /// independently.
        /// </summary>
        protected DropDownList ddlGalleryItemsSorting;
        protected DropDownList ddlGalleryItemsDirection;
        protected LabelControl lblGalleryDisplayNewsLink;
        protected CheckBox cbGalleryDisplayNewsLink;
        /// <summary>
        /// This wrapper is an HtmlGenericControl, so it renders whatever tag the markup gives it
        /// and exposes Visible, Attributes and Style but no table-row members.
        /// </summary>
        protected HtmlGenericControl trGalleryDisplayNewsLink;
        protected Panel pnlGalleryOptions;
        protected HtmlGenericControl divSettingsGroupGalleries;
        protected Label lblDisplayListItemPage;
        /// <summary>
        /// The items level repeats the same layout as the gallery level, with extra rows for
        /// subtitle, likes, rating, download, comments, e-mail, media URL, report and like buttons.
        /// </summary>
        protected CheckBox cbDisplayListItemPage;
        protected Label lblItemsSectionToggle;
        protected LabelControl lblItemsListThumbnailwidth;
        protected TextBox tbItemsListThumbnailwidth;
        protected RequiredFieldValidator rfvtbItemsListThumbnailwidth;
        protected CompareValidator cvtbItemsListThumbnailwidth;
        protected HtmlGenericControl divItemsListThumbnailwidth;
        protected LabelControl lblItemsListThumbnailheight;
        protected TextBox tbItemsListThumbnailheight;
        protected RequiredFieldValidator rfvtbItemsListThumbnailheight;
        protected CompareValidator cvtbItemsListThumbnailheight;
        protected HtmlGenericControl divItemsListThumbnailheight;
        protected LabelControl lblItemsListDisplayTitle;
        protected CheckBox cbItemsListDisplayTitle;
        protected HtmlGenericControl divItemsListDisplayTitle;
        protected LabelControl lblItemTitleLimit;
        protected TextBox tbItemTitleLimit;
        protected RequiredFieldValidator rfvtbItemTitleLimit;
        protected CompareValidator cvtbItemTitleLimit;
        protected HtmlGenericControl divItemTitleLimit;
        protected LabelControl lblItemsListDisplaySubtitle;
        protected CheckBox cbItemsListDisplaySubtitle;
        protected HtmlGenericControl divItemsListDisplaySubtitle;
        protected LabelControl lblItemSubtitleLimit;
        protected TextBox tbItemSubtitleLimit;
        protected RequiredFieldValidator rfvtbItemSubtitleLimit;
        protected CompareValidator cvtbItemSubtitleLimit;
        protected HtmlGenericControl divItemSubtitleLimit;
        protected LabelControl lblItemsListDisplayDescription;
        protected CheckBox cbItemsListDisplayDescription;
        protected HtmlGenericControl divItemsListDisplayDescription;
        protected LabelControl lblItemDescriptionLimit;
        protected TextBox tbItemDescriptionLimit;
        protected RequiredFieldValidator rfvtbItemDescriptionLimit;
        protected CompareValidator cvtbItemDescriptionLimit;
        protected HtmlGenericControl divItemDescriptionLimit;
        protected LabelControl lblNumberOfItemsListItemsPerPage;
        protected TextBox tbNumberOfItemsListItemsPerPage;
        protected RequiredFieldValidator rfvtbNumberOfItemsListItemsPerPage;
        protected CompareValidator cvtbNumberOfItemsListItemsPerPage;
        protected HtmlGenericControl divNumberOfItemsListItemsPerPage;
        protected LabelControl lblNumberOfItemsListPagingLinks;
        protected TextBox tbNumberOfItemsListPagingLinks;
        protected RequiredFieldValidator rfvtbNumberOfItemsListPagingLinks;
        protected CompareValidator cvtbNumberOfItemsListPagingLinks;
        protected HtmlGenericControl divNumberOfItemsListPagingLinks;
        protected LabelControl lblItemsListDisplayUploaderInfo;
        protected CheckBox cbItemsListDisplayUploaderInfo;
        protected HtmlGenericControl divItemsListDisplayUploaderInfo;
        protected LabelControl lblItemsListDisplayItemNumberOfViews;
        protected CheckBox cbItemsListDisplayItemNumberOfViews;
        protected HtmlGenericControl divItemsListDisplayItemNumberOfViews;
        protected LabelControl lblItemsListDisplayNumberOfLikes;
        protected CheckBox cbItemsListDisplayNumberOfLikes;
        protected HtmlGenericControl divItemsListDisplayNumberOfLikes;
        protected LabelControl lblItemsListDisplayMediaRatingValue;
        protected CheckBox cbItemsListDisplayMediaRatingValue;
        protected HtmlGenericControl divItemsListDisplayMediaRatingValue;
        protected LabelControl lblItemsListDisplayItemsShareButtons;
        protected CheckBox cbItemsListDisplayItemsShareButtons;
        protected HtmlGenericControl divItemsListDisplayItemsShareButtons;
        protected LabelControl lblItemsListDisplayMediaDownload;
        protected CheckBox cbItemsListDisplayMediaDownload;
        protected HtmlGenericControl divItemsListDisplayMediaDownload;
        protected LabelControl lblItemsListDisplayMediaType;
        protected CheckBox cbItemsListDisplayMediaType;
        protected HtmlGenericControl divItemsListDisplayMediaType;
        protected LabelControl lblItemListDisplayBreadCrumbs;
        protected CheckBox cbItemListDisplayBreadCrumbs;
        protected HtmlGenericControl divItemListDisplayBreadCrumbs;
        protected LabelControl lblListItemNumberOfLatestCommentsToDisplay;
        /// <summary>
        /// The comment count is a numeric box with the same required-plus-compare pair, so an empty
        /// value fails before the page counts as valid.
        /// </summary>
        protected TextBox tbListItemNumberOfLatestCommentsToDisplay;
        protected RequiredFieldValidator rfvtbListItemNumberOfLatestCommentsToDisplay;
        protected CompareValidator cvtbListItemNumberOfLatestCommentsToDisplay;
        protected HtmlGenericControl divListItemNumberOfLatestCommentsToDisplay;
        protected LabelControl lblItemsListDisplayumberOfComments;
        protected CheckBox cbItemsListDisplayumberOfComments;
        protected HtmlGenericControl divItemsListDisplayumberOfComments;
        protected LabelControl lblItemsListDisplayItemsShowRss;
        protected CheckBox cbItemsListDisplayShowRss;
        protected HtmlGenericControl divItemsListDisplayItemsShowRss;
        protected LabelControl lbItemsListDisplayEmailLink;
        protected CheckBox cbItemsListDisplayEmailLink;
        protected HtmlGenericControl divItemsListDisplayEmailLink;
        protected LabelControl lblItemsListOpenMediaUrl;
        /// <summary>
        /// Opening the media URL is a checkbox, while the target is a drop-down in its own wrapper,
        /// so the target row can be shown or hidden apart from the switch.
        /// </summary>
        protected CheckBox cbItemsListOpenMediaUrl;
        protected HtmlGenericControl divItemsListOpenMediaUrl;
        protected LabelControl lblItemsListOpenMediaUrlTarget;
        protected DropDownList ddlItemsListOpenMediaUrlTarge;
        protected HtmlGenericControl divItemsListOpenMediaUrlTarget;
        protected LabelControl lblItemsListEnableUserImageReport;
        protected CheckBox cbItemsListEnableUserImageReport;
        protected HtmlGenericControl divItemsListEnableUserImageReport;
        protected LabelControl lblItemsListDisplayLikeButtons;
        /// <summary>
        /// The master like-buttons checkbox is separate from the per-service checkboxes, which sit
        /// inside their own selection div. Each of the five posts on its own, so they can be
        /// checked while the master box is off.
        /// </summary>
        protected CheckBox cbItemsListDisplayLikeButtons;
        protected CheckBox cbItemsListDisplayLikeButtonFacebook;
        protected CheckBox cbItemsListDisplayLikeButtonGooglePlus;
        protected CheckBox cbItemsListDisplayLikeButtonTwitter;
        protected CheckBox cbItemsListDisplayLikeButtonPinterest;
        protected CheckBox cbItemsListDisplayLikeButtonLinkedIn;
        protected HtmlGenericControl divItemListSocialButtonSelection;
        protected HtmlGenericControl divItemsListDisplayLikeButtons;
        protected LabelControl lblListItemSortingOption;
        protected DropDownList ddlListItemsSorting;
        protected DropDownList ddlListItemsSortingDirection;
        protected LabelControl lblItemsListDisplayNewsLink;
        protected CheckBox cbItemsListDisplayNewsLink;
        protected HtmlGenericControl trItemsListDisplayNewsLink;
        protected LabelControl lblShowGalleryFilter;
        protected CheckBox cbShowGalleryFilter;
        protected HtmlGenericControl divShowGalleryFilter;
        protected LabelControl lblLoadContentOnHover;
        protected CheckBox cbLoadContentOnHover;
        protected HtmlGenericControl divLoadContentOnHover;
        protected LabelControl lblPortfolioItemListDisplayAll;
        protected CheckBox cbPortfolioItemListDisplayAll;
        protected HtmlGenericControl divPortfolioItemListDisplayAll;
        /// <summary>
        /// The portfolio options block groups the filter, hover-loading and display-all checkboxes
        /// under one handle, so they can be hidden together.
        /// </summary>
        protected HtmlGenericControl trPortfolioOptions;
        protected Panel pnlItemListOptions;
        protected HtmlGenericControl divSettingsGroupItems;
        protected Label lblDisplayDetailsPage;
        /// <summary>
        /// The details level follows the same layout again, adding exif data, downloads and a count
        /// of users who liked an item, with that count held in a numeric box.
        /// </summary>
        protected CheckBox cbDisplayDetailsPage;
        protected Label lblDetailsSectionToggle;
        protected LabelControl lblDtailsThumbnailWidth;
        protected TextBox tbDetailsThumbnailWidth;
        protected RequiredFieldValidator rfvtbDetailsThumbnailWidth;
        protected CompareValidator cvtbDetailsThumbnailWidth;
        protected HtmlGenericControl divDtailsThumbnailWidth;
        protected LabelControl lblDtailsThumbnailHeight;
        protected TextBox tbDtailsThumbnailHeight;
        protected RequiredFieldValidator rfvtbDtailsThumbnailHeight;
        protected CompareValidator cvtbDtailsThumbnailHeight;
        protected HtmlGenericControl divDtailsThumbnailHeigh;
        protected LabelControl lblDetailsDisplayTitle;
        protected CheckBox cbDetailsDisplayTitle;
        protected HtmlGenericControl divDetailsDisplayTitle;
        protected LabelControl lblDetailsDisplaySubtitle;
        protected CheckBox cbDetailsDisplaySubtitle;
        protected HtmlGenericControl divDetailsDisplaySubtitle;
        protected LabelControl lblDetailsDisplayDescription;
        protected CheckBox cbDetailsDisplayDescription;
        protected HtmlGenericControl divDetailsDisplayDescription;
        protected LabelControl lblDetailsDisplayUploaderInfo;
        protected CheckBox cbDetailsDisplayUploaderInfo;
        protected HtmlGenericControl divDetailsDisplayUploaderInfo;
        protected LabelControl lblDetailsDisplayItemNumberOfViews;
        protected CheckBox cbDetailsDisplayItemNumberOfViews;
        protected HtmlGenericControl divDetailsDisplayItemNumberOfViews;
        protected LabelControl lblDetailsDisplayNumberOfLikes;
        protected CheckBox cbDetailsDisplayNumberOfLikes;
        protected HtmlGenericControl divDetailsDisplayNumberOfLikes;
        protected LabelControl lblDetailsDisplayDisplayUsersWhoLikedMedia;
        protected CheckBox cbDetailsDisplayDisplayUsersWhoLikedMedia;
        protected HtmlGenericControl divDetailsDisplayDisplayUsersWhoLikedMedia;
        protected LabelControl lblDetailsNumberOfUsersWhoLikedMedia;
        /// <summary>
        /// This count box uses the same required-plus-compare pair as the other numeric settings,
        /// so an empty value fails validation.
        /// </summary>
        protected TextBox tbDetailsNumberOfUsersWhoLikedMedia;
        protected RequiredFieldValidator rfvtbDetailsNumberOfUsersWhoLikedMedia;
        protected CompareValidator cvtbDetailsNumberOfUsersWhoLikedMedia;
        protected HtmlGenericControl divDetailsNumberOfUsersWhoLikedMedia;
        protected LabelControl lblDetailsDisplayNumberOfDownloads;
        protected CheckBox cbDetailsDisplayNumberOfDownloads;
        protected HtmlGenericControl divDetailsDisplayNumberOfDownloads;
        protected LabelControl lblDetailsDisplayMediaRatingValue;
        protected CheckBox cbDetailsDisplayMediaRatingValue;
        protected HtmlGenericControl divDetailsDisplayMediaRatingValue;
        protected LabelControl lblDetailsDisplayItemsShareButtons;
        protected CheckBox cbDetailsDisplayItemsShareButtons;
        protected HtmlGenericControl divDetailsDisplayItemsShareButtons;
        protected LabelControl lblDetailsDisplayNumberOfComments;
        protected CheckBox cbDetailsDisplayNumberOfComments;
        protected HtmlGenericControl divDetailsDisplayNumberOfComments;
        protected LabelControl lblDetailsDisplayExifData;
        protected CheckBox cbDetailsDisplayExifData;
        protected HtmlGenericControl divDetailsDisplayExifData;
        protected LabelControl lblDetailsDisplayMediaType;
        protected CheckBox cbDetailsDisplayMediaType;
        protected HtmlGenericControl divDetailsDisplayMediaType;
        protected LabelControl lblDetailsDisplayBreadCrumbs;
        protected CheckBox cbDetailsDisplayBreadCrumbs;
        protected HtmlGenericControl divDetailsDisplayBreadCrumbs;
        protected LabelControl lblDetailsDisplayEmailLink;
        protected CheckBox cbDetailsDisplayEmailLink;
        protected HtmlGenericControl divDetailsDisplayEmailLink;
        protected LabelControl lblDetailsDisplayEnableUserImageReport;
        protected CheckBox cbDetailsDisplayEnableUserImageReport;
        protected HtmlGenericControl divDetailsDisplayEnableUserImageReport;
        protected LabelControl lblDetailsOpenMediaUrl;
        protected CheckBox cbDetailsOpenMediaUrl;
        protected HtmlGenericControl divDetailsOpenMediaUrl;
        protected LabelControl lblDetailsOpenMediaUrlTarget;
        /// <summary>
        /// As on the items level, the target drop-down for opening a media URL has its own wrapper
        /// apart from its checkbox.
        /// </summary>
        protected DropDownList ddlDetailsOpenMediaUrlTarge;
        protected HtmlGenericControl divDetailsOpenMediaUrlTarget;
        protected LabelControl lblDetailsDisplayLikeButtons;
        protected CheckBox cbDetailsDisplayLikeButtons;
        protected CheckBox cbDetailsDisplayLikeButtonFacebook;
        protected CheckBox cbDetailsDisplayLikeButtonGooglePlus;
        protected CheckBox cbDetailsDisplayLikeButtonTwitter;
        protected CheckBox cbDetailsDisplayLikeButtonPinterest;
        protected CheckBox cbDetailsDisplayLikeButtonLinkedIn;
        /// <summary>
        /// The details level has its own set of five per-service checkboxes, separate from the
        /// items level set, so the two levels store independent choices.
        /// </summary>
        protected HtmlGenericControl divDetailsSocialButtonSelection;
        protected HtmlGenericControl divDetailsDisplayLikeButtons;
        protected LabelControl lblDetailsDisplayNewsLink;
        protected CheckBox cbDetailsDisplayNewsLink;
        protected HtmlGenericControl trDetailsDisplayNewsLink;
        protected LabelControl lblPostCommentNotificationToJournal;
        protected CheckBox cbPostCommentNotificationToJournal;
        protected HtmlGenericControl trPostCommentNotificationToJournal;
        protected Panel pnlDetailsPageOptions;
        protected HtmlGenericControl divSettingsGroupDetails;
        protected LabelControl lblListOfGravityModules;
        protected DropDownList ddllListOfGravityModules;
        /// <summary>
        /// This error is shown through a Label, not a validator, so its text has no effect on
        /// Page.IsValid and any blocking has to be done in code.
        /// </summary>
        protected Label lblGravityModuleValidateEror;
        protected HtmlTableRow trListOfGravityModules;
        protected LabelControl lblAvatarProvider;
        protected RadioButtonList rblAvatarProvider;
        protected HtmlTableRow trAvatarProvider;
        protected LabelControl lblSelectResiznigMethod;
        /// <summary>
        /// The resizing method is a radio list, so only the fixed items in the list can be posted
        /// and it needs no text validator.
        /// </summary>
        protected RadioButtonList rblSelectResiznigMethod;
        protected HtmlTableRow trSelectResiznigMethod;
        protected LabelControl lblEnableWebpImages;
        protected CheckBox cbEnableWebpImages;
        protected HtmlTableRow trEnableWebpImages;
        protected LabelControl lblWebpImageQuality;
        protected TextBox tbWebpImageQuality;
        protected RequiredFieldValidator rfvtbWebpImageQuality;
        protected CompareValidator cvtbWebpImageQuality;
        /// <summary>
        /// Besides the required and compare checks, the quality box has a RangeValidator. A
        /// RangeValidator also passes on empty input, which is why the required validator stays
        /// alongside it.
        /// </summary>
        protected RangeValidator rvtbWebpImageQuality;
        protected HtmlTableRow trWebpImageQuality;
        protected LabelControl lblUseMasonryLayout;
        protected CheckBox cbUseMasonryLayout;
        protected HtmlTableRow trUseMasonryLayout;
        protected LabelControl lblSelectTypeOfMedia;
        /// <summary>
        /// A CheckBoxList has no ValidationProperty, so RequiredFieldValidator and CompareValidator
        /// cannot target it. A CustomValidator, whose test runs in its own handler or client
        /// function, is the validator that can judge the media selection.
        /// </summary>
        protected CheckBoxList cblMediaSelect;
        protected CustomValidator cvMedeaSelectValidator;
        protected HtmlTableRow trSelectTypeOfMedia;
        protected LabelControl lblLoadMediaByUserId;
        protected CheckBox cbLoadMediaByUserId;
        protected HtmlTableRow trLoadMediaByUserId;
        protected LabelControl lblImageSiteMap;
        /// <summary>
        /// A HyperLink renders a plain anchor to its NavigateUrl and causes no postback.
        /// </summary>
        protected HyperLink hlArticleSitemap;
        protected HtmlTableRow trImageSiteMap;
        protected LabelControl lblMaxNumberOfTags;
        /// <summary>
        /// The tag-count box has the required-plus-compare pair, and the tag order is split into
        /// two lists like the sorting pairs above.
        /// </summary>
        protected TextBox tbxMaxNumberOfTags;
        protected RequiredFieldValidator rfvMaxNumberOfTags;
        protected CompareValidator cvMaxNumberOfTags;
        protected LabelControl lblTagsSortOrder;
        protected DropDownList ddlTagsSortOrder;
        protected DropDownList ddlTagsSortOrderType;
        protected HtmlGenericControl divTagWidgetOptions;
        protected LabelControl lblPagingTypeTitle;
        /// <summary>
        /// The pagination type list and the portfolio on/off checkbox sit in separate table rows,
        /// so each display kind can be shown the control that applies to it.
        /// </summary>
        protected RadioButtonList rblSelectPaginationType;
        protected HtmlTableRow trGravityPaginationOptions;
        protected LabelControl lblIsPaginationEnabled;
        protected CheckBox cbIsPaginationEnabled;
        protected HtmlTableRow trPortfolioPaginationOptions;
        protected HtmlGenericControl divPaginationOptions;
        protected Label lblLitghboxSetup;
        protected LabelControl lblLightboxSetting;
        /// <summary>
        /// The lightbox choice is a radio list. The options for each lightbox sit in their own
        /// panel, so one choice can show one panel and hide the other.
        /// </summary>
        protected RadioButtonList rblLigtBoxSelection;
        protected LabelControl lblsmbShowThumbnails;
        protected CheckBox cbSmbShowThumbnails;
        protected LabelControl lblsmbShowDetailsPanel;
        protected CheckBox cbSocialMediaBoxShowDetails;
        protected LabelControl lblSmbShowTitle;
        protected CheckBox cbSmbShowTitle;
        protected LabelControl lblSmbShowDescription;
        protected CheckBox cbSmbShowDescription;
        protected LabelControl lblsmbShowEmail;
        protected CheckBox cbsmbShowEmailLink;
        protected LabelControl lblsmbShowUploaderInfo;
        protected CheckBox cbSmbShowUploaderInfo;
        protected LabelControl lblSmbShowDownloadLink;
        protected CheckBox cbSmbShowDownloadLink;
        protected LabelControl lblSocialMediaBoxShowSocialSharing;
        protected CheckBox cbSmbShowFacebook;
        protected CheckBox cbSmbShowGooglePlus;
        protected CheckBox cbSmbShowTwitter;
        protected CheckBox cbSmbShowPintrest;
        protected CheckBox cbSmbShowLinkedIn;
        protected Panel pnlSmbSocialSharingButons;
        protected HtmlTableRow trsmbSocialSharing;
        /// <summary>
        /// The social media box options are held as an HtmlTable inside a Panel, and their sharing
        /// checkboxes have their own panel and row, so those checkboxes can be hidden alone.
        /// </summary>
        protected HtmlTable tblSmbOPtions;
        protected Panel pnlSMBOptions;
        protected LabelControl lblSmbLiteShowTitle;
        protected CheckBox cbSmbLiteShowTitle;
        protected LabelControl lblSmbLitewrapperResizeDuration;
        /// <summary>
        /// The lite box resize duration is a radio list, so it posts one of a fixed set of values
        /// instead of free text.
        /// </summary>
        protected RadioButtonList rblSmbLitewrapperResizeDuration;
        protected LabelControl lblSmbLiteShowSocialSharing;
        protected CheckBox cbSmbLiteShowFacebook;
        protected CheckBox cbSmbLiteShowGooglePlus;
        protected CheckBox cbSmbLiteShowTwitter;
        protected CheckBox cbSmbLiteShowPintrest;
        protected CheckBox cbSmbLiteShowLinkedIn;
        protected Panel pnlSmbLiteSocialSharingButons;
        protected Panel pnlSMBLiteOptions;
        protected HtmlGenericControl divLightboxOptions;
        protected Label lblGoogleMapsSetup;
        protected Label lblSetupGoolgeMapsApiKey;
        /// <summary>
        /// The maps info row can be hidden on its own, apart from the map options panel below it.
        /// </summary>
        protected HtmlTableRow trGmapsInfo;
        protected LabelControl lblEnableGoogleMaps;
        protected CheckBox cbEnableGoogleMaps;
        protected LabelControl lblGoogleMapsWidth;
        protected TextBox tbGoogleMapsWidth;
        protected RequiredFieldValidator rfvGoogleMapsWidth;
        protected CompareValidator cvGoogleMapsWidth;
        /// <summary>
        /// The one width box has two RangeValidators, and a radio list picks the width type. If
        /// both validators are enabled, a value must lie inside both ranges to pass.
        /// </summary>
        protected RangeValidator rvGoogleMapsWidthPixels;
        protected RangeValidator rvGoogleMapsWidthPercent;
        protected RadioButtonList rblMapWidthType;
        protected LabelControl lblGoogleMapsHeight;
        protected TextBox tbGoogleMapsHeight;
        protected RequiredFieldValidator rfvGoogleMapsHeight;
        protected CompareValidator cvGoogleMapsHeight;
        protected LabelControl lblGoogleMapsZoomLevel;
        /// <summary>
        /// The zoom box has the required-plus-compare pair but no range validator field, so any
        /// upper or lower limit has to come from somewhere other than these fields.
        /// </summary>
        protected TextBox tbGoogleMapsZoomLevel;
        protected RequiredFieldValidator rfvMapsZoomLevel;
        protected CompareValidator cvMapsZoomLevel;
        protected LabelControl lblGoogleMapType;
        protected RadioButtonList rblGoogleMapType;
        protected LabelControl lblGoogleMapsShowMarkerInfo;
        protected CheckBox cbGoogleMapsShowMarkerInfo;
        protected Panel pnlMapsOptions;
        protected HtmlGenericControl divGoogleMaps;
        protected Label lblRssSettings;
        protected LabelControl lblNumberOfRSSLinks;
        /// <summary>
        /// The RSS link count uses the same required-plus-compare pair, so a blank value fails
        /// before the page counts as valid.
        /// </summary>
        protected TextBox tbNumerOfRSSLinks;
        protected RequiredFieldValidator rfvtbNumerOfRSSLinks;
        protected CompareValidator cvtbNumerOfRSSLinks;
        protected LabelControl lblRSSIncludeImageInDescription;
        protected CheckBox cbRSSIncludeImageInDescription;
        protected Panel pnlRssSettingsWrapper;
        protected Label lblNewsInstanceConncetion;
        protected LabelControl lblNewsOpenDetails;
        protected DropDownList ddlNewsOpenDetails;
        /// <summary>
        /// As with the module list above, the news error is a Label and does not take part in page
        /// validation.
        /// </summary>
        protected Label lblNewsModuleValidateEror;
        protected Panel pnlSelectNewsInstance;
        protected Label lblCommunityMode;
        protected Label lblEnableCommunityModeMessage;
        /// <summary>
        /// Community mode uses three separate tables: a message, the enable switch and the
        /// settings. Each can be shown or hidden on its own.
        /// </summary>
        protected HtmlTable tblEnableCommunityMessage;
        protected LabelControl lblEnableCommunityMode;
        protected CheckBox cbEnableCommunityMode;
        protected HtmlTable tblEnableCommunitySettings;
        protected LabelControl lblUserUploadInterface;
        protected RadioButtonList rblUserUploadInterface;
        protected HtmlTable tblCommunitySettings;
        protected Panel pnlCommunityModeWrapper;
        protected Label lblUploadSettigns;
        protected LabelControl lblEnableUpload;
        protected CheckBox cbEnableUpload;
        protected LabelControl lblEnableGalleryCreation;
        protected CheckBox cbEnableGalleryCreation;
        protected LabelControl lblApproveUploadedImages;
        protected CheckBox cbApproveUploadedImages;
        protected LabelControl lblSendApproveNotification;
        protected CheckBox cbSendApproveNotification;
        protected LabelControl lblLimitUploadSize;
        protected TextBox tbLimitUploadSize;
        protected LabelControl lblResizeUploadedImages;
        protected CheckBox cbResizeUploadedImages;
        protected LabelControl lblUploadResizeWidth;
        protected TextBox tbUploadResizeWidth;
        /// <summary>
        /// The resize width and height each sit in their own table row, apart from the resize
        /// checkbox, so the two rows can be hidden while the checkbox stays visible.
        /// </summary>
        protected HtmlTableRow trUploadResizeWidth;
        protected LabelControl lblUploadResizeHeight;
        protected TextBox tbUploadResizeHeight;
        protected HtmlTableRow trUploadResizeHeight;
        protected LabelControl lblEnableJouranlPosting;
        protected CheckBox cbEnableJournalPosting;
        /// <summary>
        /// The journal switches each have their own row, so automatic posting can be hidden
        /// independently of enabling journal posting.
        /// </summary>
        protected HtmlTableRow trEnablePostToJournal;
        protected LabelControl lblAutoPostToJournal;
        protected CheckBox cbAutoPostingToJourmal;
        protected HtmlTableRow trAutoPostToJournal;
        protected LabelControl lblListOfModules;
        protected DropDownList ddlGalleryModuleList;
        /// <summary>
        /// The gallery module list and the group module list each sit in their own row and can be
        /// shown independently.
        /// </summary>
        protected HtmlTableRow trListOfModules;
        protected LabelControl lblGroupDetails;
        protected DropDownList ddlGroupGalleryModuleList;
        protected HtmlTableRow trGroupDetails;
        protected LabelControl lblUploadEnableMediaManager;
        protected CheckBox cbUploadEnableMediaManager;
        protected LabelControl lblUploadEnableHtmlEditor;
        protected CheckBox cbUploadEnableHtmlEditor;
        protected HtmlTable tblUploadSettings;
        protected Panel pnlUploadSettings;
        protected Label lblCommentsSettigns;
        protected LabelControl lblCommentsMustBeApproved;
        protected CheckBox cbCommentsMustBeApproved;
        protected LabelControl lblSendNewCommentNotification;
        protected CheckBox cbSendNewCommentNotification;
        protected LabelControl lblSendNotificationToCommentAuthor;
        protected CheckBox cbSendNotificationToCommentAuthor;
        protected LabelControl lblSendCommentNotificationToMediaUploader;
        protected CheckBox cbSendCommentNotificationToMediaUploader;
        protected Label lblCaptchaInfo;
        /// <summary>
        /// The captcha info text has its own row, separate from the captcha checkbox, so the
        /// message can be shown without hiding the option.
        /// </summary>
        protected HtmlTableRow trCaptchaInfo;
        protected LabelControl lblUseGoogleRecaptchaOnComments;
        protected CheckBox cbUseGoogleRecaptchaOnComments;
        protected Panel pnlCommentsSettings;
        protected Label lblCacheSettigns;
        protected LabelControl lblUseCache;
        protected CheckBox cbUseCache;
        protected Panel pnlCacheSettings;
        protected Label lblSetupPermissions;
        /// <summary>
        /// Role and user permissions are two separate GridViews. A user is added by typing a name
        /// into the text box and posting it with the link button beside it.
        /// </summary>
        protected GridView gvRolePermisionSettings;
        protected GridView gvUserPermisionSettings;
        protected Label lblAdduserMessage;
        protected Label lblUsernameToAdd;
        protected TextBox tbUserNameToAdd;
        protected LinkButton lbUsernameAddPermissions;
        protected Panel pnlPermissionWrapper;
        protected Label lblSaveMessage;
        /// <summary>
        /// A LinkButton's CausesValidation defaults to true, so both save links run the page's
        /// validators before their click handlers see Page.IsValid.
        /// </summary>
        protected LinkButton btnSaveGravityGallerySettings;
        protected LinkButton btnSaveCloseGravityGallerySettings;
        protected LinkButton btnCancelSaveGravitySettings;
        protected Label lblSavePresetsTitle;
        protected LabelControl lblSaveCurrentSettingsAsPreset;
        protected TextBox tbSavePreset;
        /// <summary>
        /// Saving a preset takes its name from the text box next to it. The result goes to its own
        /// message label, apart from the main save message.
        /// </summary>
        protected LinkButton btnSavePreset;
        protected Label lblSavePresetMessage;
        protected HtmlGenericControl pnlSavePresets;
        protected HtmlGenericControl edgAdminSettingsWrapper;
        protected Literal ltMessage;
        /// <summary>
        /// An ObjectDataSource calls select and update methods on the object type set in its
        /// properties. A control bound to it pulls the data when data binding runs.
        /// </summary>
        protected ObjectDataSource odsGallery;

        #endregion

        #region properties

        /// <summary>
        /// A new control instance is created for each request, so this data set starts as null on
        /// every request and holds nothing across postbacks.
        /// </summary>
        private DataSet dataSet;
        private GravityGalleryController galleryController;
        /// <summary>
        /// Starts at zero on each request until code assigns it.
        /// </summary>
        private int pageSize;

        /// <summary>
        /// Public string fields that are null until assigned. Writing a null through an inline
        /// expression outputs nothing, so an unset field shows as blank, not as an error.
        /// </summary>
        public string Categories;
        public string Yes;
        public string No;
        public string Galleries;
        public string Items;
        public string Details;
        public string Generaloptions;
        public string Paginationoptions;
        public string TagCloudOptions;

        /// <summary>
        /// Being protected, this flag is visible to the class compiled from the markup, which
        /// derives from this one.
        /// </summary>
        protected bool isNewsInstalled;

        /// <summary>
        /// These load flags belong to the instance, so they start false on every request, including
        /// postbacks.
        /// </summary>
        private bool isPresetsLoaded;
        private bool isCategoriesLoaded;
        private bool isGalleriesLoaded;
        private bool isItemsLoaded;

        /// <summary>
        /// Static, so one delegate is shared by every instance of this control in the application
        /// domain and by concurrent requests. It is null until something assigns it.
        /// </summary>
        private static Func<ListItem, bool> listItemSelectedPredicate;
        private static Func<MethodInfo, bool> methodFilter;

        /// <summary>
        /// The display kind, set by the screen that opens this control: the portfolio, a widget
        /// or a tag cloud; grid templates when none is set.
        /// </summary>
        public bool isGravityPortfolio { get; set; }
        /// <summary>
        /// An auto-property that starts false on each new instance, so it has to be set again on
        /// every request, not once.
        /// </summary>
        public bool isGravityWidget { get; set; }
        /// <summary>
        /// Each display-kind flag is a separate bool, so more than one can be true at the same
        /// time. Code that reads them decides the outcome by the order in which it tests them.
        /// </summary>
        public bool isGravityTagCloud { get; set; }

        /// <summary>
        /// When set, the next load rebuilds the lists and settings as on a first load.
        /// </summary>
        public bool loadcontrol { get; set; }

        /// <summary>
        /// The number of pages of the category or gallery list loaded last.
        /// </summary>
        protected int TotalPages { get; set; }

        #endregion
    }
}
