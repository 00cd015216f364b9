using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_031 : Field
    {
        public Field_14_031()
            : base()
        {
        }

        public Field_14_031(Field baseField)
            : base(baseField)
        {
            Name = "Subject Acquisition Profile - Fingerprint";
            Abbreviation = "FAP";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                // The shape requires one subfield holding exactly one item.
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The length and value checks assume that single item, so they are skipped on a wrong
            // shape.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 2));
            // Allowed two-digit codes. "45" is a member, while "05" or "55" are not.
            uint[] b = new uint[] { 10, 20, 30, 40, 45, 50, 60 };
            Results.Add(FieldLevelTests.ValueMemberOf(this, b));
        }
    }
}
