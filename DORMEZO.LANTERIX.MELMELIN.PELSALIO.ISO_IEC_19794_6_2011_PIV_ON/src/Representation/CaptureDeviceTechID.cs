/*
 * Holds the one-byte capture device technology identifier. Its check runs in two stages: an
 * Unspecified test against 0, and then an exact match against 1.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation
{
    public class CaptureDeviceTechID : Field
    {
        public CaptureDeviceTechID()
        {
            FieldName = "Capture Device Technology Identifier";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public CaptureDeviceTechID(byte[] data, UInt64 index)
            : this()
        {
            // The parameterless constructor runs first, so the name and length are set before
            // Parse.
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            // The only byte value that the final comparison accepts.
            var technologyValue = new byte[] { 0x01 };
            // If the Unspecified check is not Ok, its result is returned alone. The equality check
            // runs only when the Unspecified check passes, so one Result is added either way.
            Result action = AssertTest.Unspecified(eLevel.L1, "Value", Data, 0x00U);
            if (action.Results != eResult.Ok)
            {
                return action;
            }

            return
                AssertTest.Equal(eLevel.L1, "Value", Data, technologyValue);
        }
    }
}
