/*
 * One status-history row for each claim step. ExpenseComponent.Log fills all four fields, with a
 * fresh LogID, the claim's ExpenseID and Status, and the local time, then stores the row.
 */
using System;
using System.Runtime.Serialization;

namespace ExpenseSample.Business.Entities
{
    [Serializable]
    [DataContract(Namespace = Constants.Namespace)]
    public class ExpenseLog
    {
        private Guid _logID;
        [DataMember]
        public Guid LogID
        {
            get { return _logID; }
            set { _logID = value; }
        }

        /// <summary>
        /// Links the entry to its claim; GetExpenseLogs selects entries by this value.
        /// </summary>
        private Guid _expenseID;
        [DataMember]
        public Guid ExpenseID
        {
            get { return _expenseID; }
            set { _expenseID = value; }
        }

        private ExpenseStatus _status;
        [DataMember]
        public ExpenseStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private DateTime _entryDate;
        [DataMember]
        public DateTime EntryDate
        {
            get { return _entryDate; }
            set { _entryDate = value; }
        }
    }
}
