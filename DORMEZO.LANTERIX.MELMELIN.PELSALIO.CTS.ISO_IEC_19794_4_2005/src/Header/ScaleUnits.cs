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
    /// Field for the one-byte scale units code.
    /// </summary>
    public class ScaleUnits : Field
    {
        // Initialization
        public ScaleUnits()
        {
            this.FieldName = "Scale Units";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        public ScaleUnits(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the range check is skipped and only the base checks run.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }        

        // Tests
        Result Value()
        {
            // Only the values 1 and 2 pass. Zero and anything above 2 are reported as errors.
            return AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, (uint)1, (uint)2);
        }
    }
}
