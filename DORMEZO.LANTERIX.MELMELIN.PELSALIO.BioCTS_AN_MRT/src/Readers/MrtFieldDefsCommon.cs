namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers
{
    /// <summary>
    /// Values shared by the MRT field definition readers.
    /// </summary>
    public static class MrtFieldDefsCommon
    {
        /// <summary>
        /// Level of record paths among the indexed XML field definitions: XML paths are kept
        /// without the root element, so a record, a child of the root, is at level 1.
        /// </summary>
        public const uint _RECORD_LEVEL = 1;
    }
}
