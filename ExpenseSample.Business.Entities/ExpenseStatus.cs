using System.Runtime.Serialization;

namespace ExpenseSample.Business.Entities
{
    /// <summary>
    /// Stored as a byte, so the values must stay within 0 to 255.
    /// </summary>
    [DataContract(Namespace = Constants.Namespace)]
    public enum ExpenseStatus : byte
    {
        [EnumMember] Submitted,
        [EnumMember] Reviewed,
        [EnumMember] Approved,
        [EnumMember] Rejected,
        [EnumMember] Disbursed,
        [EnumMember] Cancelled,
        [EnumMember] Escalated,
        [EnumMember] Expired
    }
}
