/*
 * A reviewer's decision attached to a claim. StoreReview fills ReviewID when it is empty, sets
 * ExpenseID and DateApproved, then stores the review; ReviewerID, Remarks and Approved come from
 * the caller.
 */
using System;
using System.Runtime.Serialization;

namespace ExpenseSample.Business.Entities
{
    [Serializable]
    [DataContract(Namespace = Constants.Namespace)]
    public class ExpenseReview
    {
        private Guid _reviewID;
        [DataMember]
        public Guid ReviewID
        {
            get { return _reviewID; }
            set { _reviewID = value; }
        }

        private Guid _expenseID;
        [DataMember]
        public Guid ExpenseID
        {
            get { return _expenseID; }
            set { _expenseID = value; }
        }

        private string _reviewerID;
        [DataMember]
        public string ReviewerID
        {
            get { return _reviewerID; }
            set { _reviewerID = value; }
        }

        private string _remarks;
        [DataMember]
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }

        /// <summary>
        /// Only the caller sets this; the component picks the claim's status from the step that was
        /// called, not from this flag.
        /// </summary>
        private bool _approved;
        [DataMember]
        public bool Approved
        {
            get { return _approved; }
            set { _approved = value; }
        }

        /// <summary>
        /// Stamped for Review, Approve, Reject and Disburse alike, whatever Approved holds.
        /// </summary>
        private DateTime _dateApproved;
        [DataMember]
        public DateTime DateApproved
        {
            get { return _dateApproved; }
            set { _dateApproved = value; }
        }
    }
}
