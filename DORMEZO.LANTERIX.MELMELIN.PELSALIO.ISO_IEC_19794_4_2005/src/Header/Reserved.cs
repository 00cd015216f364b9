/*
 * Describes a fixed two-byte header field that must hold zero. Test runs the base checks and then
 * adds an equality result, unless OverrideData is set.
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
    public class Reserved : Field
    {
        // Initialization
        public Reserved()
        {
            this.FieldName = "Reserved";
            // The minimum and maximum lengths are both 2, so the field is fixed at two bytes.
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets the name and length limits before Parse
        /// reads the bytes.
        /// </summary>
        public Reserved(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the zero check is skipped.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }        

        // Tests
        Result Value()
        {
            // The data is compared with the number 0, so any nonzero content in either byte fails.
            return AssertTest.Equal(eLevel.ERROR, "Value", this.Data, (uint)0);
        }
    }
}
