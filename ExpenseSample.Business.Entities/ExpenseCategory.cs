/*
 * A claim's category, stored as a byte with implicit values from Travel 0 to Others 4.
 */
using System.Runtime.Serialization;

namespace ExpenseSample.Business.Entities
{
    [DataContract(Namespace = Constants.Namespace)]
    public enum ExpenseCategory : byte
    {
        [EnumMember] Travel,
        [EnumMember] Meals,
        [EnumMember] Supplies,
        [EnumMember] Medical,
        [EnumMember] Others
    }
}
