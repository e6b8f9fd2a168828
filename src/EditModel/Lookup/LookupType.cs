namespace Silver.Models.EditModel.Lookup
{
    /// <summary>
    /// Type of lookup operation to perform.
    /// </summary>
    public enum LookupType
    {
        /// <summary>
        /// Select operation - retrieves full records with optional child joins.
        /// </summary>
        Select,

        /// <summary>
        /// Aggregate operation - performs aggregation functions without retrieving full records.
        /// </summary>
        Aggregate
    }
}
