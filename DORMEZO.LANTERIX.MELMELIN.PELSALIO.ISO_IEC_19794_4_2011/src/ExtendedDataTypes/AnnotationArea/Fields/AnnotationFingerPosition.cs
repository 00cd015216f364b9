/*
 * Reads one byte as the finger position of an annotation and checks it against a fixed list of
 * allowed codes. The data constructor chains to the parameterless one, so the name, bounds and
 * data type are set before Parse fills Data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields
{
    public class AnnotationFingerPosition : Field
    {
        public AnnotationFingerPosition()
        {
            FieldName = "Finger Position";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Data;
        }

        public AnnotationFingerPosition(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks are recorded and the membership check
            // is skipped.
            if (OverrideData != null) return;
            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("34")}: {TestType.Member}";
            // The list has gaps: 11, 12, 16 to 19 and 37 to 39 are absent. So 12 fails, while 13
            // passes.
            uint[] members = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 13, 14, 15,
                                                    20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31,
                                                    32, 33, 34, 35, 36, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50 };
            return AssertTest.MemberOf(eLevel.Assertion, assertion, Data, members, false);
        }
    }
}
