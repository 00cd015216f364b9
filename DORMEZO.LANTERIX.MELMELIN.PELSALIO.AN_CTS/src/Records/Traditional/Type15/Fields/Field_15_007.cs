/*
 * Reuses the common Field_XX_007 behaviour for record type 15 and changes only the condition code
 * to Dependent, which replaces whatever condition the base constructor set.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_007 : Field_XX_007
    {
        #region Objects / IDisposable / Cloneable

        public Field_15_007()
        {
        }

        public Field_15_007(TaggedField baseField) : base(baseField)
        {
            CondCode = eCondition.Dependent;
        }

        #endregion
    }
}
