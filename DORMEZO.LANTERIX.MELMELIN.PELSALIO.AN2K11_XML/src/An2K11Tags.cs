namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML
{
    /// <summary>
    /// ANSI/NIST-ITL 2011 tag names used by the element classes.
    /// </summary>
    public static class An2K11Tags
    {
        /// <summary>
        /// Field mnemonics.
        /// </summary>
        public static class FieldMnem
        {
            public const string FGP = "FGP";
            public const string GMT = "GMT";
            public const string OCT = "OCT";
            public const string SHC = "SHC";
            public const string SXS = "SXS";
            public const string TDS = "TDS";
        }
    }
}
