using System;
using System.Collections.Generic;	
using System.Data;	
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using ExpenseSample.Business.Entities;

namespace ExpenseSample.Data
{
    /// <summary>
    /// ExpenseLog Data Access
    /// </summary>
    public class ExpenseLogDataAccess : DataAccessComponent
    {
        /// <summary>
        /// Inserts new Expense Log
        /// </summary>
        /// <param name="log"></param>
        public void Create(ExpenseLog log)
        {
            // The database is resolved per call from the configured connection name, so a config
            // change applies to the next call.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);
            string insertString = "INSERT INTO [ExpenseSample].[dbo].[ExpenseLogs] ([LogID], [ExpenseID], [Status], [EntryDate]) VALUES (@LogID, @ExpenseID, @Status, @EntryDate)";
            using (DbCommand cmd = db.GetSqlStringCommand(insertString))
            {
                db.AddInParameter(cmd, "@LogID", DbType.Guid, log.LogID);
                db.AddInParameter(cmd, "@ExpenseID", DbType.Guid, log.ExpenseID);
                // The status enum is sent as a Byte, so its values must fit in 0 to 255 to match
                // the column.
                db.AddInParameter(cmd, "@Status", DbType.Byte, log.Status);
                db.AddInParameter(cmd, "@EntryDate", DbType.DateTime, log.EntryDate);
                db.ExecuteNonQuery(cmd);
            }
        }

        // Selects all logs by selected ExpenseID
        /// <summary>
        /// Selects all logs by selected expense ID
        /// </summary>
        /// <param name="expenseID">ID of the Expense</param>
        public List<ExpenseLog> SelectByExpenseID(Guid expenseID)
        {
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);
            // Ordering by entry date returns the status history oldest first.
            string selectString = "SELECT * FROM [ExpenseLogs] WHERE [ExpenseID] = @ExpenseID ORDER BY [EntryDate]";
            using (DbCommand cmd = db.GetSqlStringCommand(selectString))
            {
                db.AddInParameter(cmd, "@ExpenseID", DbType.Guid, expenseID);
                return LoadLogList(db, cmd);
            }
        }

        // Loads from DB source -> ExpenseLog
        /// <summary>
        /// Loads the record from db into a list expense log entities
        /// </summary>
        /// <param name="db">Database object used</param>
        /// <param name="cmd">Database command to be executed</param>
        /// <returns>A list of expense logs</returns>
        private List<ExpenseLog> LoadLogList(Database db, DbCommand cmd)
        {
            List<ExpenseLog> list = new List<ExpenseLog>();
            // Disposing the reader closes it, and the connection the library opened for it.
            using (IDataReader dr = db.ExecuteReader(cmd))
            {
                ExpenseLog log;

                while (dr.Read())
                {
                    log = new ExpenseLog();

                    log.LogID = this.GetDataValue<Guid>(dr, "LogID");
                    log.ExpenseID = this.GetDataValue<Guid>(dr, "ExpenseID");
                    // Read as Byte and then cast, because the unboxing in GetDataValue needs the
                    // exact column type.
                    log.Status = (ExpenseStatus)this.GetDataValue<Byte>(dr, "Status");
                    // A NULL entry date comes back as DateTime.MinValue rather than failing.
                    log.EntryDate = this.GetDataValue<DateTime>(dr, "EntryDate");

                    list.Add(log);
                }
            }

            // An expense with no logs gives an empty list, never null.
            return list;
        }

    }
}
