/*
 * Type 17 form of the shared field 009 that keeps everything from Field_XX_009 except the
 * condition, set to Dependent after the shared constructor has run so it replaces that value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_009 : Field_XX_009
    {
        #region constructors

        public Field_17_009 ()
        {
        }

        public Field_17_009 (Field baseField) : base (baseField)
        {
            Condition = eCondition.Dependent;
        }

        #endregion
    }
}
