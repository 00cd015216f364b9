using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    /// <summary>
    /// Field 15.007; the shared rules apply, with only the condition changed to Dependent.
    /// </summary>
    public class Field_15_007 : Field_XX_007
    {
        #region Objects / IDisposable / Cloneable

        public Field_15_007()
        {
        }

        public Field_15_007(Field baseField) : base(baseField)
        {
            Condition = eCondition.Dependent;
        }

        #endregion
    }
}
