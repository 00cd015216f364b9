namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    /// <summary>
    ///     Interface that is used to specify standard information for an item.
    /// </summary>
    public interface IStandardInfo
    {
        #region Properties

        /// <summary>
        ///     The Description of the in-force standard.
        /// </summary>
        /// <example>
        ///     ANSI/PELSALIO-MELMELIN 1-2011 Update 2015.
        /// </example>
        string Description { get; }

        /// <summary>
        ///     The standard's document name.
        /// </summary>
        string StandardDocumentName { get; }

        /// <summary>
        ///     The standard document title of a revised standard instance.
        /// </summary>
        string StandardTitle { get; }
        #endregion
    }
}
