namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    /// <summary>
    /// Counts of results for each eResult kind.
    /// </summary>
    public interface IReportStats
    {
        #region Properties

        /// <summary>
        ///     Gets a value indicating whether this instance has results.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has results; otherwise, <c>false</c>.
        /// </value>
        bool HasResults { get; }

        /// <summary>
        ///     Gets the total number of critical results.
        /// </summary>
        /// <value>
        ///     The total critical results.
        /// </value>
        int TotalCriticalErrorResults { get; }

        /// <summary>
        ///     Gets the total number of error results.
        /// </summary>
        /// <value>
        ///     The total amount error results.
        /// </value>
        int TotalErrorResults { get; }

        /// <summary>
        ///     Gets the total number of message results.
        /// </summary>
        /// <value>
        ///     The total message results.
        /// </value>
        int TotalMessageResults { get; }

        /// <summary>
        ///     Gets the total number of passing results.
        /// </summary>
        /// <value>
        ///     The total amount of passing results.
        /// </value>
        int TotalPassResults { get; }

        /// <summary>
        ///     Gets the total number of warning results.
        /// </summary>
        /// <value>
        ///     The total warning results.
        /// </value>
        int TotalWarningResults { get; }
        #endregion
    }
}
