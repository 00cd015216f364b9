/*
 * Parses the two-byte length of an extended data area. When tested, it requires a value of at
 * least 4. ZoneQualityArea reads this length to work out how many bytes its quality data spans.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas
{
    /// <summary>
    ///	(B) 2 Byte Extended Data Area Length
    /// </summary>
    public class ExtendedDataAreaLength : Binary.Classes.Field
    {
        public ExtendedDataAreaLength()
        {
            FieldName = "Extended Data Area Length";
            // Bytes
            MinLength = 2;
            // Bytes
            MaxLength = 2;
            // Unlike the other fields, this one is marked with the TBD special type.
            SpecialType = Binary.Enumerations.eSpecial.TBD;
        }

        public ExtendedDataAreaLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Library.Classes.Result Value()
        {
            // The lower bound is 4: a length of 3 fails and a length of 4 passes.
            return Library.AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.WHOLE,
                "Value", Data, 4u, true);
        }
    }
}
