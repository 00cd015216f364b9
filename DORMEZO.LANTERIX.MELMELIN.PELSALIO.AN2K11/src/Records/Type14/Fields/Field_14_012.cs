/*
 * Checks the dependent single-item field for bits per pixel. After the base checks and the 1x1
 * shape test, the value must be numeric, 1 or 2 characters long, and between 8 and 99.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_012 : Field
    {
        #region Constructors

        public Field_14_012()
            : base()
        { }
        public Field_14_012(Field baseField)
            : base(baseField)
        {
            Name = "Bits Per Pixel";
            Abbreviation = "BPX";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        #region Methods

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // One or two digits alone would allow 0 to 99. The range check below narrows this, so
            // "7" fails while "8" and "24" pass.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 8, 99));
        }

        #endregion
    }
}
