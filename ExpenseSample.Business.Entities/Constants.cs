namespace ExpenseSample.Business.Entities
{
    /// <summary>
    /// Const is copied into callers at compile time; rebuild every referencing assembly.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Namespace for WCF services definition
        /// </summary>
        public const string Namespace = "http://samples-author.example//samples/WCF/2008/03";
    }
}
