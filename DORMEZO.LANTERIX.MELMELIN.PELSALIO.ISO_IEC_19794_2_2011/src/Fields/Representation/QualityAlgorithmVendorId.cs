using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Representation
{
    /// <summary>
    /// Used in the extended data area. Vendor specific index
    /// </summary>

    public class QualityAlgorithmVendorId : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public QualityAlgorithmVendorId()
        {
            FieldName = "Quality Algorithm Vendor ID";
            // The vendor ID is a fixed two-byte value, so it ranges from 0 to 65535.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Optional;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public QualityAlgorithmVendorId(byte[] data, ulong index)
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
            // Overridden data skips the value assertion.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        public Result Value()
        {
            string assertion = String.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(22));
            // The value 0 is passed to Unspecified, the check that handles an unspecified vendor
            // ID.
            return AssertTest.Unspecified(eLevel.Four, assertion, Data, (uint)0, true);
        }
    }
}
