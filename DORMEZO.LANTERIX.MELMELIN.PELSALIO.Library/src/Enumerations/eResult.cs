namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations
{
    /// <summary>
    ///     Represents the global result type of a particular test.
    /// </summary>
    public enum eResult
    {
        /// <summary>
        /// Listed from least to most severe. Result.Symbol depends on these names.
        /// </summary>
        Ok, // Test was successful
        Message, // Test has an informational message
        Warning, // Test has results that should be looked at, but pass
        Error, // Test failed
        Critical // Critical error
    }
}
