using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    public class Field_01_006 : Field
    {
        public Field_01_006()
        {
        }

        public Field_01_006(Field baseField) : base(baseField)
        {
            Name = "Priority";
            Abbreviation = "PRY";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        /// <summary>
        /// One digit, 1 (highest) to 9.
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 9));
        }
    }
}
