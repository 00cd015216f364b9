using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Field_XX_007 : Field
    {
        public Field_XX_007()
        {
        }

        /// <summary>
        /// Mandatory single-item numeric field; ProperShape requires exactly one subfield with one
        /// item.
        /// </summary>
        public Field_XX_007(Field baseField) : base(baseField)
        {
            Name = "Vertical Line Length";
            Abbreviation = "VLL";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            // Count results are produced before the shape gate so malformed fields are still
            // reported.
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric)); //03
            Results.Add(FieldLevelTests.CharCountRange(this, 2, 5)); //04
            // Two to five digits, value 10 to 99999; "10" is the smallest value that passes both
            // checks.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10, 99999)); //05
        }
    }
}
