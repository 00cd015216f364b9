/*
 * Checks the dependent stitched image flag field, which holds a single item. When the field has
 * the 1x1 shape, the value must be one letter and must equal "Y".
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_027 : TaggedField
    {
        #region Constructors

        public Field_14_027() { }

        public Field_14_027(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Stitched Image Flag";

            Mnemonic = "SIF";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region Methods

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // A field with the wrong shape skips the three value checks.
            if(!ProperShape) { return; }

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            // The only accepted value is "Y"; for example "N" passes the letter and length checks
            // but fails here.
            Results.Add(FieldLevelTests.ValueEquals(this, "Y"));
        }

        #endregion Methods
    }
}
