/*
 * Checks an optional single-item text field. The copying constructor sets its metadata, and Test,
 * after the base and count checks, adds content results only for a proper shape, allowing Unicode
 * text of 1 to 125 characters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    //Source Agency Name
    public class Field_XX_993 : Classes.Tagged.Field
    {
        public Field_XX_993() { }
        public Field_XX_993(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Source Agency Name";
            Abbreviation = "SAN";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // A field with more than one subfield or item returns here, so a bad shape yields no
            // character or length results at all.
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 125));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}
