/*
 * Describes and checks a two-byte field holding an estimated distance. DataValueContext gives
 * names to three values: 0 is unassigned, 1 is failed and 65535 is overflow. Test adds a two-step
 * check: an Unspecified assertion against 0 runs first, and only when that returns Ok is it
 * replaced by a range check from 1 to 65534.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011_PIV_OFF.Fields.Representation
{
    public class Range : Field
    {
        public Range()
        {
            FieldName = "Range";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public Range(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data: data, index: index);
        }

        public override string DataValueContext
        {
            get
            {

                // The named cases win over the default, so 1 and 65535 never print as a distance;
                // every other value prints as a plain number with no unit.
                switch (NumericValue)
                {
                    case 0u:
                        return "RANGE_UNASSIGNED.";
                    case 1u:
                        return "RANGE_FAILED.";
                    case 65535u:
                        return "RANGE_OVERFLOW.";
                    default:
                        return $"Estimated Distance between optical center of the camera lens and the subject iris is {NumericValue}.";
                }
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
            {
                return;
            }

            Results.Add(item: Value());
        }

        private Result Value()
        {
            

            // This first result decides the path: if it is not Ok, it is returned as-is and the
            // range check never runs.
            var result = AssertTest.Unspecified(
                eLevel.L1,
                "Value",
                Data,
                0u);

            // The range 1 to 65534 includes 1, which is described as failed above, but excludes
            // 65535, which is described as overflow.
            if (result.Results == eResult.Ok)
            {
               return AssertTest.InclusiveRange(
                    eLevel.L1,
                    "Value",
                    Data,
                    1u,
                    65534u);
            }
            return result;
        }
    }
} // End of namespace
