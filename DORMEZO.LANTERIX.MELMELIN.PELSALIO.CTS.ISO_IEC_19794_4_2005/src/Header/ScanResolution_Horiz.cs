using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2005.Fields.Header
{
    /// <summary>
    /// Field for the two-byte horizontal scan resolution. Its value is compared against the image
    /// resolution in ISO_IEC_19794_4_Header.
    /// </summary>
    public class ScanResolution_Horiz : Field
    {
        // Initialization
        public ScanResolution_Horiz()
        {
            this.FieldName = "Scan Resolution (Horiz.)";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        public ScanResolution_Horiz(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the opaque result is not added.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }

        // Tests
        Result Value()
        {
            // Adds an opaque result with an empty message. No range is checked on this field by
            // itself.
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
