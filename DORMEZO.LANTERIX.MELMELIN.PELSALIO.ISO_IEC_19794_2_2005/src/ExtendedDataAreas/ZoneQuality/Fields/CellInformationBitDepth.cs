/*
 * Parses the one-byte number of bits used for each cell's information in a zone quality area. When
 * tested, it requires a value of at least 1.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields
{
    /// <summary>
    ///	(B) 1 Byte Cell Information Bit Depth
    /// </summary>
    public class CellInformationBitDepth : Binary.Classes.Field
    {
        public CellInformationBitDepth()
        {
            FieldName = "Cell Information Bit Depth";
            // Bytes
            MinLength = 1;
            // Bytes
            MaxLength = 1;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public CellInformationBitDepth(byte[] data, ulong index)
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
            // A bit depth of 0 fails, and any value from 1 to 255 passes.
            return Library.AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.WHOLE, "Value", Data, 1u);
        }
    }
}
