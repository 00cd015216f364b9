using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.Fields.Header
{
    /// <summary>
    /// Indicates if ToRF/FAR is reported.
    /// </summary>
    public class DeviceCertificationFlag : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public DeviceCertificationFlag()
        {
            FieldName = "Device Certification Flag";
            // The flag is a single byte and is optional in the header.
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public DeviceCertificationFlag(byte[] data, ulong index)
            : this()
        {
            this.Data = base.Parse(data, index);
        }

        /// <summary>
        /// Run all of the assertions
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Overridden data skips the range check.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = String.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(7));
            // Only 0 and 1 are accepted, so any value from 2 to 255 falls outside the range.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, (uint)0, (uint)1, false);
        }
    }
}
