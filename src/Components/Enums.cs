namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// The display kind of a module. Each kind has two names with one value: the one the save
    /// writes and the one the load compares.
    /// </summary>
    public enum GravityDisplayMode
    {
        ClassicGallery = 0,
        DisplayAsGridTemplate = 0,
        Portfolio = 1,
        DisplayAsGravityTemplate = 1,
        Widget = 2,
        DisplayAsWidget = 2,
        TagCloud = 3,
        DisplayAsATagCloud = 3
    }

    /// <summary>
    /// How a media item opens: on the details page, or in one of the lightboxes.
    /// </summary>
    public enum LightBoxType
    {
        DetailsPage = 0,
        SMB = 1,
        SMBLITE = 2,
        SMBLITEDM = 3
    }

    public enum ResizeMethods
    {
        CropToFit = 0,
        StreachToFit = 1,
        KeepAspectRatio = 2
    }

    public enum LinkTarget
    {
        Self = 0,
        Blank = 1
    }

    public enum ListItemsSortingTypes
    {
        DateCreated = 0,
        Title = 1,
        Views = 2
    }

    public enum GalleryItemsSortingTypes
    {
        DateCreated = 0,
        Title = 1,
        Views = 2
    }

    public enum CategoryItemsSortingTypes
    {
        DateCreated = 0,
        Title = 1
    }

    public enum SortingDirectionTypes
    {
        Ascending = 0,
        Descending = 1
    }

    public enum GoogleMapTypes
    {
        ROADMAP,
        SATELLITE,
        HYBRID,
        TERRAIN
    }

    public enum GalleryPaginationType
    {
        Numeric,
        LoadMore
    }

    public enum UserAdminInterface
    {
        Simple,
        Advanced
    }

    public enum TagsSortOrder
    {
        Alphabetical = 0,
        Popularity = 1
    }

    public enum WrapperResizeDurationValues
    {
        Fast = 0,
        Normal = 1,
        Slow = 2
    }
}
