/*
 * Defines two Type-13 fields. Field_13_995 only forwards its constructors and keeps all of
 * Field_XX_995's behaviour. Field_13_016 is an optional single-item field: its Test runs the base
 * checks and the count checks, and returns if the field is not one item. It then records numeric
 * type, one to five characters, and a value from 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_995 : Field_XX_995
    {
        public Field_13_995()
        {
        }

        public Field_13_995(TaggedField baseField)
            : base(baseField)
        {
        }
    }

    public class Field_13_016 : TaggedField
    {
        public Field_13_016()
        {
        }

        public Field_13_016(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Scanned Horizontal Pixel Scale";
            Mnemonic = "SHPS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            // Test uses this to skip the value checks on fields that are not a single item.
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (ProperShape == false)
            {
                return;
            }

            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            // The range is compared after the five-character limit, so "99999" is the largest
            // accepted value and "0" fails the range check even though it is numeric and one
            // character long.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }
    }
}
