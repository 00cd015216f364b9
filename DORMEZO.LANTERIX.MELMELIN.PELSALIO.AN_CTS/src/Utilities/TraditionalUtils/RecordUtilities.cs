namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;

    public static class RecordUtilities
    {
        /// <summary>
        /// Record not null or empty. Check that the record isn't Null and contains at least one field
        /// </summary>
        /// <param name="rec">record to check</param>
        /// <returns>true if rec isn't null or empty</returns>
        public static bool RecNotNullOrEmpty(TraditionalRecord rec)
        {
            // The short-circuit keeps Fields from being read on a null record.
            return rec != null && rec.Fields.Count != 0;
        }
    }
}
