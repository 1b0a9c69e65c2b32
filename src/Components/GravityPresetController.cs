using System.Linq;
using System.Xml.Linq;
using DotNetNuke.Entities.Portals;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Writes presets: one XML document whose root, GravityGalleryPreset, holds the preset's own
    /// GravityGallerySettings (name, description, thumbnail, demo) and the Modules element with
    /// the portal's GUID and the module's settings.
    /// </summary>
    public static class GravityPresetController
    {
        private const string Root = "GravityGalleryPreset";

        /// <summary>
        /// Opens the preset document and writes the preset's own details.
        /// </summary>
        public static string SerializeToString(GravityGalleryPresetInfo preset)
        {
            var info = new XElement("GravityGallerySettings",
                new XElement("Name", preset.Name),
                new XElement("Description", preset.Description),
                new XElement("Thumbnail", preset.Thumbnail),
                new XElement("OnlineDemo", preset.OnlineDemo));
            return "<" + Root + ">\r\n" + info;
        }

        /// <summary>
        /// Writes the Modules element of a module's settings, with its lightbox settings, chosen
        /// categories and galleries ("|"-separated IDs) and role permissions, and closes the
        /// preset document.
        /// </summary>
        public static string CreateGravityPresetXML(PortalSettings portalSettings, GravityGallerySettings settings)
        {
            var controller = new GravityGalleryController();
            var moduleSettings = new XElement("ModuleSettings",
                ToXml("GravityGallerySettings", settings),
                ToXml("SmbSettings", SocialMediaBoxController.GetSmbSettings(portalSettings.PortalId, settings.ModuleID)),
                new XElement("Categories", string.Join("|", controller.LoadModuleCategories(settings.ModuleID).Select(c => c.CategoryID))),
                new XElement("Gallerys", string.Join("|", controller.LoadGalleriesbyModuleWithPagging(settings.ModuleID, 1, 10000).GalleryInfoList.Select(g => g.GalleryID))),
                new XElement("RolePermissions", XElement.Parse(PermissionsDB.GetRolePermissionsSettings(portalSettings.PortalId, settings.ModuleID).GetXml())));
            return new XElement("Modules", new XElement("PortalGUID", portalSettings.GUID.ToString()), moduleSettings) + "\r\n</" + Root + ">";
        }

        /// <summary>
        /// One child element for each public property, named as the property.
        /// </summary>
        private static XElement ToXml(string name, object obj)
        {
            return new XElement(name, obj.GetType().GetProperties().Select(p => new XElement(p.Name, p.GetValue(obj, null))));
        }
    }
}
