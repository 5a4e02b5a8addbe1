// Stand-in for SQL Server, which can't be had here: registers, as the "Microsoft.Data.SqlClient"
// ADO.NET factory, SQLite (Microsoft.Data.Sqlite) on the file <Database>.db beside the program.
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Welvafen;

namespace SqlServerStandIn
{
    /// <summary>
    /// A built-in service, so the factory is registered at BuiltInStart, before the data source
    /// looks it up at PlugInStart.
    /// </summary>
    public class StandInService : ServiceBase
    {
        public override void Initiate()
        {
            DbProviderFactories.RegisterFactory("Microsoft.Data.SqlClient", new StandInFactory());
        }
    }

    public class StandInFactory : DbProviderFactory
    {
        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public class StandInConnection : SqliteConnection
    {
        /// <summary>
        /// Keeps only the Database of a SQL Server connection string, as its file.
        /// </summary>
        public override string ConnectionString
        {
            get { return base.ConnectionString; }
            set
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = value };
                base.ConnectionString = builder.TryGetValue("Database", out object database)
                    ? "Data Source=" + Path.Combine(AppContext.BaseDirectory, database + ".db") : value;
            }
        }

        public override SqliteCommand CreateCommand()
        {
            return new StandInCommand { Connection = this };
        }
    }

    public class StandInCommand : SqliteCommand
    {
        /// <summary>
        /// SQLite has no OBJECT_ID: IF OBJECT_ID(...) IS NULL CREATE TABLE becomes CREATE TABLE IF NOT EXISTS.
        /// </summary>
        public override string CommandText
        {
            get { return base.CommandText; }
            set { base.CommandText = Regex.Replace(value, @"^IF OBJECT_ID\(.*?\) IS NULL CREATE TABLE", "CREATE TABLE IF NOT EXISTS"); }
        }
    }
}
