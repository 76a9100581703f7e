// Stand-in for SQL Server for this project's tests and example, over SQLite (Mono.Data.Sqlite).
// The connection string keeps SQL Server's form, "Data Source=<folder>;Initial Catalog=<database>",
// and the database lives in the file <folder>/<database>.sqlite. That file is attached as the schema
// dbo of an in-memory SQLite connection, so [dbo].[Table] reads as it does on SQL Server.

using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Zalnorex.Stubs
{
    public class SqlServerConnection : DbConnection
    {
        public const string FileExtension = ".sqlite";

        private string connectionString = "";
        private string dataSource = "";
        private string initialCatalog = "";
        private string catalog = "";
        private ConnectionState state = ConnectionState.Closed;
        private SqliteConnection sqlite;
        private string attached;
        private int openReaders;

        static SqlServerConnection()
        {
            SqlServerCommand.RegisterFunctions();
        }

        public SqlServerConnection()
        {
        }

        public SqlServerConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // SqlConnection throws on an unknown keyword or when the string is set while open,
                // but this setter accepts any keyword in any state and reads only Data Source or
                // Server and Initial Catalog or Database.
                var builder = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                dataSource = Find(builder, "Data Source", "Server");
                initialCatalog = Find(builder, "Initial Catalog", "Database");
                catalog = initialCatalog;
                connectionString = value ?? "";
            }
        }

        public override string Database => catalog;

        public override string DataSource => dataSource;

        // SQL Server 2008 R2: LINQ to SQL then speaks its Sql2008 dialect.
        public override string ServerVersion => "10.50.1600";

        public override ConnectionState State => state;

        internal SqliteConnection Sqlite => sqlite;

        // The file that holds a database (catalog) of this connection's Data Source.
        public string FileOf(string database)
        {
            return Path.Combine(dataSource, database + FileExtension);
        }

        public override void Open()
        {
            if (state == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            catalog = initialCatalog;
            // A missing database raises InvalidOperationException here, where SqlConnection raises
            // SqlException.
            if (catalog != "" && !File.Exists(FileOf(catalog)))
            {
                throw new InvalidOperationException("Cannot open database \"" + catalog + "\": there is no file " + FileOf(catalog) + ".");
            }
            OpenSqlite();
            SetState(ConnectionState.Open);
        }

        // Closing waits for the readers still open on this connection (another DataContext may be reading).
        public override void Close()
        {
            if (state == ConnectionState.Closed)
            {
                return;
            }
            SetState(ConnectionState.Closed);
            if (openReaders == 0)
            {
                CloseSqlite();
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            if (state != ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            // As in Open, a database that does not exist gives InvalidOperationException here
            // rather than SqlConnection's SqlException.
            if (!File.Exists(FileOf(databaseName)))
            {
                throw new InvalidOperationException("Database \"" + databaseName + "\" does not exist: there is no file " + FileOf(databaseName) + ".");
            }
            catalog = databaseName;
            OpenSqlite();
        }

        // Creates this connection's database (Initial Catalog) and runs a T-SQL script on it, batches separated by GO lines.
        public void CreateDatabase(string script)
        {
            string path = FileOf(initialCatalog);
            if (initialCatalog == "" || File.Exists(path))
            {
                throw new InvalidOperationException("Database \"" + initialCatalog + "\" cannot be created: no Initial Catalog, or " + path + " exists already.");
            }
            if (dataSource != "")
            {
                Directory.CreateDirectory(dataSource);
            }
            bool wasOpen = state == ConnectionState.Open;
            catalog = initialCatalog;
            try
            {
                OpenSqlite();
                SetState(ConnectionState.Open);
                Run("CREATE TABLE [dbo].[__procedures] ([Name] TEXT PRIMARY KEY COLLATE NOCASE, [Body] TEXT NOT NULL)");
                script = Regex.Replace(script, @"^\s*--.*$", "", RegexOptions.Multiline);
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim() != "")
                    {
                        using (DbCommand command = CreateDbCommand())
                        {
                            command.CommandText = batch;
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch
            {
                SetState(ConnectionState.Closed);
                CloseSqlite();
                File.Delete(path);
                throw;
            }
            if (!wasOpen)
            {
                Close();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (state != ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            // SqlConnection uses whatever isolation level it is given, but here any level other
            // than Serializable becomes ReadCommitted.
            var level = isolationLevel == IsolationLevel.Serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted;
            return new SqlServerTransaction(this, sqlite.BeginTransaction(level));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SetState(ConnectionState.Closed);
                CloseSqlite();
            }
            base.Dispose(disposing);
        }

        internal void ReaderOpened()
        {
            openReaders++;
        }

        internal void ReaderClosed()
        {
            openReaders--;
            if (openReaders == 0 && state == ConnectionState.Closed)
            {
                CloseSqlite();
            }
        }

        private void OpenSqlite()
        {
            if (sqlite == null)
            {
                sqlite = new SqliteConnection("Data Source=:memory:");
                sqlite.Open();
                Run("PRAGMA foreign_keys = ON");
            }
            if (attached != catalog)
            {
                if (attached != null)
                {
                    Run("DETACH DATABASE dbo");
                    attached = null;
                }
                if (catalog != "")
                {
                    Run("ATTACH DATABASE '" + FileOf(catalog).Replace("'", "''") + "' AS dbo");
                    attached = catalog;
                }
            }
        }

        private void CloseSqlite()
        {
            if (sqlite != null)
            {
                sqlite.Dispose();
                sqlite = null;
                attached = null;
            }
        }

        private void Run(string sql)
        {
            using (var command = new SqliteCommand(sql, sqlite))
            {
                command.ExecuteNonQuery();
            }
        }

        private void SetState(ConnectionState newState)
        {
            if (state != newState)
            {
                var oldState = state;
                state = newState;
                OnStateChange(new StateChangeEventArgs(oldState, newState));
            }
        }

        private static string Find(DbConnectionStringBuilder builder, params string[] keys)
        {
            foreach (string key in keys)
            {
                object value;
                if (builder.TryGetValue(key, out value))
                {
                    return value.ToString();
                }
            }
            return "";
        }
    }

    public class SqlServerTransaction : DbTransaction
    {
        private readonly SqlServerConnection connection;

        internal SqlServerTransaction(SqlServerConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; }

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        /// <summary>
        /// SqlTransaction gives null here once committed or rolled back, but this stub keeps
        /// returning the connection.
        /// </summary>
        protected override DbConnection DbConnection => connection;

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
