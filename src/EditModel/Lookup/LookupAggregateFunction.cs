namespace Silver.Models.EditModel.Lookup
{
    /// <summary>
    /// Aggregate function types for aggregate lookup operations.
    /// </summary>
    public enum LookupAggregateFunction
    {
        /// <summary>
        /// Count non-null values
        /// </summary>
        Count,

        /// <summary>
        /// Sum all non-null values
        /// </summary>
        Sum,

        /// <summary>
        /// Calculate average of non-null values
        /// </summary>
        Avg,

        /// <summary>
        /// Find minimum value
        /// </summary>
        Min,

        /// <summary>
        /// Find maximum value
        /// </summary>
        Max
    }
}
