/*
 * Checks the optional frontal gaze field as one numeric value of one or two characters between 0
 * and 90. Test skips these content checks when ProperShape fails, leaving only the base and count
 * checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    //Frontal Gaze
    public class Field_17_041 : Classes.Tagged.Field
    {
        public Field_17_041() { }
        public Field_17_041(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Frontal Gaze";
            Abbreviation = "GAZ";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));
            // Two digits already allow up to 99, so this bound is what rejects 91 through 99; 0
            // and 90 themselves pass.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 90));
        }
    }
}
