using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_021 : Field
    {
        public Field_10_021()
        {
        }

        public Field_10_021(Field baseField)
            : base(baseField)
        {
            Name = "Pose Offset Angle";
            Abbreviation = "POA";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        /// <summary>
        /// A signed whole number of degrees, -180 to 180.
        /// </summary>
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharCountRange(this, 1, 4));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, -180, 180));
        }
    }
}
