using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    /// <summary>
    /// Landmark Y Coordinate
    /// C&S 676 10.3.5.2.8
    /// C&S 640 10.3.2.8
    /// </summary>
    public class Landmark_Y_Coordinate : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public Landmark_Y_Coordinate()
        {
            // Two bytes, read as a number.
            FieldName = "Y Coordinate";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public Landmark_Y_Coordinate(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Executes the Test method to perform conformance checks from the standard.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (OverrideData == null)
            {
                // Skipped when OverrideData is set.
                Results.Add(Value());
            }
        }

        private Result Value()
        {
            // Every coordinate value is allowed.
            return AssertTest.Opaque(eLevel.L1, "All Values Allowed", "");
        }
    }
}
