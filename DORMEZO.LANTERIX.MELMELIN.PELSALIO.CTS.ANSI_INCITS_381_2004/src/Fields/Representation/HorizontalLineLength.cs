/*
 * Defines the two-byte horizontal line length of a representation, tagged with the ImageWidth
 * special type. Test runs the base checks and then, unless an override is set, adds a lower-bound
 * check of at least 0 on Data. This class overrides neither GetTemplate nor AutoFix.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation
{
    public class HorizontalLineLength : Field
    {
        public HorizontalLineLength()
        {
            FieldName = "Horizontal Line Length";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations.eSpecial.ImageWidth;
        }

        public HorizontalLineLength(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            return AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.L1, "Assertion 27: Value", Data, 0u);
        }
    }
}
