using System.Data;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// The gallery's settings for a whole portal.
    /// </summary>
    public class PortalSettingsController
    {
        /// <summary>
        /// The portal's keys; empty ones when it has none stored.
        /// </summary>
        public GalleryPortalSettings LoadSettings(int portalId)
        {
            var rows = DataProvider.ExecuteDataSet("SELECT GoogleAPIKey, GoogleReCaptchaSiteKey, GoogleReCaptchaSecretKey FROM LVG_PortalSettings WHERE PortalID = @p0", portalId).Tables[0].Rows;
            var settings = new GalleryPortalSettings();
            if (rows.Count > 0)
            {
                settings.GoogleAPIKey = rows[0]["GoogleAPIKey"] as string;
                settings.GoogleReCaptchaSiteKey = rows[0]["GoogleReCaptchaSiteKey"] as string;
                settings.GoogleReCaptchaSecretKey = rows[0]["GoogleReCaptchaSecretKey"] as string;
            }
            return settings;
        }
    }

    /// <summary>
    /// The gallery's cached data, kept in the web cache under keys that start with
    /// "LanraVexGallery_&lt;portal id&gt;_".
    /// </summary>
    public static class CacheController
    {
        /// <summary>
        /// Removes every cached entry of the portal's galleries.
        /// </summary>
        public static void ClearGalleryCacheByPortal(int portalId)
        {
            var prefix = "LanraVexGallery_" + portalId + "_";
            var keys = new System.Collections.Generic.List<string>();
            foreach (System.Collections.DictionaryEntry entry in System.Web.HttpRuntime.Cache)
            {
                if (entry.Key.ToString().StartsWith(prefix))
                {
                    keys.Add(entry.Key.ToString());
                }
            }
            keys.ForEach(key => System.Web.HttpRuntime.Cache.Remove(key));
        }
    }
}
