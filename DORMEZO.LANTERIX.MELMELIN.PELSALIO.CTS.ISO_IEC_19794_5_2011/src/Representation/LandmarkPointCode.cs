/*
 * Checks that a one-byte landmark point code belongs to the union of two fixed code lists; Value
 * merges the lists, drops codes found in both, and tests Data for membership under assertion 49.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_5_2011.Fields.Representation
{
    public class LandmarkPointCode : Field
    {
        public LandmarkPointCode()
        {
            FieldName = "Landmark Point Code";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        public LandmarkPointCode(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// Each read builds a new array, so a caller that changes the returned array does not alter
        /// later reads or the membership test.
        /// </summary>
        public uint[] Mpeg4FeaturePoints
        {
            get
            {
                // MPEG4 Feature Points for Face Definition and 
                // Parameterization (FDP)
                return new uint[]
                {
                    33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 49, 50, 51, 52, 53, 54, 55, 56, 57,
                    58, 59, 60, 61, 62, 65, 66, 67, 68, 69, 70, 81, 82, 83, 84, 97, 98, 99, 100, 113, 129, 130,
                    131, 132, 133, 134, 135, 136, 137, 138, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155,
                    156, 157, 158, 159, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 177, 178, 179, 180, 181,
                    182, 193, 194, 195, 197
                };
            }
        }

        /// <summary>
        /// Many codes also appear in Mpeg4FeaturePoints; for example, 33 through 39 and 49 through
        /// 60 are in both lists.
        /// </summary>
        public uint[] AnthropometricPoints
        {
            get
            {
                // Recommended inclusions stated in the standard in Section 8.8
                return new uint[]
                {
                    17, 18, 19, 21, 22, 23, 24, 25, 33, 34, 35, 36, 37, 38, 39, 41, 42, 49, 50, 51, 52, 53, 54,
                    55, 56, 57, 58, 59, 60, 65, 66, 67, 68, 81, 82, 83, 84, 86, 87, 89, 90, 91, 92, 93, 94, 97, 98,
                    99, 100, 101, 102, 103, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126,
                    127, 129, 130
                };
            }
        }
        public override void Test()
        {
            base.Test();

            // Fields that carry OverrideData skip the membership test and keep only the base
            // results.
            if (OverrideData != null) return;
            Results.Add(Value());
        }
        private Result Value()
        {
            var assertion = string.Format("{0}: {1}", ISO_IEC_19794_5.GetFormattedAssertion(49),
                TestType.Member);

            uint[] memberset;
            var list = new List<uint>();
            list.AddRange(Mpeg4FeaturePoints);
            list.AddRange(AnthropometricPoints);
            // Sorting before Distinct keeps the member set in ascending order, and Distinct then
            // drops overlapping codes such as 33 so that each appears once.
            list.Sort();;
            var noDups = list.Distinct();

            memberset = noDups.ToArray();

            // A code of 40 passes because it is in the MPEG4 list only, while 20 is in neither
            // list and is not a member.
            return AssertTest.MemberOf(eLevel.L1, assertion, Data, memberset);
        }
    }
}
