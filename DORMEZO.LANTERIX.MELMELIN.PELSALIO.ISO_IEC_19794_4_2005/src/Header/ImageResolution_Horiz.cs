/*
 * Describes a fixed two-byte header field whose own check does not compare its value with
 * anything. The header's Test compares it with the horizontal scan resolution and adds that result
 * to this field.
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
    public class ImageResolution_Horiz : Field
    {
        // Initialization
        public ImageResolution_Horiz()
        {
            this.FieldName = "Image Resolution (Horiz.)";
            // The minimum and maximum lengths are both 2, so the field is fixed at two bytes.
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name and length limits before Parse
        /// reads the bytes.
        /// </summary>
        public ImageResolution_Horiz(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();
            
            // When OverrideData is set, the opaque result is skipped. The header's cross-field
            // result can still be added separately.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }        

        // Tests
        Result Value()
        {
            // No data is passed, so this result does not depend on the field's value. The bound
            // check lives in the header.
            return AssertTest.Opaque(eLevel.ERROR, "Value", "");
        }
    }
}
