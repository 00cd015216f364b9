/*
 * Describes the Type-21 comment field. Test adds a single check that the content is 1 to 126
 * characters long, on top of the base tests. There is no ProperShape gate, so this length check
 * runs whatever the field's layout.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields
{
    public class Field_21_020 : TaggedField
    {
        public Field_21_020()
        {
        }

        public Field_21_020(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Comment";
            Mnemonic = "COM";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // No shape check precedes this, so the count is recorded even on fields with an
            // unexpected subfield layout.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
        }
    }
}
