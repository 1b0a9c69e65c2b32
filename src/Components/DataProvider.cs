using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Runs the module's SQL through the ADO.NET provider and connection string named
    /// SiteSqlServer in web.config. Values are always passed as parameters @p0, @p1, ...
    /// </summary>
    internal static class DataProvider
    {
        #region Connection

        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["SiteSqlServer"].ProviderName); }
        }

        /// <summary>
        /// Opens a connection to the site database.
        /// </summary>
        private static DbConnection Open()
        {
            var connection = Factory.CreateConnection();
            connection.ConnectionString = ConfigurationManager.ConnectionStrings["SiteSqlServer"].ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Builds a command with its parameters on an open connection.
        /// </summary>
        private static DbCommand Command(DbConnection connection, string sql, object[] args)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = args[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        #endregion

        #region Execution

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        internal static int ExecuteNonQuery(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query and returns its first column of the first row, or null.
        /// </summary>
        internal static object ExecuteScalar(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            {
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>
        /// Runs a query and returns its rows as the first table of a data set.
        /// </summary>
        internal static DataSet ExecuteDataSet(string sql, params object[] args)
        {
            var dataSet = new DataSet();
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
            using (var reader = command.ExecuteReader())
            {
                var table = dataSet.Tables.Add("Table");
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return dataSet;
        }

        /// <summary>
        /// Runs a query and maps each row.
        /// </summary>
        internal static List<T> ExecuteList<T>(Func<DataRow, T> map, string sql, params object[] args)
        {
            return ExecuteDataSet(sql, args).Tables[0].Rows.Cast<DataRow>().Select(map).ToList();
        }

        /// <summary>
        /// Parses a comma-separated list of IDs ("3,7,9") and returns the parameter names for an
        /// IN list, starting at @p{first}; the IDs are added to args.
        /// </summary>
        internal static string InList(string idList, int first, List<object> args)
        {
            var ids = (idList ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => (object)Convert.ToInt32(id.Trim())).ToList();
            if (ids.Count == 0)
            {
                return "NULL";
            }
            args.AddRange(ids);
            return string.Join(",", ids.Select((id, i) => "@p" + (first + i)));
        }

        #endregion
    }
}
