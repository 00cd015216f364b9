using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_031 : Field
    {
        public Field_10_031() : base() { }

        public Field_10_031(Field baseField) : base(baseField)
        {
            Name = "Tiered Markup Collection";
            Abbreviation = "TMC";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                // field must be 1 subfield, 1 info item
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        /// <summary>
        /// Checks run in order: base conditions and item counts first. Then, only with one subfield
        /// holding one item, come the numeric type, a length of 1 to 3 characters and membership in
        /// Table66.
        /// </summary>
        public override void Test()
        {
            base.Test(); // test mandatory/optional, dependent, unused; add results

            // 10.031:6; 10.031:7 if not, there's no more to do
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // if field does not have proper shape, there's no need to do more
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 3, false));
            // A value of 1 to 3 digits that passes type and length still fails unless Table66
            // lists it.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Common.Tables.Table66));
        }
    }
}
