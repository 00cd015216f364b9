
/*
 * Tests whether a TraditionalRecord exists and holds at least one field; null or fieldless gives
 * false.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records
{
    public static class RecordUtilities
    {
        #region Public Methods

        public static bool RecNotNullOrEmpty(TraditionalRecord rec)
        {
            return !((rec == null) || (rec.Fields.Count == 0));
        }

        #endregion Public Methods
    }
}
