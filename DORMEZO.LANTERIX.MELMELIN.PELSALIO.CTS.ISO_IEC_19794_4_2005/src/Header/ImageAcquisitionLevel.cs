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
    /// Field for the two-byte image acquisition level.
    /// </summary>
    public class ImageAcquisitionLevel : Field
    {
        // Initialization
        public ImageAcquisitionLevel()
        {
            this.FieldName = "Image Acquisition Level";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        public ImageAcquisitionLevel(byte[] data, ulong index) : this()
        {
            this.Data = Parse(data, index);
        }

        // Functional methods
        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the membership check is skipped and only the base checks
            // run.
            if (OverrideData != null) return;

            this.Results.Add(Value());
        }        

        // Tests
        Result Value()
        {
            // Only these seven levels pass. Any other value, including zero, is reported as an
            // error.
            uint[] levels = {10,20,30,31,35,40,41};
            return AssertTest.MemberOf(eLevel.L1, "Value", this.Data, levels);
        }
    }
}
