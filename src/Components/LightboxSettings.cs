using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// The settings of the social media box lightbox (lightbox 1) of a module.
    /// </summary>
    public static class SocialMediaBoxController
    {
        /// <summary>
        /// The module's settings; a new object when the module of that portal has none.
        /// </summary>
        public static SmbSettings GetSmbSettings(int portalId, int moduleId)
        {
            return LightboxStore.Load<SmbSettings>("LVG_SmbSettings", portalId, moduleId);
        }

        public static void InsertUpdateSMBSettings(SmbSettings settings)
        {
            LightboxStore.Save("LVG_SmbSettings", settings.ModuleID, settings);
        }
    }

    /// <summary>
    /// The settings of the lite lightboxes (lightboxes 2 and 3) of a module.
    /// </summary>
    public static class SmbLiteSettingsDataDB
    {
        /// <summary>
        /// The module's settings; a new object when the module of that portal has none.
        /// </summary>
        public static SmbLiteSettings GetSmbLiteSettings(int portalId, int moduleId)
        {
            return LightboxStore.Load<SmbLiteSettings>("LVG_SmbLiteSettings", portalId, moduleId);
        }

        public static void InsertUpdateSMBSettings(SmbLiteSettings settings)
        {
            LightboxStore.Save("LVG_SmbLiteSettings", settings.ModuleID, settings);
        }
    }

    /// <summary>
    /// Stores lightbox settings as one JSON record per module.
    /// </summary>
    internal static class LightboxStore
    {
        internal static T Load<T>(string table, int portalId, int moduleId) where T : new()
        {
            var settings = DataProvider.ExecuteScalar("SELECT s.Settings FROM " + table + " s JOIN Modules m ON m.ModuleID = s.ModuleID WHERE s.ModuleID = @p0 AND m.PortalID = @p1", moduleId, portalId) as string;
            return settings == null ? new T() : JsonConvert.DeserializeObject<T>(settings);
        }

        internal static void Save(string table, int moduleId, object settings)
        {
            DataProvider.ExecuteNonQuery("INSERT OR REPLACE INTO " + table + " (ModuleID, Settings) VALUES (@p0, @p1)", moduleId, JsonConvert.SerializeObject(settings));
        }
    }
}
