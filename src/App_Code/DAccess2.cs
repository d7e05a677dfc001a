/*
 * Runs the pages' SQL through whichever ADO.NET provider the "connection" connection string names,
 * and returns the results as a DataSet. select_method_wo_parameter and GetFunction both go through
 * select_method, which builds a new connection and adapter for each call. GetFunction then reduces
 * the result to the first cell of the first table, with "0" when there are no rows.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace DravanoDataAccess
{
    /// <summary>
    /// Data access of the pages: runs their queries on the connection "connection" of web.config,
    /// through the provider that it names.
    /// </summary>
    public class DAccess2
    {
        /// <summary>
        /// Read once, when the instance is created; every query below takes both its provider name
        /// and its connection string from this entry.
        /// </summary>
        ConnectionStringSettings connection = ConfigurationManager.ConnectionStrings["connection"];

        public DataSet select_method_wo_parameter(string sqlcmd, string sqlcmdtype)
        {
            // An empty Hashtable makes the parameter loop in select_method add nothing.
            return select_method(sqlcmd, new Hashtable(), sqlcmdtype);
        }

        /// <summary>Runs sqlcmd with a parameter for each entry of hat (its key is the parameter's name).</summary>
        public DataSet select_method(string sqlcmd, Hashtable hat, string sqlcmdtype)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(connection.ProviderName);
            using (DbConnection con = factory.CreateConnection())
            {
                con.ConnectionString = connection.ConnectionString;
                DbCommand cmd = con.CreateCommand();
                cmd.CommandText = sqlcmd;
                // sqlcmdtype must spell a CommandType member exactly, such as "Text" or
                // "StoredProcedure", because Enum.Parse here is case-sensitive and throws on any
                // other string.
                cmd.CommandType = (CommandType)Enum.Parse(typeof(CommandType), sqlcmdtype);
                foreach (DictionaryEntry entry in hat)
                {
                    DbParameter parameter = cmd.CreateParameter();
                    parameter.ParameterName = Convert.ToString(entry.Key);
                    parameter.Value = entry.Value;
                    cmd.Parameters.Add(parameter);
                }
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet dsload = new DataSet();
                // The connection is still closed at this point, so Fill opens it for the query and
                // closes it again afterwards.
                adapter.Fill(dsload);
                return dsload;
            }
        }

        public string GetFunction(string sqlcmd)
        {
            DataSet dsload = select_method_wo_parameter(sqlcmd, "Text");
            // A query that returns no rows gives "0" rather than an empty string. A DBNull first
            // cell gives "" through Convert.ToString.
            if (dsload.Tables[0].Rows.Count > 0)
                return Convert.ToString(dsload.Tables[0].Rows[0][0]);
            return "0";
        }
    }

    public class hrdaccess
    {
    }
}
