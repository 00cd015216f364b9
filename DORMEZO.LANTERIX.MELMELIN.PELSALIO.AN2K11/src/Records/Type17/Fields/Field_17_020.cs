/*
 * Checks an optional single-item eye color field. The copying constructor sets its metadata. After
 * the base and count checks, and only for a proper shape, Test adds results for three alphabetic
 * characters that must appear in Table17.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    //Eye Color
    public class Field_17_020 : Classes.Tagged.Field
    {
        public Field_17_020() { }
        public Field_17_020(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Eye Color";
            Abbreviation = "ECL";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // Returning early keeps the value checks from running on a field with several
            // subfields or items, where no single value exists.
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            Results.Add(FieldLevelTests.CharCountEquals(this, 3));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table17));
        }
    }
}
