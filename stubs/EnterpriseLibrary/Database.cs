// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data (Enterprise Library's Data block, which no
// registry serves): only the members the data access classes call. SQLite stands in for SQL Server.
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Creates the <see cref="Database"/> named by a connection string of the application's
    /// configuration.
    /// </summary>
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection string named '" + name + "' is configured.");
            return new Database(settings.ConnectionString, DbProviderFactories.GetFactory(settings.ProviderName));
        }
    }

    /// <summary>
    /// A database reached through an ADO.NET provider factory; each call opens its own connection.
    /// </summary>
    public class Database
    {
        // The two T-SQL forms SQLite lacks: a [db].[owner].[table] name, and DELETE without FROM.
        private static readonly Regex QualifiedName = new Regex(@"\[[^\]]*\]\.\[[^\]]*\]\.(\[[^\]]*\])");
        private static readonly Regex DeleteWithoutFrom = new Regex(@"^\s*DELETE\s+(?!FROM\b)", RegexOptions.IgnoreCase);

        private readonly string _connectionString;
        private readonly DbProviderFactory _factory;

        public Database(string connectionString, DbProviderFactory factory)
        {
            _connectionString = connectionString;
            _factory = factory;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = _factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = DeleteWithoutFrom.Replace(QualifiedName.Replace(query, "$1"), "DELETE FROM ");
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = value ?? System.DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = Open(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The returned reader closes its connection when it is closed.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            Open(command);
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        private DbConnection Open(DbCommand command)
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}
