// Stand-in for SQL Server for this project's tests and example, over SQLite (Mono.Data.Sqlite).
// A command takes the T-SQL that LINQ to SQL and the schema script send, rewrites what SQLite does not
// take as it is, and runs it on the connection's SQLite database. GETDATE() is a function added to SQLite, and so
// are SQL Server's default collation and its LOWER and UPPER, which fold every letter.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Zalnorex.Stubs
{
    public class SqlServerCommand : DbCommand
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        internal const string Collation = "Latin1_General_CI_AS";

        private static readonly Regex TopPattern = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*\(\s*([^()]+?)\s*\)", Options);

        private readonly SqliteCommand inner = new SqliteCommand();
        private readonly SqlServerParameterCollection parameters = new SqlServerParameterCollection();
        private SqlServerConnection connection;
        private SqlServerTransaction transaction;

        public SqlServerCommand()
        {
        }

        internal SqlServerCommand(SqlServerConnection connection)
        {
            this.connection = connection;
        }

        public override string CommandText { get; set; } = "";

        /// <summary>
        /// Stored but not used: every command runs as text, so CommandType.StoredProcedure with a
        /// procedure name sends that name to SQLite as SQL, where SqlClient's SqlCommand calls the
        /// procedure.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public override bool DesignTimeVisible { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlServerConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => parameters;

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlServerTransaction)value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Does nothing here; SqlCommand.Prepare creates a prepared form of the command on SQL
        /// Server.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlServerParameter();
        }

        public override int ExecuteNonQuery()
        {
            // Only a bare EXEC of a procedure name, with at most a return-value parameter, runs a
            // stored procedure; an EXEC with arguments, or any EXEC through ExecuteScalar or
            // ExecuteReader, goes to SQLite as plain text, where SQL Server would run the
            // procedure.
            var exec = Regex.Match(CommandText, @"^\s*EXEC(?:UTE)?\s+(?:(@\w+)\s*=\s*)?([\w\[\].]+)\s*$", Options);
            return exec.Success ? ExecuteProcedure(exec.Groups[2].Value, exec.Groups[1].Value) : Ready(CommandText).ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Ready(CommandText).ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlServerDataReader(connection, Ready(CommandText).ExecuteReader(behavior & ~CommandBehavior.CloseConnection));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }

        private SqliteCommand Ready(string sql, bool withParameters = true)
        {
            if (connection == null || connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The command needs an open connection.");
            }
            inner.Connection = connection.Sqlite;
            inner.Transaction = transaction?.Inner;
            inner.CommandType = CommandType.Text;
            string text = Translate(sql);
            inner.Parameters.Clear();
            foreach (SqlServerParameter parameter in parameters)
            {
                // Output and InputOutput parameters are not sent, and apart from the procedure
                // return value the stub never sets them after the run, unlike SqlCommand, which
                // fills them in.
                if (withParameters && parameter.Direction == ParameterDirection.Input)
                {
                    inner.Parameters.Add(parameter.ToSqlite());
                    // A text parameter takes the database's collation, as on SQL Server, where it then compares with a
                    // computed text (LOWER(column)) as with the column.
                    if (parameter.Value is string)
                    {
                        text = Regex.Replace(text, Regex.Escape(parameter.ParameterName) + @"(?!\w)", "$0 COLLATE " + Collation);
                    }
                }
            }
            inner.CommandText = text;
            return inner;
        }

        // A procedure made by CREATE PROCEDURE, called as LINQ to SQL does ("EXEC @RETURN_VALUE = [dbo].[Name]", the
        // parameter an output one): its body runs, and the return value is 0 as on SQL Server.
        private int ExecuteProcedure(string procedure, string returnParameter)
        {
            string name = ProcedureName(procedure);
            object body = Ready("SELECT [Body] FROM [dbo].[__procedures] WHERE [Name] = '" + name.Replace("'", "''") + "'", false).ExecuteScalar();
            if (body == null)
            {
                throw new InvalidOperationException("Could not find stored procedure '" + procedure + "'.");
            }
            int rows = Ready((string)body).ExecuteNonQuery();
            foreach (DbParameter parameter in Parameters)
            {
                if (parameter.ParameterName == returnParameter)
                {
                    parameter.Value = 0;
                }
            }
            return rows;
        }

        private static string Translate(string sql)
        {
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE\b", Options))
            {
                return TranslateCreateTable(sql);
            }
            var procedure = Regex.Match(sql, @"^\s*CREATE\s+PROC(?:EDURE)?\s+([\w\[\].]+)\s+AS\s+(?:BEGIN\b(.*)\bEND|(.*))\s*;?\s*$", Options | RegexOptions.Singleline);
            if (procedure.Success)
            {
                string body = Regex.Replace(procedure.Groups[2].Value + procedure.Groups[3].Value, @"\bSET\s+NOCOUNT\s+(ON|OFF)\s*;?", "", Options);
                return "INSERT OR REPLACE INTO [dbo].[__procedures] ([Name], [Body]) VALUES ('"
                    + ProcedureName(procedure.Groups[1].Value).Replace("'", "''") + "', '" + body.Trim().Replace("'", "''") + "')";
            }
            // LINQ to SQL sends an INSERT and the SELECT of the generated values as one text, without ';'.
            sql = Regex.Replace(sql, @"\r?\n\s*\r?\n(?=SELECT\b)", ";\n");
            sql = Regex.Replace(sql, @"\bCONVERT\((?:Int|BigInt),\s*SCOPE_IDENTITY\(\)\)", "last_insert_rowid()", Options);
            sql = sql.Replace("@@ROWCOUNT", "changes()");
            return RewriteTop(sql);
        }

        // SELECT TOP (n) ... becomes SELECT ... LIMIT n, the LIMIT closing that SELECT (at the end, or before its closing parenthesis).
        private static string RewriteTop(string sql)
        {
            Match top;
            while ((top = TopPattern.Match(sql)).Success)
            {
                int start = top.Index + top.Length;
                int end = start;
                int depth = 0;
                for (; end < sql.Length; end++)
                {
                    char c = sql[end];
                    if (c == '\'')
                    {
                        int close = sql.IndexOf('\'', end + 1);
                        end = close < 0 ? sql.Length - 1 : close;
                    }
                    else if (c == '(')
                    {
                        depth++;
                    }
                    else if ((c == ')' && depth-- == 0) || (c == ';' && depth == 0))
                    {
                        break;
                    }
                }
                sql = sql.Substring(0, top.Index) + "SELECT" + top.Groups[1].Value + sql.Substring(start, end - start)
                    + " LIMIT " + top.Groups[2].Value + sql.Substring(end);
            }
            return sql;
        }

        // The schema script's CREATE TABLE: a BigInt IDENTITY key becomes SQLite's rowid alias (read back as Int64, as
        // BigInt is), text takes SQL Server's default collation, and a foreign key names its
        // table without the schema.
        private static string TranslateCreateTable(string sql)
        {
            string trigger = "";
            var identity = Regex.Match(sql, @"(\[\w+\])\s+((?:BIG|SMALL|TINY)?INT)\s+IDENTITY(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?", Options);
            if (identity.Success)
            {
                string column = identity.Groups[1].Value;
                var key = new Regex(@",\s*CONSTRAINT\s+\[\w+\]\s+PRIMARY\s+KEY\s*(?:CLUSTERED\s*)?\(\s*" + Regex.Escape(column) + @"\s*(?:ASC\s*)?\)", Options);
                string rest = sql.Substring(identity.Index + identity.Length);
                if (identity.Groups[2].Value.ToUpperInvariant() == "BIGINT" && (key.IsMatch(rest) || !Regex.IsMatch(sql, @"\bPRIMARY\s+KEY\b", Options)))
                {
                    sql = sql.Substring(0, identity.Index) + column + " INTEGER PRIMARY KEY AUTOINCREMENT" + identity.Groups[3].Value + key.Replace(rest, "");
                }
                else
                {
                    // Another identity column keeps its type (an Int one is read back as Int32) and takes the new row's rowid, set by a trigger.
                    string table = Regex.Match(sql, @"^\s*CREATE\s+TABLE\s+(?:\[dbo\]\.)?\[(\w+)\]", Options).Groups[1].Value;
                    sql = sql.Substring(0, identity.Index) + column + " " + identity.Groups[2].Value + rest;
                    trigger = ";\nCREATE TRIGGER [dbo].[" + table + "_identity] AFTER INSERT ON [" + table + "] WHEN NEW." + column + " IS NULL BEGIN "
                        + "UPDATE [" + table + "] SET " + column + " = NEW.rowid WHERE rowid = NEW.rowid; END";
                }
            }
            sql = Regex.Replace(sql, @"\b(?:NON)?CLUSTERED\b", "", Options);
            sql = Regex.Replace(sql, @"\(\s*MAX\s*\)", "", Options);
            sql = Regex.Replace(sql, @"(?<![\[\w])(N?(?:VAR)?CHAR|N?TEXT)(\s*\(\s*\d+\s*\))?(?![\]\w])", "$1$2 COLLATE " + Collation, Options);
            return Regex.Replace(sql, @"\bREFERENCES\s+\[dbo\]\.", "REFERENCES ", Options) + trigger;
        }

        private static string ProcedureName(string name)
        {
            name = name.Replace("[", "").Replace("]", "").Trim();
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        internal static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(LowerFunction));
            SqliteFunction.RegisterFunction(typeof(UpperFunction));
            SqliteFunction.RegisterFunction(typeof(CollationFunction));
        }

        // GETDATE(): local time, which a function result stores in the same text form as a DateTime parameter.
        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDateFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now;
            }
        }

        [SqliteFunction(Name = "LOWER", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class LowerFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is string text ? text.ToLowerInvariant() : args[0];
            }
        }

        [SqliteFunction(Name = "UPPER", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class UpperFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] is string text ? text.ToUpperInvariant() : args[0];
            }
        }

        // Latin1_General_CI_AS: case ignored for every letter, accents kept, an accented letter ordered with its base
        // letter. Texts that the culture's order holds equal but that differ beyond case stay apart.
        [SqliteFunction(Name = Collation, FuncType = FunctionType.Collation)]
        private class CollationFunction : SqliteFunction
        {
            public override int Compare(string param1, string param2)
            {
                int order = string.Compare(param1, param2, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
                return order != 0 ? order : string.CompareOrdinal(param1.ToUpperInvariant(), param2.ToUpperInvariant());
            }
        }
    }

    // A data reader of the stand-in: it tells its connection when it closes, so that the connection can wait for it.
    internal class SqlServerDataReader : DbDataReader
    {
        private readonly SqlServerConnection connection;
        private readonly SqliteDataReader inner;
        private bool closed;

        public SqlServerDataReader(SqlServerConnection connection, SqliteDataReader inner)
        {
            this.connection = connection;
            this.inner = inner;
            connection.ReaderOpened();
        }

        public override int Depth => inner.Depth;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => closed;
        public override int RecordsAffected => inner.RecordsAffected;
        public override object this[int ordinal] => inner[ordinal];
        public override object this[string name] => inner[name];

        public override bool GetBoolean(int ordinal) => inner.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => inner.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => inner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => inner.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => inner.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => inner.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => inner.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => inner.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => inner.GetInt64(ordinal);
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override DataTable GetSchemaTable() => inner.GetSchemaTable();
        public override string GetString(int ordinal) => inner.GetString(ordinal);
        public override object GetValue(int ordinal) => inner.GetValue(ordinal);
        public override int GetValues(object[] values) => inner.GetValues(values);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override bool NextResult() => inner.NextResult();
        public override bool Read() => inner.Read();

        public override void Close()
        {
            if (!closed)
            {
                closed = true;
                inner.Close();
                connection.ReaderClosed();
            }
        }
    }

    // A parameter of the stand-in: SQLite's own parameter takes no direction, and LINQ to SQL gives @RETURN_VALUE one.
    public class SqlServerParameter : DbParameter
    {
        private DbType? dbType;

        public override DbType DbType
        {
            get { return dbType ?? ToSqlite().DbType; }
            set { dbType = value; }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        /// <summary>
        /// Stored but never passed on by ToSqlite, so a longer text is sent whole; SqlParameter
        /// cuts an input value down to a set Size.
        /// </summary>
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            dbType = null;
        }

        internal SqliteParameter ToSqlite()
        {
            var parameter = new SqliteParameter(ParameterName, Value ?? DBNull.Value);
            if (dbType.HasValue)
            {
                parameter.DbType = dbType.Value;
            }
            return parameter;
        }
    }

    public class SqlServerParameterCollection : DbParameterCollection
    {
        private readonly List<SqlServerParameter> list = new List<SqlServerParameter>();

        public override int Count => list.Count;
        public override object SyncRoot => list;

        public override int Add(object value)
        {
            // A null is added without complaint here; SqlParameterCollection.Add throws
            // ArgumentNullException for null.
            list.Add((SqlServerParameter)value);
            return list.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear() => list.Clear();
        public override bool Contains(object value) => list.Contains(value as SqlServerParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => list.GetEnumerator();
        public override int IndexOf(object value) => list.IndexOf(value as SqlServerParameter);
        public override int IndexOf(string parameterName) => list.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => list.Insert(index, (SqlServerParameter)value);
        public override void Remove(object value) => list.Remove(value as SqlServerParameter);
        public override void RemoveAt(int index) => list.RemoveAt(index);
        /// <summary>
        /// An unknown name gives IndexOf -1, so List throws ArgumentOutOfRangeException here and in
        /// the name-based GetParameter and SetParameter; SqlParameterCollection throws
        /// IndexOutOfRangeException for an unknown name.
        /// </summary>
        public override void RemoveAt(string parameterName) => list.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => list[index];
        protected override DbParameter GetParameter(string parameterName) => list[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => list[index] = (SqlServerParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => list[IndexOf(parameterName)] = (SqlServerParameter)value;
    }
}
