/*
 * Carries one expense claim between the service, its workflows and the store. Each of the ten
 * properties wraps a plain field and is marked DataMember, so all of them are serialized under
 * Constants.Namespace.
 */
using System;
using System.Runtime.Serialization;

namespace ExpenseSample.Business.Entities
{
    [Serializable]
    [DataContract(Namespace = Constants.Namespace)]
    public class Expense
    {
        /// <summary>
        /// Guid.Empty until set; Submit and SubmitExpense replace an empty value with a new Guid.
        /// </summary>
        private Guid _expenseID;
        [DataMember]
        public Guid ExpenseID
        {
            get { return _expenseID; }
            set { _expenseID = value; }
        }

        private string _employeeID;
        [DataMember]
        public string EmployeeID
        {
            get { return _employeeID; }
            set { _employeeID = value; }
        }

        private double _amount;
        [DataMember]
        public double Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private ExpenseCategory _category;
        [DataMember]
        public ExpenseCategory Category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// DateTime.MinValue until Submit stamps it with local time.
        /// </summary>
        private DateTime _dateSubmitted;
        [DataMember]
        public DateTime DateSubmitted
        {
            get { return _dateSubmitted; }
            set { _dateSubmitted = value; }
        }

        private string _comments;
        [DataMember]
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// A new object starts as Submitted, value 0; each component step overwrites it together
        /// with IsCompleted and LastModified.
        /// </summary>
        private ExpenseStatus _status;
        [DataMember]
        public ExpenseStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _assignedTo;
        [DataMember]
        public string AssignedTo
        {
            get { return _assignedTo; }
            set { _assignedTo = value; }
        }

        /// <summary>
        /// Set to true by Cancel, Expire, Reject and Disburse in the component; Expire reads it to
        /// leave closed claims alone.
        /// </summary>
        private bool _isCompleted;
        [DataMember]
        public bool IsCompleted
        {
            get { return _isCompleted; }
            set { _isCompleted = value; }
        }

        private DateTime _lastModified;
        [DataMember]
        public DateTime LastModified
        {
            get { return _lastModified; }
            set { _lastModified = value; }
        }
    }
}
