using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data;

// Every test shares one database file.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ExpenseSample.Tests
{
    /// <summary>
    /// Makes a fresh database from the schema that ships with the data access part.
    /// </summary>
    public static class TestDatabase
    {
        public static void Create()
        {
            File.Delete("ExpenseSampleTests.db");
            Database db = DatabaseFactory.CreateDatabase("ExpenseSample");
            db.ExecuteNonQuery(db.GetSqlStringCommand(File.ReadAllText("ExpenseSample.sql")));
        }
    }
}
