using System;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using ExpenseSample.Business.Entities;	

namespace ExpenseSample.Data
{
    /// <summary>
    /// Expenses Data Access
    /// Handles persistence/retrieval of all Expense systems data
    /// The class extends the DataAccessComponent and delegate all db access calls to the Microsoft Enterprise Library
    /// </summary>
    public class ExpenseDataAccess : DataAccessComponent
    {

        #region Create Operations

        /// <summary>
        /// Inserts a new expense transaction
        /// </summary>
        /// <param name="expense">All properties of Expense must be populated</param>
        public void Create(Expense expense)
        {
            // Our selected database
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            /*
             * INSERT Script for an expense item
             * uses the enterprise library
             * @parameter - ExpenseID
             * @parameter - EmployeeID
             * @parameter - Amount
             * @parameter - Category
             * @parameter - DateSubmitted
             * @parameter - Comments
             * @parameter - Status
             * @parameter - AssignedTo
             * @parameter - IsCompleted
             * @parameter - LastModified
             */
            string insertString = "INSERT INTO Expenses (ExpenseID, EmployeeID, Amount, Category, DateSubmitted, Comments, Status, AssignedTo, IsCompleted, LastModified) VALUES (@ExpenseID, @EmployeeID, @Amount, @Category, @DateSubmitted, @Comments, @Status, @AssignedTo, @IsCompleted, @LastModified)";
            // All values are bound as parameters, so claim text such as comments is never spliced
            // into the SQL.
            using (DbCommand cmd = db.GetSqlStringCommand(insertString))
            {
                db.AddInParameter(cmd, "@ExpenseID", DbType.Guid, expense.ExpenseID);
                db.AddInParameter(cmd, "@EmployeeID", DbType.String, expense.EmployeeID);
                // Amount is sent and read as Double, so the column type must map to double for the
                // read in LoadExpense to unbox.
                db.AddInParameter(cmd, "@Amount", DbType.Double, expense.Amount);
                db.AddInParameter(cmd, "@Category", DbType.Byte, expense.Category);
                db.AddInParameter(cmd, "@DateSubmitted", DbType.DateTime, expense.DateSubmitted);
                db.AddInParameter(cmd, "@Comments", DbType.String, expense.Comments);
                db.AddInParameter(cmd, "@Status", DbType.Byte, expense.Status);
                db.AddInParameter(cmd, "@AssignedTo", DbType.String, expense.AssignedTo);
                // A new claim is always stored as not completed, whatever IsCompleted holds, so it
                // appears in SelectForApproval for its assignee.
                db.AddInParameter(cmd, "@IsCompleted", DbType.Boolean, false);
                db.AddInParameter(cmd, "@LastModified", DbType.DateTime, expense.LastModified);

                // Any insert error, duplicate keys included, is written to debug output and passed
                // on, so the caller is told that nothing was saved.
                try
                {
                    db.ExecuteNonQuery(cmd);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    throw;
                }
            }
        }

        #endregion

        #region Update Operations

        /// <summary>
        /// Updates the current Expense Status
        /// </summary>
        /// <param name="expense">All properties of the concerned Expense needs to be populated</param>
        public void UpdateStatus(Expense expense)
        {
            // Only status, assignee, completion and modified time change; the amount, category and
            // comments stay as first inserted.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            /*
             * Update SQL String
             * Updates the specified item with all parameters gathered from source
             * works using the enterprise library
             */
            string updateString = "UPDATE Expenses SET Status = " +
                "@Status , AssignedTo = @AssignedTo , IsCompleted = @IsCompleted , LastModified = @LastModified WHERE ExpenseID = @ExpenseID";

            // If no row has the ExpenseID, nothing is updated and no error is raised.
            using (DbCommand dbCommand = db.GetSqlStringCommand(updateString))
            {
                // Parameter queue
                db.AddInParameter(dbCommand, "@ExpenseID", DbType.Guid, expense.ExpenseID);
                // The other parameters are added after @ExpenseID; the names, not the order, bind
                // them to the SQL.
                db.AddInParameter(dbCommand, "@Status", DbType.Byte, expense.Status);
                db.AddInParameter(dbCommand, "@AssignedTo", DbType.String, expense.AssignedTo);
                db.AddInParameter(dbCommand, "@IsCompleted", DbType.Boolean, expense.IsCompleted);
                db.AddInParameter(dbCommand, "@LastModified", DbType.DateTime, expense.LastModified);

                // exec query & close
                db.ExecuteNonQuery(dbCommand);
            }
        }

        #endregion

        #region Read & Search Operations

        /// <summary>
        /// Searches all expense records that matches by its ID
        /// </summary>
        /// <param name="expenseID">ExpenseID to be searched</param>
        public Expense SelectByID(Guid expenseID)
        {
            // Our selected Select String
            string selectString = "SELECT * FROM Expenses WHERE ExpenseID=@ExpenseID ";

            // Our selected database
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            // Using our dbCommand object provided by the Enterprise Library
            // Allows us to add parameters, use other functionalities provided by the cmd utility
            using (DbCommand cmd = db.GetSqlStringCommand(selectString))
            {
                // ExpenseID is expected to be unique; if several rows matched, the last one read
                // would be returned.
                db.AddInParameter(cmd, "@ExpenseID", DbType.Guid, expenseID);

                // Datareader object that allows us to yield to the source with the ExpenseID
                // all other records then transfers it to the current expense object
                using (IDataReader dr = db.ExecuteReader(cmd))
                {
                    // Stays null when no row matches, so callers get null for an unknown ID.
                    Expense expense = null;

                    // While we are still not in the end of the stream
                    // it will continue to query for ExpenseID
                    while (dr.Read())
                    {
                        // the LoadExpense method automatically sets the value of an existing
                        // expense datareader and populates the object
                        expense = LoadExpense(dr);
                    }
                    // Yields back to the original code then returns the object
                    return expense;
                }
            }
        }


        /// <summary>
        /// Searches for all Expense records based on status
        /// <remarks>Multiple status search</remarks>
        /// </summary>        
        /// <param name="status">var-args list of statuses to be searched</param>
        public List<Expense> SelectByStatus(params ExpenseStatus[] status)
        {
            // Our selected SQL query
            string status_clause = BuildStatusLine(status);
            // With no statuses the WHERE clause is left out and every expense is returned, newest
            // first.
            string selectString = "SELECT * FROM Expenses " +
                (status_clause == string.Empty ? "" : "WHERE " + status_clause) +
                " ORDER BY [DateSubmitted] DESC";
            
            // No parameters are needed, because the IN list is built from enum byte values and not
            // from text.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            // Using my current selected database, the Enterprise libray provides me with a suitable wrapper for dbCommand from the selected database
            // we can add various param however we seem to not need it for now
            using (DbCommand cmd = db.GetSqlStringCommand(selectString))
            {
                // Shares LoadExpenseList with the other list queries, so every list maps columns
                // the same way.
                return LoadExpenseList(db, cmd);
            }
        }    

        /// <summary>
        /// Selects expenses that belong to a certain employee
        /// </summary>
        /// <param name="employeeID">EmployeeID to be searched for</param>
        public List<Expense> SelectForEmployee(string employeeID)
        {
            // SQL statement for employee expense search
            // expense must belong to the employee
            // returns in order of date submitted (descending = recent)
            string selectString = "SELECT * FROM Expenses WHERE EmployeeID=@EmployeeID ORDER BY DateSubmitted DESC";

            // Employee claims come back newest first; an unknown employee gives an empty list.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            // We create the command using our database object
            // creates dbCommand object (generic)
            using (DbCommand cmd = db.GetSqlStringCommand(selectString))
            {
                // queue parameters
                // sets parameter info
                db.AddInParameter(cmd, "@EmployeeID", DbType.String, employeeID);

                // Load our method
                // executes our code
                return LoadExpenseList(db, cmd);
            }
        }

        /// <summary>
        /// Selects all expenses for approval
        /// <remarks>
        /// Only selects those for approval, expenses that are not completed, assigned to a certain reviewer
        /// </remarks>
        /// </summary>
        /// <param name="reviewerID">Approver</param>
        public List<Expense> SelectForApproval(string reviewerID)
        {
            // SQL Query to determine all the expenses for approval
            string selectString = "SELECT * FROM Expenses WHERE AssignedTo=@AssignedTo AND IsCompleted=0 ORDER BY DateSubmitted ";

            // Only open claims for this reviewer are returned, oldest first, so the longest
            // waiting claim comes first.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            // Use our database object to create our db command... this way we avoid specifying the type of db
            // the database factory tends to specify our db type
            // this includes our parameters which should not be null at all
            using (DbCommand cmd = db.GetSqlStringCommand(selectString))
            {
                // A null reviewerID would compare AssignedTo = NULL in SQL, which matches no rows.
                db.AddInParameter(cmd, "@AssignedTo", DbType.String, reviewerID);

                // our other method that does the fetching and committing
                return LoadExpenseList(db, cmd);
            }
        }

        // Loads all status then populates it to meaningful SQL Statement
        // Private method
        /// <summary>
        /// Loads all status then populates it to meaningful SQL Statement WHERE Status = ##
        /// </summary>
        /// <param name="status">Array of ExpenseStatus to be checked</param>
        private string BuildStatusLine(ExpenseStatus[] status)
        {
            // Our SQL Base string
            string status_clause = string.Empty;

            // For each status
            foreach (ExpenseStatus stat in status) status_clause += " ," + ((Byte)stat).ToString();

            // If we found something at least
            if (!string.IsNullOrEmpty(status_clause)) status_clause = " [Status] IN (" + status_clause.Remove(0, 2) + ") ";

            // return our line
            return status_clause;
        }


        // Loads the records we get form the source (modularized unreused code for repeated method use)
        // Private method
        /// <summary>
        /// Loads the records from db into a collection of expenses
        /// </summary>
        /// <param name="db">Database object used</param>
        /// <param name="cmd">Database command to be executed</param>
        /// <returns>A list of expense entities</returns>
        private List<Expense> LoadExpenseList(Database db, DbCommand cmd)
        {
            // List of expenses to be sent
            List<Expense> list = new List<Expense>();

            // The reader is closed before the list is returned, so the caller holds no open
            // connection.
            using (IDataReader dr = db.ExecuteReader(cmd))
            {
                // While reading the datasource
                while (dr.Read())
                {
                    // Each row is mapped by column name, so column order in SELECT * does not
                    // matter.
                    list.Add(LoadExpense(dr));
                }
            }

            // return our generic list of expenses
            return list;
        }

        // Loads an expense (common code management)
        // Private method
        /// <summary>
        /// Loads an expense from the datastore to our expense class
        /// </summary>
        /// <param name="dr">Datareader containing the value</param>
        private Expense LoadExpense(IDataReader dr)
        {
            // Populate our exp property
            Expense exp = new Expense();

            // Populating objects with values
            exp.ExpenseID = this.GetDataValue<Guid>(dr, "ExpenseID");
            // A NULL EmployeeID, Comments or AssignedTo becomes a null string.
            exp.EmployeeID = this.GetDataValue<string>(dr, "EmployeeID");
            // Must be read as double to match the DbType.Double used on insert, or the unboxing
            // cast throws.
            exp.Amount = this.GetDataValue<double>(dr, "Amount");
            // Read as Byte and then cast, since the category column holds the enum's byte value.
            exp.Category = (ExpenseCategory)this.GetDataValue<Byte>(dr, "Category");
            // A NULL DateSubmitted becomes DateTime.MinValue, which would place the row last in a
            // newest-first list.
            exp.DateSubmitted = this.GetDataValue<DateTime>(dr, "DateSubmitted");
            exp.Comments = this.GetDataValue<string>(dr, "Comments");
            // Status values are read back the same way they were written, as a byte holding the
            // enum value.
            exp.Status = (ExpenseStatus)this.GetDataValue<Byte>(dr, "Status");
            exp.AssignedTo = this.GetDataValue<string>(dr, "AssignedTo");
            // A NULL IsCompleted reads as false, which counts as an open claim.
            exp.IsCompleted = this.GetDataValue<bool>(dr, "IsCompleted");
            // A NULL LastModified becomes DateTime.MinValue.
            exp.LastModified = this.GetDataValue<DateTime>(dr, "LastModified");

            // then we return it
            return exp;
        }

        #endregion

        /// <summary>
        /// Purges all expense from the data store
        /// </summary>
        public void Purge()
        {
            // Purge removes every row in Expenses with no filter.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);

            // Only the Expenses table is deleted; whether rows in ExpenseLogs and ExpenseReviews
            // are removed depends on how the database is set up.
            using (DbCommand dbCommand = db.GetSqlStringCommand("DELETE Expenses"))
            {
                // exec query & close
                db.ExecuteNonQuery(dbCommand);
            }
        }
    }
}
