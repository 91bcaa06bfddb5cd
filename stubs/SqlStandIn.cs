// Stand-in for SQL Server, which can't be had here: an ADO.NET provider that hands every command
// LINQ to SQL and SqlDataSource send on to SQLite through Mono.Data.Sqlite. Web.config registers
// SqlStandInFactory; a real SQL Server needs only providerName System.Data.SqlClient instead.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

public sealed class SqlStandInFactory : DbProviderFactory
{
    public static readonly SqlStandInFactory Instance = new SqlStandInFactory();
    public override DbConnection CreateConnection() { return new SqlStandInConnection(); }
    public override DbCommand CreateCommand() { return new SqlStandInCommand(new SqliteCommand(), null); }
    public override DbDataAdapter CreateDataAdapter() { return new SqlStandInDataAdapter(); }
}

public sealed class SqlStandInDataAdapter : DbDataAdapter { }

public sealed class SqlStandInConnection : DbConnection
{
    internal readonly SqliteConnection Inner = new SqliteConnection();
    public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
    public override string Database { get { return Inner.Database; } }
    public override string DataSource { get { return Inner.DataSource; } }
    public override string ServerVersion { get { return Inner.ServerVersion; } }
    public override ConnectionState State { get { return Inner.State; } }
    public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
    public override void Open() { Inner.Open(); }
    public override void Close() { Inner.Close(); }
    protected override DbCommand CreateDbCommand() { return new SqlStandInCommand(Inner.CreateCommand(), this); }
    protected override DbTransaction BeginDbTransaction(IsolationLevel level)
    {
        return new SqlStandInTransaction(Inner.BeginTransaction(level), this);
    }
}

public sealed class SqlStandInTransaction : DbTransaction
{
    internal readonly SqliteTransaction Inner;
    readonly SqlStandInConnection connection;
    internal SqlStandInTransaction(SqliteTransaction inner, SqlStandInConnection connection) { Inner = inner; this.connection = connection; }
    protected override DbConnection DbConnection { get { return connection; } }
    public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
    public override void Commit() { Inner.Commit(); }
    public override void Rollback() { Inner.Rollback(); }
}

public sealed class SqlStandInCommand : DbCommand
{
    readonly SqliteCommand inner;
    SqlStandInConnection connection;
    SqlStandInTransaction transaction;
    internal SqlStandInCommand(SqliteCommand inner, SqlStandInConnection connection) { this.inner = inner; this.connection = connection; }

    // SQL Server's identity read after an INSERT comes as a second statement with no semicolon.
    public override string CommandText
    {
        get { return inner.CommandText; }
        // Unlike SqlClient, which keeps the text as set, this stub stores and returns the
        // rewritten text, so reading CommandText back after setting it can give a different
        // string.
        set { inner.CommandText = value.Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", "; SELECT last_insert_rowid()"); }
    }
    public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
    public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
    public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
    public override bool DesignTimeVisible { get; set; }
    protected override DbConnection DbConnection
    {
        get { return connection; }
        set { connection = (SqlStandInConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
    }
    protected override DbTransaction DbTransaction
    {
        get { return transaction; }
        set { transaction = (SqlStandInTransaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; }
    }
    protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
    protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
    public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
    public override object ExecuteScalar() { return inner.ExecuteScalar(); }
    public override void Prepare() { inner.Prepare(); }
    public override void Cancel() { inner.Cancel(); }
}
