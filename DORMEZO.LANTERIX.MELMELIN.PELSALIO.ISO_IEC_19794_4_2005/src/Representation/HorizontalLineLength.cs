/*
 * Describes a fixed two-byte field whose own check does not compare its value with anything. Its
 * SpecialType is set to Width.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2005.Fields.Representation
{
    public class HorizontalLineLength : Field
    {
        // Initialization
        public HorizontalLineLength()
        {
            this.FieldName = "Horizontal Line Length";
            // The minimum and maximum lengths are both 2, so the field is fixed at two bytes.
            this.MinLength = 2;
            this.MaxLength = 2;
            // Width is the only SpecialType of this kind among the fields here. The others use
            // None, Length, Repeating or a big-endian type.
            this.SpecialType = eSpecial.Width;
        }
        /// <summary>
        /// Chaining to the parameterless constructor sets the name, length limits and SpecialType
        /// before Parse reads the bytes.
        /// </summary>
        public HorizontalLineLength(byte[] data, ulong index) : this()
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
            // No data is passed, so this result does not depend on the field's value.
            return AssertTest.Opaque(eLevel.ERROR, "Value", "");
        }
    }
}
