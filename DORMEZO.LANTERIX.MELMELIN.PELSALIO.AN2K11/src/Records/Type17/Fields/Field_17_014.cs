/*
 * Describes the optional, single-item rotation angle field of Type-17 records and checks its
 * value. The field must first have a 1x1 shape; only then is the value checked as hex text of one
 * to four characters within 0 to FFFF.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_014 : Field
    {
        public Field_17_014()
        {
        }

        /// <summary>
        /// Metadata is set only here. The parameterless constructor leaves it at its defaults.
        /// </summary>
        public Field_17_014(Field baseField)
            : base(baseField)
        {
            Name = "Rotation Angle of Eye";
            Abbreviation = "RAE";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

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

            // The shape test gates the value checks, so a malformed field gets only the base and
            // count results.
            if (ProperShape == false)
            {
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Hex));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 4));
            Results.Add(FieldLevelTests.ValueRangeHexString(this, "0", "FFFF", 2));

        }
    }
}
