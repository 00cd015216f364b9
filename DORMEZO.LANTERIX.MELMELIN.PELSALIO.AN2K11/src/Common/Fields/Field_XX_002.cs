using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    /// <summary>
    /// The mandatory designation character field must be one numeric item of one or two digits.
    /// </summary>
    public class Field_XX_002 : Field
    {
        public Field_XX_002()
        {
        }

        public Field_XX_002(Field baseField)
            : base(baseField)
        {
            Name = "Information Designation Character";
            Abbreviation = "IDC";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // Later checks assume exactly one item, so a field that fails the shape check gets
            // only the count findings and no content results.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // The trailing false is passed the same way to both range checks, so a change should
            // be made to both.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 2, false));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99, false));
        }
    }
}
