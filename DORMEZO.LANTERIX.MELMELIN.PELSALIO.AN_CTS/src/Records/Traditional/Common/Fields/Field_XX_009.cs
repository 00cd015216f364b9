using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// Shared single-item field; same rules as the vertical scale, applied to the horizontal scale.
    /// </summary>
    public class Field_XX_009 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_XX_009() { }
        public Field_XX_009(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Transmitted Horizontal Pixel Scale";
            Mnemonic = "THPS";
            CondCode = eCondition.Mandatory;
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
            // One to five numeric digits with value 1 to 99999; zero fails.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
