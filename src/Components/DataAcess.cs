using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Xml;
using DotNetNuke.Entities.Portals;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// The module's data access for settings, licences, host lookups and the event log.
    /// </summary>
    public static class DataAcess
    {
        private const string ModuleName = "LanraVexGallery";
        private const string NewsModuleName = "LanraVexNews";

        #region Licence

        /// <summary>
        /// The licence check: true when the current portal holds no licence for the product that
        /// has not expired.
        /// </summary>
        public static bool CheckForSettingsData(int productId)
        {
            var portalSettings = PortalSettings.Current;
            var portalId = portalSettings == null ? -1 : portalSettings.PortalId;
            var count = Convert.ToInt32(DataProvider.ExecuteScalar("SELECT COUNT(*) FROM LVG_Licences WHERE PortalID = @p0 AND ProductID = @p1 AND ExpiryDate > @p2", portalId, productId, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
            return count == 0;
        }

        #endregion

        #region Settings

        /// <summary>
        /// Writes the gallery settings text of a module beside its display settings, creating the
        /// module's record when there is none.
        /// </summary>
        public static void InsertUpdateGallerySettings(int moduleId, string gallerySettings)
        {
            DataProvider.ExecuteNonQuery("INSERT OR IGNORE INTO LVG_GallerySettings (ModuleID) VALUES (@p0)", moduleId);
            DataProvider.ExecuteNonQuery("UPDATE LVG_GallerySettings SET GallerySettings = @p1 WHERE ModuleID = @p0", moduleId, gallerySettings);
        }

        /// <summary>
        /// The community and journal settings of a module; an empty object when it has none.
        /// </summary>
        public static GalleryModuleSettings GetGalleryModuleSettings(int moduleId)
        {
            var rows = DataProvider.ExecuteDataSet("SELECT * FROM LVG_ModuleSettings WHERE ModuleID = @p0", moduleId).Tables[0].Rows;
            var settings = new GalleryModuleSettings();
            if (rows.Count > 0)
            {
                var row = rows[0];
                settings.ModuleID = Convert.ToInt32(row["ModuleID"]);
                settings.PortalID = Convert.ToInt32(row["PortalID"]);
                settings.EnableCommunityMode = Convert.ToBoolean(row["EnableCommunityMode"]);
                settings.EnablePostingToJournal = Convert.ToBoolean(row["EnablePostingToJournal"]);
                settings.AutoJournalPost = Convert.ToBoolean(row["AutoJournalPost"]);
                settings.ModuleToOpenDetails = Convert.ToInt32(row["ModuleToOpenDetails"]);
                settings.ModuleToOpenGroupDetails = Convert.ToInt32(row["ModuleToOpenGroupDetails"]);
                settings.ResizeWidth = Convert.ToInt32(row["ResizeWidth"]);
                settings.ResizeHeight = Convert.ToInt32(row["ResizeHeight"]);
            }
            return settings;
        }

        /// <summary>
        /// Stores the community and journal settings of a module.
        /// </summary>
        public static void InsertUpdateGalleryModuleSettings(int moduleId, GalleryModuleSettings settings)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LVG_ModuleSettings WHERE ModuleID = @p0", moduleId);
            DataProvider.ExecuteNonQuery("INSERT INTO LVG_ModuleSettings (ModuleID, PortalID, EnableCommunityMode, EnablePostingToJournal, AutoJournalPost, ModuleToOpenDetails, ModuleToOpenGroupDetails, ResizeWidth, ResizeHeight) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                moduleId, settings.PortalID, settings.EnableCommunityMode, settings.EnablePostingToJournal, settings.AutoJournalPost, settings.ModuleToOpenDetails, settings.ModuleToOpenGroupDetails, settings.ResizeWidth, settings.ResizeHeight);
        }

        /// <summary>
        /// Adds the portal's default category for media shared to the journal, unless a category
        /// of that title is there already.
        /// </summary>
        public static void AddJournalGalleryDefaultCategoryByPortal(int portalId, string title, string description, int userId)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO LVG_Categories (PortalID, Title, Description, CreatedByUserID) SELECT @p0, @p1, @p2, @p3 WHERE NOT EXISTS (SELECT 1 FROM LVG_Categories WHERE PortalID = @p0 AND Title = @p1)", portalId, title, description, userId);
        }

        #endregion

        #region Host lookups

        /// <summary>
        /// The gallery modules placed on the portal's tabs: TabId, TabName, ModuleId, ModuleTitle.
        /// </summary>
        public static DataSet GetCommunityModulesInPortal(int portalId)
        {
            return GetModuleInstances(portalId, ModuleName);
        }

        /// <summary>
        /// The news modules placed on the portal's tabs: TabId, TabName, ModuleId, ModuleTitle.
        /// </summary>
        public static DataSet GetNewsInstances(int portalId)
        {
            return GetModuleInstances(portalId, NewsModuleName);
        }

        private static DataSet GetModuleInstances(int portalId, string moduleName)
        {
            return DataProvider.ExecuteDataSet("SELECT t.TabID AS TabId, t.TabName, m.ModuleID AS ModuleId, m.ModuleTitle FROM Modules m JOIN Tabs t ON t.TabID = m.TabID JOIN DesktopModules d ON d.DesktopModuleID = m.DesktopModuleID WHERE m.PortalID = @p0 AND d.ModuleName = @p1 ORDER BY t.TabName, m.ModuleID", portalId, moduleName);
        }

        /// <summary>
        /// The portals that share their galleries with this portal, in the column PortalId.
        /// </summary>
        public static DataSet GetPortalSharingByPortal(int portalId)
        {
            return DataProvider.ExecuteDataSet("SELECT PortalID AS PortalId FROM LVG_PortalSharing WHERE SharedWithPortalID = @p0 ORDER BY PortalID", portalId);
        }

        #endregion

        #region Log and XML

        /// <summary>
        /// Writes an error to the module's event log.
        /// </summary>
        public static void LogException(Exception ex, string message, int userId, PortalSettings portalSettings)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO LVG_EventLog (PortalID, UserID, Message, Exception, Created) VALUES (@p0, @p1, @p2, @p3, @p4)",
                portalSettings == null ? (object)null : portalSettings.PortalId, userId, message, ex.ToString(), DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets each public property of the object from the child element of the same name, and
        /// returns the object. Elements with no such property, and empty elements of a property that
        /// is not a string, are skipped.
        /// </summary>
        public static object FillObjectFromXML(object obj, XmlNode node)
        {
            if (node == null)
            {
                return obj;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                var property = obj.GetType().GetProperty(child.Name, BindingFlags.Public | BindingFlags.Instance);
                if (child.NodeType != XmlNodeType.Element || property == null || !property.CanWrite)
                {
                    continue;
                }
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var text = child.InnerText;
                if (text.Length > 0 || type == typeof(string))
                {
                    property.SetValue(obj, type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture), null);
                }
            }
            return obj;
        }

        #endregion
    }
}
