using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields
{
    /// <summary>
    /// Used in Ridge count
    /// </summary>
    public class RidgeCountData_Index_1 : Field
    {
        /// <summary>
        /// Setup the fields defaults
        /// </summary>
        public RidgeCountData_Index_1()
        {
            FieldName = "Ridge Count Data - Index 1";
            // The index is one byte, so it holds 0 to 255.
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Optional;
        }

        /// <summary>
        /// Default constructor used to get around no parameterless constructors for the serializer
        /// </summary>
        /// <param name="data">All of the data</param>
        /// <param name="index">The offset for this fields data</param>
        public RidgeCountData_Index_1(byte[] data, ulong index)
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
            // Overridden data skips the value check.
            if (this.OverrideData != null)
            {
                return;
            }

            Results.Add(Value());
        }

        private Result Value()
        {
            // The index must be at least 1, so an index of 0 falls outside the accepted range.
            return AssertTest.GreaterThanEqual(eLevel.Four, "Value", Data, (uint)1, false);
        }
    }
}
