using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// Shared image data field; subclasses change only the description.
    /// </summary>
    public class Field_XX_999 : Classes.Traditional.Tagged.TaggedField
    {
        public Field_XX_999() { }
        public Field_XX_999(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Image";
            Mnemonic = "DATA";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Binary));
            // At least one binary byte is required, so an empty image fails.
            Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1, false));
        }
    }
}
