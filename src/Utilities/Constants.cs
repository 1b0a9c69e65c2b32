namespace LanraVex.Modules.LanraVexGallery.Utilities
{
    /// <summary>
    /// Folders of the templates and the values of the widget types. A template file is reached as
    /// module folder + suffix + "/" + theme value ("/Name") + section path + file, for example
    /// "Carousel//GridCategory/Category.ascx".
    /// </summary>
    public static class Constants
    {
        public const string Base_Path_Folder = "Settings/";
        public const string GG_Path_Suffix = "Carousel";
        public const string Portfolio_Path_Suffix = "Portfolio";
        public const string GGW_Path_Suffix = "Widget";
        public const string GGTC_Path_Suffix = "Tagcloud";
        public const string GG_Theme_Category_Path = "Category/";
        public const string GG_Theme_Gallery_Path = "Gallery/";
        public const string GG_Theme_Item_Path = "Items/";
        public const string GG_Theme_Details_Path = "Details/";
        public const string Portfolio_Theme_Gallery_Path = "Items/";
        public const string WidgetOption_GridPanel = "widget";
        public const string WidgetOption_Tag = "tagcloud";

        /// <summary>
        /// The category that media shared to the journal goes to.
        /// </summary>
        public static class JournalModConstants
        {
            public const string DefaultGalleryName = "Shared";
            public const string DefaultGalleryDescription = "Media shared to the journal";
        }
    }
}
