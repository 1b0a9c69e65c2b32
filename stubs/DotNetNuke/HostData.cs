// Stand-in for the DotNetNuke platform: reads the host tables (portals, tabs, modules, users,
// roles) from the site database named by the SiteSqlServer connection string.
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace DotNetNuke.Data
{
    /// <summary>
    /// Runs parameterized queries against the host tables.
    /// </summary>
    internal static class HostData
    {
        /// <summary>
        /// Returns the rows of a query; the arguments fill @p0, @p1, ... in order.
        /// </summary>
        internal static List<Dictionary<string, object>> Query(string sql, params object[] args)
        {
            var settings = ConfigurationManager.ConnectionStrings["SiteSqlServer"];
            var factory = DbProviderFactories.GetFactory(settings.ProviderName);
            var rows = new List<Dictionary<string, object>>();
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < args.Length; i++)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = args[i];
                        command.Parameters.Add(parameter);
                    }
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row[reader.GetName(i)] = reader.GetValue(i);
                            }
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }
    }
}
