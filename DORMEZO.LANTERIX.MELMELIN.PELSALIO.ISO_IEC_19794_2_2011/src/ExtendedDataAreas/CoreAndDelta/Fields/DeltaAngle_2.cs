using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields
{
    /// <summary>
    /// Used in the extended data area 
    /// </summary>

    public class DeltaAngle_2 : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public DeltaAngle_2()
        {
            FieldName = "Delta - Delta Angle 2";
            // The angle is one byte and the field is optional.
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Optional;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public DeltaAngle_2(byte[] data, ulong index)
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
            // Overridden data skips the value result.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            // No range is enforced for this value; it is recorded as opaque.
            return AssertTest.Opaque(eLevel.Four, "Value", "");
        }
    }
}
