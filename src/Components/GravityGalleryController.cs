/*
 * Reads and writes one module's gallery data: its settings as JSON, the categories and galleries
 * chosen for it, paged lists of categories and galleries, the images listed for a sitemap, and the
 * records of built thumbnails. Every method runs one or two statements through DataProvider, and
 * each statement opens its own connection. Comma-separated ID lists are expanded by
 * DataProvider.InList into numbered parameters. Rows are turned into entities by the private Map
 * methods. A module's chosen set is replaced by calling the Delete method first and then the
 * matching Save method once for each ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Reads and writes a module's settings, its chosen categories and galleries, the portal's
    /// categories and galleries, and the thumbnails built for the module.
    /// </summary>
    public class GravityGalleryController
    {
        /// <summary>
        /// The trailing space lets callers append a JOIN or WHERE clause directly. The category
        /// columns are renamed CategoryTitle and CategoryThumbUrl because MapGallery reads them
        /// under those names.
        /// </summary>
        private const string GallerySelect = "SELECT g.GalleryID, g.Title, g.ThumbUrl, c.CategoryID, c.Title AS CategoryTitle, c.ThumbUrl AS CategoryThumbUrl FROM LVG_Galleries g JOIN LVG_Categories c ON c.CategoryID = g.CategoryID ";
        /// <summary>
        /// DISTINCT returns one row per picture, size and resize method, even when several
        /// thumbnail rows match. Callers append the ModuleID and IsWebp filters.
        /// </summary>
        private const string ThumbSelect = "SELECT DISTINCT t.PictureID, t.Width, t.Height, t.Resizing, p.FileName, p.ThumbUrl, p.MediaType FROM LVG_Thumbs t JOIN LVG_Pictures p ON p.PictureID = t.PictureID ";

        #region Settings

        /// <summary>
        /// The saved settings of a module; a new object with ModuleID 0 when it has none.
        /// </summary>
        public GravityGallerySettings LoadSettings(int moduleId)
        {
            // ExecuteScalar gives null when there is no row or the column is DBNull, and the as
            // cast also gives null for any non-string value.
            var settings = DataProvider.ExecuteScalar("SELECT Settings FROM LVG_GallerySettings WHERE ModuleID = @p0", moduleId) as string;
            // Null or empty text returns a fresh settings object and is never deserialized.
            return string.IsNullOrEmpty(settings) ? new GravityGallerySettings() : JsonConvert.DeserializeObject<GravityGallerySettings>(settings);
        }

        /// <summary>
        /// Stores the settings of the module they name.
        /// </summary>
        public void SaveSetting(GravityGallerySettings settings)
        {
            // The insert is ignored when the module's row already exists, so the update that
            // follows always finds a row. Together the two statements behave as an upsert.
            DataProvider.ExecuteNonQuery("INSERT OR IGNORE INTO LVG_GallerySettings (ModuleID) VALUES (@p0)", settings.ModuleID);
            // DisplayMode is stored as its number beside the full JSON. For example, Portfolio and
            // DisplayAsGravityTemplate both store 1.
            DataProvider.ExecuteNonQuery("UPDATE LVG_GallerySettings SET PortalID = @p1, DisplayMode = @p2, Settings = @p3 WHERE ModuleID = @p0", settings.ModuleID, settings.PortalID, (int)settings.DisplayMode, JsonConvert.SerializeObject(settings));
        }

        #endregion

        #region Categories

        /// <summary>
        /// One page of the portal's categories; firstRecord counts from 1.
        /// </summary>
        public List<CategoryInfo> LoadPortalCategorieswithPagging(int portalId, int firstRecord, int pageSize)
        {
            // The offset is firstRecord - 1, so firstRecord 11 with pageSize 10 gives LIMIT 10
            // OFFSET 10, which is rows 11 to 20. Sorting by CategoryID after Title keeps pages
            // stable when titles repeat.
            return DataProvider.ExecuteList(MapCategory, "SELECT CategoryID, Title, ThumbUrl FROM LVG_Categories WHERE PortalID = @p0 ORDER BY Title, CategoryID LIMIT @p1 OFFSET @p2", portalId, pageSize, firstRecord - 1);
        }

        public int GetPortalCategoriesCount(int portalId)
        {
            return Convert.ToInt32(DataProvider.ExecuteScalar("SELECT COUNT(*) FROM LVG_Categories WHERE PortalID = @p0", portalId));
        }

        /// <summary>
        /// The categories whose IDs are in the comma-separated list.
        /// </summary>
        public List<CategoryInfo> GetCategoresbyBycategoryIDList(string categoryIdList)
        {
            // InList fills this list, and it is passed on as the parameter values.
            var args = new List<object>();
            // With the list "3,7" the clause becomes IN (@p0,@p1). A null or empty list gives IN
            // (NULL), which matches nothing, so the result is an empty list. A non-numeric entry
            // makes Convert.ToInt32 throw.
            return DataProvider.ExecuteList(MapCategory, "SELECT CategoryID, Title, ThumbUrl FROM LVG_Categories WHERE CategoryID IN (" + DataProvider.InList(categoryIdList, 0, args) + ") ORDER BY Title, CategoryID", args.ToArray());
        }

        public List<CategoryInfo> LoadModuleCategories(int moduleId)
        {
            return DataProvider.ExecuteList(MapCategory, "SELECT c.CategoryID, c.Title, c.ThumbUrl FROM LVG_Categories c JOIN LVG_ModuleCategories mc ON mc.CategoryID = c.CategoryID WHERE mc.ModuleID = @p0 ORDER BY c.Title, c.CategoryID", moduleId);
        }

        public void DeleteModuleCategories(int moduleId)
        {
            // Removes only the links between the module and its categories; the categories
            // themselves stay.
            DataProvider.ExecuteNonQuery("DELETE FROM LVG_ModuleCategories WHERE ModuleID = @p0", moduleId);
        }

        public void SaveModuleCategory(int moduleId, int categoryId)
        {
            // Saving the same pair twice leaves a single link row.
            DataProvider.ExecuteNonQuery("INSERT OR IGNORE INTO LVG_ModuleCategories (ModuleID, CategoryID) VALUES (@p0, @p1)", moduleId, categoryId);
        }

        #endregion

        #region Galleries

        /// <summary>
        /// One page of the galleries of the listed categories; firstRecord counts from 1.
        /// </summary>
        public List<GalleryInfo> LoadGalleriesFromCategoryIDListwithPagging(string categoryIdList, int firstRecord, int pageSize)
        {
            // The page size and offset take @p0 and @p1, so the category IDs start at @p2. For
            // example, "4,5" becomes @p2,@p3 with args [pageSize, firstRecord-1, 4, 5].
            var args = new List<object> { pageSize, firstRecord - 1 };
            return DataProvider.ExecuteList(MapGallery, GallerySelect + "WHERE g.CategoryID IN (" + DataProvider.InList(categoryIdList, 2, args) + ") ORDER BY g.Title, g.GalleryID LIMIT @p0 OFFSET @p1", args.ToArray());
        }

        public int GetCountForGalleriesFromCatIDListCategories(string categoryIdList)
        {
            var args = new List<object>();
            // An empty list counts IN (NULL) rows, which gives 0.
            return Convert.ToInt32(DataProvider.ExecuteScalar("SELECT COUNT(*) FROM LVG_Galleries WHERE CategoryID IN (" + DataProvider.InList(categoryIdList, 0, args) + ")", args.ToArray()));
        }

        /// <summary>
        /// The listed galleries that still exist and belong to one of the listed categories.
        /// </summary>
        public List<GalleryInfo> LoadGalleriesFromGalleryIDAndCategoryIDList(string galleryIdList, string categoryIdList)
        {
            var args = new List<object>();
            // The gallery IDs are added first, so the category IDs can be numbered from
            // args.Count. For example, galleries "1,2" use @p0,@p1, and then categories "9" use
            // @p2.
            var galleries = DataProvider.InList(galleryIdList, 0, args);
            return DataProvider.ExecuteList(MapGallery, GallerySelect + "WHERE g.GalleryID IN (" + galleries + ") AND g.CategoryID IN (" + DataProvider.InList(categoryIdList, args.Count, args) + ") ORDER BY g.Title, g.GalleryID", args.ToArray());
        }

        /// <summary>
        /// One page of the galleries chosen for a module; page counts from 1.
        /// </summary>
        public GalleryInfoPaggingResults LoadGalleriesbyModuleWithPagging(int moduleId, int page, int pageSize)
        {
            // Unlike the other paged methods, this one takes a page number. Its offset is (page -
            // 1) * pageSize, so page 3 with size 20 starts at row 41.
            return new GalleryInfoPaggingResults
            {
                GalleryInfoList = DataProvider.ExecuteList(MapGallery, GallerySelect + "JOIN LVG_ModuleGalleries mg ON mg.GalleryID = g.GalleryID WHERE mg.ModuleID = @p0 ORDER BY g.Title, g.GalleryID LIMIT @p1 OFFSET @p2", moduleId, pageSize, (page - 1) * pageSize)
            };
        }

        public void DeleteModuleGalleries(int moduleId)
        {
            // Clears the module's gallery links before a new set is saved with SaveModuleGallery.
            DataProvider.ExecuteNonQuery("DELETE FROM LVG_ModuleGalleries WHERE ModuleID = @p0", moduleId);
        }

        public void SaveModuleGallery(int moduleId, int galleryId)
        {
            DataProvider.ExecuteNonQuery("INSERT OR IGNORE INTO LVG_ModuleGalleries (ModuleID, GalleryID) VALUES (@p0, @p1)", moduleId, galleryId);
        }

        #endregion

        #region Sitemap

        /// <summary>
        /// The images (FileName, Title) of the galleries a module of the portal shows: its chosen
        /// galleries, or every gallery of its chosen categories when it shows all galleries.
        /// </summary>
        public DataSet LoadModuleImages(int portalId, int moduleId, bool allGalleriesOfCategories)
        {
            // Both subqueries read the module ID as @p1, because @p0 is the portal in the outer
            // query.
            var galleries = allGalleriesOfCategories
                ? "SELECT g.GalleryID FROM LVG_Galleries g JOIN LVG_ModuleCategories mc ON mc.CategoryID = g.CategoryID WHERE mc.ModuleID = @p1"
                : "SELECT GalleryID FROM LVG_ModuleGalleries WHERE ModuleID = @p1";
            // Only pictures whose MediaType is 'ImageFile' are listed, and only when their
            // category belongs to the given portal.
            return DataProvider.ExecuteDataSet("SELECT p.FileName, p.Title FROM LVG_Pictures p JOIN LVG_Galleries g ON g.GalleryID = p.GalleryID JOIN LVG_Categories c ON c.CategoryID = g.CategoryID WHERE c.PortalID = @p0 AND p.MediaType = 'ImageFile' AND p.GalleryID IN (" + galleries + ") ORDER BY p.PictureID", portalId, moduleId);
        }

        #endregion

        #region Thumbnails

        /// <summary>
        /// The thumbnails built for a module.
        /// </summary>
        public List<GravityThumbInfo> LoadModuleGravityThumbInfo(int moduleId)
        {
            // Only non-WebP records are returned, so each thumbnail is listed once per size and
            // resize method.
            return DataProvider.ExecuteList(MapThumb, ThumbSelect + "WHERE t.ModuleID = @p0 AND t.IsWebp = 0", moduleId);
        }

        /// <summary>
        /// The thumbnails built for the portal's other modules.
        /// </summary>
        public List<GravityThumbInfo> LoadOtherModuleGravityThumbInfo(int moduleId, int portalId)
        {
            // The join with Modules limits the result to modules of the same portal, and the
            // module's own thumbnails are excluded.
            return DataProvider.ExecuteList(MapThumb, ThumbSelect + "JOIN Modules m ON m.ModuleID = t.ModuleID WHERE t.ModuleID <> @p0 AND m.PortalID = @p1 AND t.IsWebp = 0", moduleId, portalId);
        }

        public void DeleteGravityThumbInfo(int pictureId, int width, int height, ResizeMethods resizing)
        {
            DeleteThumb(pictureId, width, height, resizing, false);
        }

        public void DeleteWebpGravityThumbInfo(int pictureId, int width, int height, ResizeMethods resizing)
        {
            DeleteThumb(pictureId, width, height, resizing, true);
        }

        private static void DeleteThumb(int pictureId, int width, int height, ResizeMethods resizing, bool webp)
        {
            // The flag picks between the WebP record and the other record of the same picture,
            // size and resize method; all other matching rows are deleted.
            DataProvider.ExecuteNonQuery("DELETE FROM LVG_Thumbs WHERE PictureID = @p0 AND Width = @p1 AND Height = @p2 AND Resizing = @p3 AND IsWebp = @p4", pictureId, width, height, (int)resizing, webp);
        }

        #endregion

        #region Mapping

        private static CategoryInfo MapCategory(DataRow row)
        {
            // A DBNull ThumbUrl becomes an empty string through ToString.
            return new CategoryInfo { CategoryID = Convert.ToInt32(row["CategoryID"]), Title = row["Title"].ToString(), CatetoryImage = new ThumbImageInfo { ThumbUrl = row["ThumbUrl"].ToString() } };
        }

        private static GalleryInfo MapGallery(DataRow row)
        {
            // The parent category is built from the renamed columns of GallerySelect, not from a
            // separate query.
            return new GalleryInfo
            {
                GalleryID = Convert.ToInt32(row["GalleryID"]),
                Title = row["Title"].ToString(),
                GalleryImage = new ThumbImageInfo { ThumbUrl = row["ThumbUrl"].ToString() },
                ParentCategory = new CategoryInfo { CategoryID = Convert.ToInt32(row["CategoryID"]), Title = row["CategoryTitle"].ToString(), CatetoryImage = new ThumbImageInfo { ThumbUrl = row["CategoryThumbUrl"].ToString() } }
            };
        }

        private static GravityThumbInfo MapThumb(DataRow row)
        {
            // Resizing is cast from the stored number without checking that the value is a defined
            // ResizeMethods member.
            return new GravityThumbInfo
            {
                PictureID = Convert.ToInt32(row["PictureID"]),
                Width = Convert.ToInt32(row["Width"]),
                Height = Convert.ToInt32(row["Height"]),
                Resizing = (ResizeMethods)Convert.ToInt32(row["Resizing"]),
                FileName = row["FileName"].ToString(),
                ThumbUrl = row["ThumbUrl"].ToString(),
                MediaType = row["MediaType"].ToString()
            };
        }

        #endregion
    }
}
