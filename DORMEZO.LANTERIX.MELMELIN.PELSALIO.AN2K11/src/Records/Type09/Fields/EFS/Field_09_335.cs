/*
 * Ridge count confidence field in type 9 extended features: a labelled copy of a generic field
 * whose condition is Unknown, with no checks of its own beyond the inherited ones.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_335 : Field
    {
        #region constructors

        public Field_09_335 ()
        {
        }

        public Field_09_335 (Field baseField) : base (baseField)
        {
            Name = "Ridge Count Confidence";
            Abbreviation = "RCC";
            Condition = eCondition.Unknown;
        }

        #endregion
    }
}
