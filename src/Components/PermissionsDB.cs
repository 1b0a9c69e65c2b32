using System;
using System.Data;
using System.Linq;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// The permissions of roles and of single users on a module: view, add, like, comment and
    /// rate, each for images and for uploads.
    /// </summary>
    public static class PermissionsDB
    {
        private const string Flags = "CanView, CanAdd, CanImageLike, CanUploadLike, CanImageComment, CanUploadComment, CanImageRate, CanAudioRate, CanVideoRate, CanUploadRate";

        /// <summary>
        /// All Users (role -1) and every role of the portal, with the module's permissions of each
        /// (false where none are stored).
        /// </summary>
        public static DataSet GetRolePermissionsSettings(int portalId, int moduleId)
        {
            return WithFlags(DataProvider.ExecuteDataSet("SELECT r.RoleID, r.RoleName, r.RoleID = -1 AS IsGuestUser, " + Coalesced("p") + " FROM (SELECT -1 AS RoleID, 'All Users' AS RoleName UNION ALL SELECT RoleID, RoleName FROM Roles WHERE PortalID = @p0) r LEFT JOIN LVG_RolePermissions p ON p.RoleID = r.RoleID AND p.ModuleID = @p1 ORDER BY r.RoleID", portalId, moduleId));
        }

        /// <summary>
        /// The users given their own permissions on the module.
        /// </summary>
        public static DataSet GetUserPermissionsByMdule(int moduleId)
        {
            return WithFlags(DataProvider.ExecuteDataSet("SELECT p.UserID, u.Username, " + Coalesced("p") + " FROM LVG_UserPermissions p JOIN Users u ON u.UserID = p.UserID WHERE p.ModuleID = @p0 ORDER BY u.Username", moduleId));
        }

        public static void InsertUpdateRolesPermisionSettings(int roleId, int moduleId, bool view, bool add, bool imageLike, bool uploadLike, bool imageComment, bool uploadComment, bool imageRate, bool audioRate, bool videoRate, bool uploadRate)
        {
            DataProvider.ExecuteNonQuery("INSERT OR REPLACE INTO LVG_RolePermissions (ModuleID, RoleID, " + Flags + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", moduleId, roleId, view, add, imageLike, uploadLike, imageComment, uploadComment, imageRate, audioRate, videoRate, uploadRate);
        }

        public static void InsertUpdateUserPermissions(int userId, int moduleId, bool view, bool add, bool imageLike, bool uploadLike, bool imageComment, bool uploadComment, bool imageRate, bool audioRate, bool videoRate, bool uploadRate)
        {
            DataProvider.ExecuteNonQuery("INSERT OR REPLACE INTO LVG_UserPermissions (ModuleID, UserID, " + Flags + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", moduleId, userId, view, add, imageLike, uploadLike, imageComment, uploadComment, imageRate, audioRate, videoRate, uploadRate);
        }

        public static void RemoveAllUserPermisisonsByModule(int moduleId)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LVG_UserPermissions WHERE ModuleID = @p0", moduleId);
        }

        /// <summary>
        /// Turns the flag columns, stored as numbers, into true and false.
        /// </summary>
        private static DataSet WithFlags(DataSet dataSet)
        {
            var table = dataSet.Tables[0];
            foreach (var name in Flags.Split(',').Select(f => f.Trim()).Concat(new[] { "IsGuestUser" }).Where(table.Columns.Contains).ToList())
            {
                var column = table.Columns.Add(name + "Flag", typeof(bool));
                foreach (DataRow row in table.Rows)
                {
                    row[column] = Convert.ToInt64(row[name]) != 0;
                }
                table.Columns.Remove(name);
                column.ColumnName = name;
            }
            return dataSet;
        }

        /// <summary>
        /// The flag columns of a permission table alias, with false where the row is missing.
        /// </summary>
        private static string Coalesced(string alias)
        {
            return string.Join(", ", Array.ConvertAll(Flags.Split(','), f => "COALESCE(" + alias + "." + f.Trim() + ", 0) AS " + f.Trim()));
        }
    }
}
