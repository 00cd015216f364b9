/*
 * Describes a fixed two-byte header field whose own check does not compare its value with
 * anything. The header uses its value as the upper bound for the vertical image resolution.
 */
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Exceptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Header
{
    public class ScanResolution_Vert : Field
    {
        // Initialization
        public ScanResolution_Vert()
        {
            this.FieldName = "Scan Resolution (Vert.)";
            // The minimum and maximum lengths are both 2, so the field is fixed at two bytes.
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name and length limits before Parse
        /// reads the bytes.
        /// </summary>
        public ScanResolution_Vert(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the opaque result is skipped.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }

        // Tests
        Result Value()
        {
            // No data is passed, so this result does not depend on the value. Its only role in
            // checking is as the bound used by the header.
            return AssertTest.Opaque(eLevel.ERROR, "Value", "");
        }
    }
}
