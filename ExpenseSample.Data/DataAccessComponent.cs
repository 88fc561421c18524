using System.Data;
using System.Configuration;

namespace ExpenseSample.Data
{
    /// <summary>
    /// Acts as a base class for data access components
    /// </summary>
    public abstract class DataAccessComponent
    {
        /// <summary>
        /// The appSettings key that names which configured database every data access call uses.
        /// </summary>
        private const string APPSETTING_DATABASE_TO_USE = "DatabaseToUse" ;

        /// <summary>
        /// Throws if the key is absent from appSettings, since the indexer then returns null before
        /// ToString is called.
        /// </summary>
        protected string ConnectionName { get { return ConfigurationManager.AppSettings[APPSETTING_DATABASE_TO_USE].ToString(); } }

        /// <summary>
        /// Performs a cast on a datareader value to ensure conversion is OK
        /// </summary>
        /// <typeparam name="T">Result type</typeparam>
        /// <param name="dr">Data reader containing value</param>
        /// <param name="columnName">Column name to be casted</param>
        /// <returns>Casted value</returns>
        protected T GetDataValue<T>(IDataReader dr, string columnName)
        {
            int colPos = dr.GetOrdinal(columnName);

            // The cast is an unboxing cast, so T must match the provider's column type exactly,
            // for example Byte for a tinyint column, or it throws.
            if (!dr.IsDBNull(colPos)) return (T)dr.GetValue(colPos);

            // A NULL column yields default(T): null for strings, Guid.Empty, false, 0 or
            // DateTime.MinValue.
            return default(T);
        }
    }
}
