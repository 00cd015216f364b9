/*
 * Validates the Type-15 comment field, an optional single-item field of Unicode text. After the
 * base tests and the single-item count checks, Test adds the character-type, length and
 * opaque-value results only when ProperShape holds; otherwise it returns without adding them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_020 : TaggedField
    {
        public Field_15_020() : base() { }
        public Field_15_020(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Comment";
            Mnemonic = "COM";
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

            //Field level tests
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (ProperShape == false) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            // A comment of 1 to 126 characters passes; an empty item or one of 127 characters
            // fails this length check.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}
