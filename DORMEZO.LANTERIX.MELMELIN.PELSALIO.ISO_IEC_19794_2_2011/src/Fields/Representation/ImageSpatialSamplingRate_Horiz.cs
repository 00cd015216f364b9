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
    /// Used in the extended data area. Horizontal image spatial sampling rate.
    /// </summary>

    public class ImageSpatialSamplingRate_Horiz : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public ImageSpatialSamplingRate_Horiz()
        {
            FieldName = "Image Spatial Sampling Rate (Horiz)";
            // The rate is always exactly two bytes, so values read from 0 to 65535.
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Optional;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public ImageSpatialSamplingRate_Horiz(byte[] data, ulong index)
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
            // Overridden data skips the range assertion below.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = String.Format("{0}: Value Within Range", ISO_IEC_19794_2.GetFormattedAssertion(30));
            // The accepted range is 98 to 65535 inclusive, so a rate of 97 or lower falls outside
            // it.
            return AssertTest.InclusiveRange(eLevel.Four, assertion, Data, (uint)98, (uint)65535, true);
        }
    }
}
