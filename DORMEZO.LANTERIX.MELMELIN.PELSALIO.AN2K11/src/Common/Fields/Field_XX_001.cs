using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    public class Field_XX_001 : Field
    {
        public Field_XX_001()
            : base()
        {
        }

        public Field_XX_001(Field baseField)
            : base(baseField)
        {
            Name = "Logical Record Length";
            Abbreviation = "LEN";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// The shape requires one subfield holding exactly one item, since the length is a single
        /// number.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The value tests read that item, so they are skipped on a wrong shape.
            if(!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            // Up to 8 digits, matching the upper bound below.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 8));
            // For example, "0" and "99999999" pass, while a 9-digit value fails both length and
            // range.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 99999999));
        }
    }
}
