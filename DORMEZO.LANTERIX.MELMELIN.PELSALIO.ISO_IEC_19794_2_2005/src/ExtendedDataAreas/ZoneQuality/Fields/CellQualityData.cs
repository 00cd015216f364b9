/*
 * Holds the variable-length cell quality bytes. ZoneQualityArea passes in their length after
 * working out how much of the area's declared length is left.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields
{
    /// <summary>
    ///	(Variable) 1 to Extended Data Area Length - 6 Bytes Cell Quality Data
    /// </summary>
    public class CellQualityData : Binary.Classes.Field
    {
        public CellQualityData()
        {
            FieldName = "Cell Quality Data";
            // Bytes
            MinLength = 0;
            // Bytes
            MaxLength = 65535;
            SpecialType = Binary.Enumerations.eSpecial.NONE;
        }

        public CellQualityData(byte[] data, ulong index, ulong length)
            : this()
        {
            // Parsing takes the caller's length and does not compute one, so a wrong length passed
            // in here misplaces the whole quality block.
            Data = Parse(data, index, length);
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
            return Library.AssertTest.Opaque(Library.Enumerations.eLevel.WHOLE, "Value");
        }
    }
}
