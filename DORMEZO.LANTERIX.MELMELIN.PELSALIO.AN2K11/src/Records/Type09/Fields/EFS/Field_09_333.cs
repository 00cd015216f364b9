/*
 * Names a parsed Type-9 tagged field, sets its abbreviation, and marks its condition Unknown. No
 * Test or ProperShape override exists, so the base field class does all validation.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_333 : Classes.Tagged.Field
    {
        public Field_09_333()
            : base()
        { }

        public Field_09_333(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Minutiae Ridge Counts";
            Abbreviation = "MRC";
            Condition = eCondition.Unknown;

        }
    }
}
