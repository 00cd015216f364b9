/*
 * Validates a mandatory single-item numeric field. Once the field has a one-by-one shape, Test
 * records three checks: the value is numeric, it is 2 to 5 characters long, and it lies between 10
 * and 99999 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Field_XX_007 : TaggedField
    {
        public Field_XX_007()
        {
        }

        public Field_XX_007(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Vertical Line Length";
            Mnemonic = "VLL";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The content checks run only on a 1x1 field; otherwise only the base and count
            // results are recorded. For example, "7" fails both length and range, while "100"
            // passes all three.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric)); //03
            Results.Add(FieldLevelTests.CharCountRange(this, 2, 5)); //04
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10, 99999)); //05
        }
    }
}
