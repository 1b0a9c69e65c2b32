// Stand-in for the DotNetNuke platform: the portal, tab, module and user entities and their
// controllers, filled from the host tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DotNetNuke.Data;

namespace DotNetNuke.Entities.Portals
{
    public class PortalInfo
    {
        public int PortalID { get; set; }
        public string PortalName { get; set; }
    }

    public class PortalController
    {
        /// <summary>
        /// Reads one portal; null when there is none with that id.
        /// </summary>
        public PortalInfo GetPortal(int portalId)
        {
            var row = HostData.Query("SELECT PortalID, PortalName FROM Portals WHERE PortalID = @p0", portalId).FirstOrDefault();
            return row == null ? null : new PortalInfo { PortalID = Convert.ToInt32(row["PortalID"]), PortalName = row["PortalName"].ToString() };
        }
    }

    public class PortalSettings
    {
        /// <summary>
        /// Loads the portal's settings with the given tab as the active tab.
        /// </summary>
        public PortalSettings(int tabId, int portalId)
        {
            var row = HostData.Query("SELECT p.PortalID, p.GUID, p.HomeDirectory, p.RegisteredRoleID, r.RoleName FROM Portals p LEFT JOIN Roles r ON r.RoleID = p.AdministratorRoleID WHERE p.PortalID = @p0", portalId).First();
            PortalId = portalId;
            GUID = new Guid(row["GUID"].ToString());
            HomeDirectory = row["HomeDirectory"].ToString();
            RegisteredRoleId = Convert.ToInt32(row["RegisteredRoleID"]);
            AdministratorRoleName = row["RoleName"].ToString();
            ActiveTab = new Tabs.TabController().GetTab(tabId, portalId, false);
        }

        public int PortalId { get; set; }
        public Tabs.TabInfo ActiveTab { get; set; }
        public string AdministratorRoleName { get; set; }
        public Guid GUID { get; set; }
        public string HomeDirectory { get; set; }
        public int RegisteredRoleId { get; set; }

        /// <summary>
        /// The settings of the portal that the current request is for.
        /// </summary>
        public static PortalSettings Current
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Items["PortalSettings"] as PortalSettings; }
        }
    }
}

namespace DotNetNuke.Entities.Tabs
{
    public class TabInfo
    {
        public int TabID { get; set; }
        public int PortalID { get; set; }
        public string TabName { get; set; }
    }

    public class TabController
    {
        /// <summary>
        /// Reads one tab of a portal; null when there is none.
        /// </summary>
        public TabInfo GetTab(int tabId, int portalId, bool ignoreCache)
        {
            var row = HostData.Query("SELECT TabID, PortalID, TabName FROM Tabs WHERE TabID = @p0 AND PortalID = @p1", tabId, portalId).FirstOrDefault();
            return row == null ? null : new TabInfo { TabID = tabId, PortalID = portalId, TabName = row["TabName"].ToString() };
        }
    }
}

namespace DotNetNuke.Entities.Modules
{
    public class DesktopModuleInfo
    {
        public string ModuleName { get; set; }
        public string Version { get; set; }
    }

    public class ModuleInfo
    {
        public int ModuleID { get; set; }
        public int TabID { get; set; }
        public int PortalID { get; set; }
        public string ModuleTitle { get; set; }
        public DesktopModuleInfo DesktopModule { get; set; }
    }

    public class ModuleController
    {
        /// <summary>
        /// Reads a module placed on a tab, with its desktop module; null when there is none.
        /// </summary>
        public ModuleInfo GetModule(int moduleId, int tabId, bool ignoreCache)
        {
            var row = HostData.Query("SELECT m.ModuleID, m.TabID, m.PortalID, m.ModuleTitle, d.ModuleName, d.Version FROM Modules m JOIN DesktopModules d ON d.DesktopModuleID = m.DesktopModuleID WHERE m.ModuleID = @p0 AND m.TabID = @p1", moduleId, tabId).FirstOrDefault();
            if (row == null)
            {
                return null;
            }
            return new ModuleInfo
            {
                ModuleID = moduleId,
                TabID = tabId,
                PortalID = Convert.ToInt32(row["PortalID"]),
                ModuleTitle = row["ModuleTitle"].ToString(),
                DesktopModule = new DesktopModuleInfo { ModuleName = row["ModuleName"].ToString(), Version = row["Version"].ToString() }
            };
        }
    }
}

namespace DotNetNuke.Entities.Users
{
    public class UserInfo
    {
        public UserInfo()
        {
            UserID = -1;
            Roles = new string[0];
        }

        public int UserID { get; set; }
        public int PortalID { get; set; }
        public string Username { get; set; }
        public bool IsSuperUser { get; set; }
        public string[] Roles { get; set; }
    }

    public class UserController
    {
        /// <summary>
        /// Reads a user of the portal (or a superuser) by user name, with the names of the user's
        /// roles; null when there is none.
        /// </summary>
        public static UserInfo GetUserByName(int portalId, string username)
        {
            var row = HostData.Query("SELECT UserID, PortalID, Username, IsSuperUser FROM Users WHERE Username = @p0 AND (PortalID = @p1 OR IsSuperUser = 1)", username, portalId).FirstOrDefault();
            if (row == null)
            {
                return null;
            }
            var user = new UserInfo
            {
                UserID = Convert.ToInt32(row["UserID"]),
                PortalID = portalId,
                Username = row["Username"].ToString(),
                IsSuperUser = Convert.ToInt32(row["IsSuperUser"]) == 1
            };
            user.Roles = HostData.Query("SELECT r.RoleName FROM UserRoles ur JOIN Roles r ON r.RoleID = ur.RoleID WHERE ur.UserID = @p0 AND r.PortalID = @p1", user.UserID, portalId)
                .Select(r => r["RoleName"].ToString()).ToArray();
            return user;
        }

        /// <summary>
        /// The signed-in user of the current request, or an anonymous user.
        /// </summary>
        public static UserInfo GetCurrentUserInfo()
        {
            var user = HttpContext.Current == null ? null : HttpContext.Current.Items["UserInfo"] as UserInfo;
            return user ?? new UserInfo();
        }
    }
}

namespace DotNetNuke.Security
{
    using DotNetNuke.Entities.Users;

    public class PortalSecurity
    {
        /// <summary>
        /// True when the signed-in user holds the role; superusers hold every role.
        /// </summary>
        public static bool IsInRole(string role)
        {
            var user = UserController.GetCurrentUserInfo();
            return user.IsSuperUser || role == "All Users" || (user.UserID != -1 && user.Roles.Contains(role));
        }
    }
}
