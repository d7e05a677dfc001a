// Stand-in for SQL Server, which can't be had here: a DbProviderFactory that hands the pages'
// T-SQL to PostgreSQL through Npgsql. Its data adapter rewrites only what PostgreSQL's parser
// rejects, CONVERT(type, expr[, style]); stubs/sqlserver.sql defines the rest (string +,
// MONTH, YEAR, DATETIME, dd/mm/yyyy dates).
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() { return new NpgsqlConnection(); }
        public override DbCommand CreateCommand() { return new NpgsqlCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new TSqlDataAdapter(); }
    }

    public class TSqlDataAdapter : DbDataAdapter
    {
        static readonly Regex Convert = new Regex(@"CONVERT\s*\(\s*(\w+(?:\s*\(\s*\d+\s*\))?)\s*,\s*([\w.]+)\s*(?:,\s*\d+\s*)?\)", RegexOptions.IgnoreCase);

        protected override int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable, IDbCommand command, CommandBehavior behavior)
        {
            // This drops CONVERT's style argument, which SQL Server uses to format the value.
            command.CommandText = Convert.Replace(command.CommandText, "CAST($2 AS $1)");
            return base.Fill(dataSet, startRecord, maxRecords, srcTable, command, behavior);
        }
    }
}
