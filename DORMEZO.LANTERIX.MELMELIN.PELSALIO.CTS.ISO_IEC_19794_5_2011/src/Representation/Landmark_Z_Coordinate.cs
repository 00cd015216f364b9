/*
 * Holds the two-byte Z coordinate of a landmark. Test records one result stating that any value is
 * allowed, and it does not inspect the bytes. OverrideData skips that result.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

    /*
        Landmark_Z_Coordinate
             OpenType=Fixed-Length
    */
    public class Landmark_Z_Coordinate : Field
    {
        public Landmark_Z_Coordinate()
        {
            FieldName = "Z Coordinate";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Landmark_Z_Coordinate(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            // This result has plain text in place of a numbered assertion and never reads Data, so
            // it cannot fail.
            return AssertTest.Opaque(eLevel.L1, "All Values Allowed", "");
        }
    }
}
