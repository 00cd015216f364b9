/*
 * Holds the variable-length cell quality bytes of a zonal quality area. The caller supplies the
 * length instead of a fixed size, and the content is recorded as opaque, untested data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.ZoneQuality.Fields
{
    public class CellQualityData : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public CellQualityData()
        {
            FieldName = "Cell Quality Data";
            MinLength = 0;
            MaxLength = 65535;
            SpecialType = eSpecial.None;
        }

        public CellQualityData(byte[] data, ulong index, ulong length)
            : this()
        {
            // Unlike the fixed-size fields, Parse takes an explicit length here, which
            // ZoneQualityArea derives from the area length field.
            Data = Parse(data, index, length);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private static Result Value()
        {
            return (AssertTest.Opaque(eLevel.L1, "Value", ""));
        }
    }
}
