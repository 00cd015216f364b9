namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13
{
    /// <summary>
    /// Field numbers, mnemonics and cardinalities of the Type-13 record shared by its element classes.
    /// </summary>
    public static class RecordType13
    {
        public const uint FIELD_NUMBER_13 = 13;   // FGP, friction ridge generalized position
        public const uint FIELD_NUMBER_20 = 20;   // COM, comment
        public const uint FIELD_NUMBER_24 = 24;   // LQM, latent quality metric
        public const uint FIELD_NUMBER_999 = 999; // DATA, image data

        public const string MNEMONIC_LQM = "LQM";

        public const uint CARDINALITY_MIN_0 = 0;
        public const uint CARDINALITY_MIN_1 = 1;
    }
}
