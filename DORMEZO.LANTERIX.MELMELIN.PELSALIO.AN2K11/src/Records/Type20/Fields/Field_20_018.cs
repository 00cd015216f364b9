/*
 * Describes a type 20 field of unknown condition. Beyond the base checks, its value must fall in
 * the range 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_018 : Field
    {
        public Field_20_018()
        {
        }

        public Field_20_018(Field baseField)
            : base(baseField)
        {
            Name = "Scanned Vertical Pixel Scale";
            Abbreviation = "SVPS";
            Condition = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // The bounds passed are 1 and 99999; no shape check comes first, so this runs on any
            // layout.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
        }
    }
}
