using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using ExpenseSample.Business.Entities;

namespace ExpenseSample.Data
{
    /// <summary>
    /// ExpenseReview Data Access
    /// </summary>
    public class ExpenseReviewDataAccess : DataAccessComponent
    {
        /// <summary>
        /// Inserts new Expense Review
        /// </summary>
        /// <param name="review"></param>
        public void Create(ExpenseReview review)
        {
            // A new Database object is built for each call from the configured name.
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);
            string insertString = "INSERT INTO [ExpenseSample].[dbo].[ExpenseReviews] ([ReviewID] ,[ExpenseID] ,[ReviewerID], [Remarks], [Approved], [DateApproved]) VALUES (@ReviewID, @ExpenseID, @ReviewerID, @Remarks, @Approved, @DateApproved)";
            using (DbCommand cmd = db.GetSqlStringCommand(insertString))
            {
                db.AddInParameter(cmd, "@ReviewID", DbType.Guid, review.ReviewID);
                db.AddInParameter(cmd, "@ExpenseID", DbType.Guid, review.ExpenseID);
                // The reviewer is stored as a string key, the same form that SelectForApproval in
                // ExpenseDataAccess matches on AssignedTo.
                db.AddInParameter(cmd, "@ReviewerID", DbType.String, review.ReviewerID);
                db.AddInParameter(cmd, "@Remarks", DbType.String, review.Remarks);
                db.AddInParameter(cmd, "@Approved", DbType.Boolean, review.Approved);
                // The date is stored whether the review approved the claim or rejected it.
                db.AddInParameter(cmd, "@DateApproved", DbType.DateTime, review.DateApproved);
                db.ExecuteNonQuery(cmd);
            }
        }
        
        // Selects all reviews by selected ExpenseID
        /// <summary>
        /// Selects all reviews by selected Expense ID
        /// </summary>
        /// <param name="expenseID">ID of the Expense</param>
        public List<ExpenseReview> SelectByExpenseID(Guid expenseID)
        {
            Database db = DatabaseFactory.CreateDatabase(ConnectionName);
            // Reviews come back in decision order, earliest DateApproved first.
            string selectString = "SELECT * FROM [ExpenseReviews] WHERE [ExpenseID] = @ExpenseID ORDER BY [DateApproved]";
            using (DbCommand cmd = db.GetSqlStringCommand(selectString))
            {
                db.AddInParameter(cmd, "@ExpenseID", DbType.Guid, expenseID);
                return LoadReviewList(db, cmd);
            }
        }

        // Loads from DB source -> ExpenseReview
        /// <summary>
        /// Loads the record from db into a list of expense reviews
        /// </summary>
        /// <param name="db">Database object to be used</param>
        /// <param name="cmd">Database command to be executed</param>
        /// <returns>A collection of expense reviews</returns>
        private List<ExpenseReview> LoadReviewList(Database db, DbCommand cmd)
        {
            List<ExpenseReview> list = new List<ExpenseReview>();
            // The reader is disposed before returning, so the list is fully loaded while the
            // connection is still open.
            using (IDataReader dr = db.ExecuteReader(cmd))
            {
                ExpenseReview review;

                while (dr.Read())
                {
                    review = new ExpenseReview();

                    review.ReviewID = this.GetDataValue<Guid>(dr, "ReviewID");
                    review.ExpenseID = this.GetDataValue<Guid>(dr, "ExpenseID");
                    // NULL reviewer or remarks columns come back as null strings.
                    review.ReviewerID = this.GetDataValue<string>(dr, "ReviewerID");
                    review.Remarks = this.GetDataValue<string>(dr, "Remarks");
                    // A NULL Approved column reads as false, the same as a rejection.
                    review.Approved = this.GetDataValue<bool>(dr, "Approved");
                    review.DateApproved = this.GetDataValue<DateTime>(dr, "DateApproved");

                    list.Add(review);
                }
            }

            // An expense with no reviews gives an empty list.
            return list;
        }
    }
}
