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
    /// Hair Colour
    /// C&S 681 10.3.5.2.13
    /// C&S 640 10.3.2.13
    /// </summary>
    public class HairColour : Field
    {
        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        public HairColour()
        {
            // One byte, read as a number.
            FieldName = "Hair Colour";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Initiailizes a new instance of the ??? class.
        /// </summary>
        /// <param name="data">Byte array containing encoded data.</param>
        /// <param name="index">Starting index of the field data.</param>
        public HairColour(byte[] data, ulong index)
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
            string assertionText = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(36), TestType.WithinRange);
            // The reserved block 8 to 254 is checked first and fails; 0 and 255 only warn; 1 to 7
            // pass.
            if (NumericValue >= 8 && NumericValue <= 254)
                return new Result(eLevel.L1, assertionText, eResult.Error, "Value is Reserved.");
            else if (NumericValue == 0)
                return new Result(eLevel.L1, assertionText, eResult.Warning, "Value is Unspecified.");
            else if (NumericValue == 255)
                return new Result(eLevel.L1, assertionText, eResult.Warning, "Value is Unknown.");
            else
                return new Result(eLevel.L1, assertionText, eResult.Ok);
        }
    }
}
