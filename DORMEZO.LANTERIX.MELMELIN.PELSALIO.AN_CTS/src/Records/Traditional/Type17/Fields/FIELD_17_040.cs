/*
 * Validates an optional single-item field as a whole number. On a one-by-one shape, Test records
 * that the value is numeric, 1 to 7 characters long, and within 1 to 9999999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_040 : TaggedField
    {
        public Field_17_040()
        {
        }

        public Field_17_040(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Range";
            Mnemonic = "RAN";
            CondCode = eCondition.Optional;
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

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric)); //33
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 7)); //34
            // The range rules out zero, which the type and length checks accept: "0" passes both
            // but fails here, while "9999999" passes all three.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 9999999)); //35
        }
    }
}
