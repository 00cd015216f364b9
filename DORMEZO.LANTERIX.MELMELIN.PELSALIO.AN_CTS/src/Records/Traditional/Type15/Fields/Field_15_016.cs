using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    /// <summary>
    /// Optional single-item scale, 1 to 99999, at most five digits.
    /// </summary>
    public class Field_15_016 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_15_016() { }
        public Field_15_016(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Scanned Horizontal Pixel Scale";
            Mnemonic = "SHPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5, false));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
