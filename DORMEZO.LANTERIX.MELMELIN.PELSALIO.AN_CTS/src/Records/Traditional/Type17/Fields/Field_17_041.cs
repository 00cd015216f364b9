/*
 * Describes the optional frontal gaze field, a single numeric value. Test runs the inherited and
 * count checks and stops unless ProperShape_Is1x1 accepts the field. It then checks for digits
 * only, one or two characters, and a value from 0 to 90 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_041 : TaggedField
    {
        public Field_17_041()
            : base()
        {
        }

        public Field_17_041(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Frontal Gaze";
            Mnemonic = "GAZ";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));
            // Two digits allow values up to 99, so this range is what rejects 91 through 99; "45"
            // passes all three checks.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 90));
        }
    }
}
