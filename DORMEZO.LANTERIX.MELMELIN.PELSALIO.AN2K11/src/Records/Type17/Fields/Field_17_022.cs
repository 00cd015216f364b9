/*
 * Checks the optional single-item field for scanned horizontal pixel scale. After the base checks
 * and the 1x1 shape test, the value must be numeric, 1 to 5 characters long, and between 1 and
 * 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_022 : Field
    {
        #region Constructors

        public Field_17_022()
            : base()
        { }
        public Field_17_022(Field baseField)
            : base(baseField)
        {
            Name = "Scanned Horizontal Pixel Scale";
            Abbreviation = "SHPS";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        #region Methods

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // Content checks are skipped unless ProperShape holds, so a malformed field gets none
            // of the three results below.
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }

        #endregion
    }
}
