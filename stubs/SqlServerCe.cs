// Stand-in for SQL Server (see README): LINQ to SQL takes a connection string whose data source ends
// in .sdf to the provider "System.Data.SqlServerCe.3.5" (registered in Web.config). These classes
// answer to the names it looks for and hand the work on to SQLite (Mono.Data.Sqlite), rewriting
// only the forms of T-SQL that SQLite lacks.
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        /// <summary>
        /// Only connections are made here. CreateCommand, CreateParameter and the other factory
        /// methods keep DbProviderFactory's defaults, which return null, whereas
        /// SqlCeProviderFactory creates each.
        /// </summary>
        public override DbConnection CreateConnection() => new SqlCeConnection();
    }

    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection inner = new SqliteConnection();
        private string connectionString;

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                var dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? "";
                inner.ConnectionString = (value ?? "").Replace("|DataDirectory|", dataDirectory.TrimEnd('/') + "/");
            }
        }

        public override string Database => inner.Database;
        public override string DataSource => inner.DataSource;
        public override string ServerVersion => inner.ServerVersion;
        public override ConnectionState State => inner.State;

        public override void ChangeDatabase(string databaseName) => inner.ChangeDatabase(databaseName);
        public override void Close() => inner.Close();
        public override void Open() => inner.Open();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new SqlCeTransaction(this, inner.BeginTransaction(isolationLevel));

        protected override DbCommand CreateDbCommand() => new SqlCeCommand(this, inner.CreateCommand());

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
    }

    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand inner;
        private DbConnection connection;
        private DbTransaction transaction;

        internal SqlCeCommand(SqlCeConnection connection, SqliteCommand inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;

        protected override DbConnection DbConnection
        {
            get { return connection; }
            // Setting Connection changes only what this property returns, and the SQLite command
            // stays on the connection that created it. SqlCeCommand instead runs on whichever
            // connection is assigned.
            set { connection = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = value;
                inner.Transaction = (value as SqlCeTransaction)?.Inner;
            }
        }

        public override void Cancel() => inner.Cancel();
        /// <summary>
        /// The body is empty in this stub, while SqlCeCommand.Prepare prepares the command on the
        /// database.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();
        public override object ExecuteScalar() => Ready().ExecuteScalar();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            new SqlCeDataReader(Ready().ExecuteReader(behavior));

        private SqliteCommand Ready()
        {
            inner.CommandText = SqliteDialect.Rewrite(CommandText);
            return inner;
        }
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public override object this[int ordinal] => inner[ordinal];
        public override object this[string name] => inner[name];
        public override int Depth => inner.Depth;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int RecordsAffected => inner.RecordsAffected;

        public override bool GetBoolean(int ordinal) => inner.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => inner.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => inner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => inner.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => inner.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => inner.GetEnumerator();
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
        public override void Close() => inner.Close();
    }

    // The T-SQL forms LINQ to SQL emits that SQLite does not know, and their SQLite equivalents.
    internal static class SqliteDialect
    {
        private static readonly Regex Top = new Regex(@"^SELECT TOP \((\d+)\) ");
        private static readonly Regex OuterApply = new Regex(@"\s*OUTER APPLY \(");
        private static readonly Regex ApplyAlias = new Regex(@"^\s*AS (\[t\d+\])");

        public static string Rewrite(string sql)
        {
            // SQL Server CE runs the text as given, but here [dbo]. is dropped,
            // CONVERT(Int,@@IDENTITY) becomes last_insert_rowid(), and a TOP (n) that opens the
            // statement becomes a trailing LIMIT n. For example, SELECT TOP (1) [t0].[ID] FROM
            // [USER] AS [t0] runs as SELECT [t0].[ID] FROM [USER] AS [t0] LIMIT 1.
            sql = sql.Replace("[dbo].", "").Replace("CONVERT(Int,@@IDENTITY)", "last_insert_rowid()");
            sql = RewriteOuterApply(sql);
            var top = Top.Match(sql);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            return sql;
        }

        // "OUTER APPLY (SELECT COUNT(*) AS [value] FROM ...) AS [tN]" joins one row per outer row;
        // the subquery itself, put where [tN].[value] is read, gives the same value.
        private static string RewriteOuterApply(string sql)
        {
            Match apply;
            while ((apply = OuterApply.Match(sql)).Success)
            {
                // open is the index of the apply's opening parenthesis and close is its match. The
                // whole OUTER APPLY (...) AS [tN] is cut out, each [tN].[value] takes the
                // parenthesized subquery, and the loop repeats until no apply is left.
                int open = apply.Index + apply.Length - 1, close = MatchingParenthesis(sql, open);
                var alias = ApplyAlias.Match(sql.Substring(close + 1));
                var subquery = sql.Substring(open, close - open + 1);
                sql = sql.Remove(apply.Index, close + 1 + alias.Length - apply.Index)
                         .Replace(alias.Groups[1].Value + ".[value]", subquery);
            }
            return sql;
        }

        private static int MatchingParenthesis(string sql, int open)
        {
            int depth = 0;
            for (int i = open; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')' && --depth == 0) return i;
            }
            throw new InvalidOperationException("Unbalanced SQL: " + sql);
        }
    }
}
