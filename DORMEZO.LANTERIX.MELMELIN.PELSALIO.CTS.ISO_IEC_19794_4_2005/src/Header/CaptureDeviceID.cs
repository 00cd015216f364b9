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
    /// Field for the two-byte capture device identifier. Any value is accepted.
    /// </summary>
    public class CaptureDeviceID : Field
    {
        // Initialization
        public CaptureDeviceID()
        {
            this.FieldName = "Capture Device ID";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        public CaptureDeviceID(byte[] data, ulong index) : this()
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
            // Adds an opaque result with an empty message. No value is checked against a list
            // here.
            return AssertTest.Opaque(eLevel.L1, "Value", "");
        }
    }
}
