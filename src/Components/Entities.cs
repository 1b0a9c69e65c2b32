using System.Collections.Generic;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// A thumbnail picture of a category or gallery.
    /// </summary>
    public class ThumbImageInfo
    {
        public string ThumbUrl { get; set; }
    }

    public class CategoryInfo
    {
        public int CategoryID { get; set; }
        public string Title { get; set; }
        public ThumbImageInfo CatetoryImage { get; set; }
    }

    public class GalleryInfo
    {
        public int GalleryID { get; set; }
        public string Title { get; set; }
        public ThumbImageInfo GalleryImage { get; set; }
        public CategoryInfo ParentCategory { get; set; }
    }

    public class GalleryInfoPaggingResults
    {
        public List<GalleryInfo> GalleryInfoList { get; set; }
    }

    /// <summary>
    /// One thumbnail built for a module: two records are the same thumbnail when picture, size and
    /// resize method agree.
    /// </summary>
    public class GravityThumbInfo
    {
        public int PictureID { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public ResizeMethods Resizing { get; set; }
        public string FileName { get; set; }
        public string ThumbUrl { get; set; }
        public string MediaType { get; set; }

        /// <summary>
        /// Equal when picture, width, height and resize method agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as GravityThumbInfo;
            return other != null && other.PictureID == PictureID && other.Width == Width && other.Height == Height && other.Resizing == Resizing;
        }

        /// <summary>
        /// Hash of the fields that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return PictureID ^ (Width << 8) ^ (Height << 16) ^ ((int)Resizing << 24);
        }
    }

    public class SmbSettings
    {
        public int ModuleID { get; set; }
        public int AvatarProvider { get; set; }
        public bool PostCommentToJournal { get; set; }
        public bool ShowDescription { get; set; }
        public bool ShowDownloadLink { get; set; }
        public bool ShowEmailLink { get; set; }
        public bool ShowFacbook { get; set; }
        public bool ShowGooglePlus { get; set; }
        public bool ShowLinkedin { get; set; }
        public bool ShowPinterst { get; set; }
        public bool ShowSocialSharing { get; set; }
        public bool ShowThumbnails { get; set; }
        public bool ShowTitle { get; set; }
        public bool ShowTwitter { get; set; }
        public bool ShowUploaderInfo { get; set; }
        public bool showDetailsPanel { get; set; }
    }

    public class SmbLiteSettings
    {
        public int ModuleID { get; set; }
        public bool ShowFacbook { get; set; }
        public bool ShowGooglePlus { get; set; }
        public bool ShowLinkedin { get; set; }
        public bool ShowPinterst { get; set; }
        public bool ShowTitle { get; set; }
        public bool ShowTwitter { get; set; }
        public WrapperResizeDurationValues WrapperResizeDuration { get; set; }
    }

    public class GravityGalleryPresetInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Thumbnail { get; set; }
        public string OnlineDemo { get; set; }
        public string PresetFileName { get; set; }
    }

    /// <summary>
    /// Community and journal settings of one module.
    /// </summary>
    public class GalleryModuleSettings
    {
        public int ModuleID { get; set; }
        public int PortalID { get; set; }
        public bool AutoJournalPost { get; set; }
        public bool EnableCommunityMode { get; set; }
        public bool EnablePostingToJournal { get; set; }
        public int ModuleToOpenDetails { get; set; }
        public int ModuleToOpenGroupDetails { get; set; }
        public int ResizeHeight { get; set; }
        public int ResizeWidth { get; set; }
    }

    /// <summary>
    /// The gallery's settings for a whole portal: the keys of the Google services.
    /// </summary>
    public class GalleryPortalSettings
    {
        public string GoogleAPIKey { get; set; }
        public string GoogleReCaptchaSecretKey { get; set; }
        public string GoogleReCaptchaSiteKey { get; set; }
    }

    /// <summary>
    /// Whether the news module is installed, and its version parts.
    /// </summary>
    public class NewsInstallInfo
    {
        public bool IsNewsInstalled { get; set; }
        public int[] versionField { get; set; }
    }
}
