/*
 * Describes the optional comment field as a single information item. Test runs the inherited and
 * count checks; only if ProperShape holds does it add Unicode character, 1-to-126 length and
 * opaque-value results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_020 : TaggedField
    {
        public Field_14_020()
            : base()
        {
        }

        public Field_14_020(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription =  "Comment";         
            Mnemonic = "COM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // ProperShape is not overridden in this class, so this gate uses TaggedField's
            // definition instead of the ProperShape_Is1x1 check used by the other single-item
            // fields.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}
