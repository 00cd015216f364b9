namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.Properties
{
    /// <summary>
    /// The module's resource strings (no .resx was shipped; the one string its fields read is held here).
    /// </summary>
    internal static class Resources
    {
        /// <summary>Note added to the result of a field whose content the standard leaves open.</summary>
        internal static string Opaque => "The content of this field is not restricted by the standard.";
    }
}
