/*
 * Reads a one-byte count from a record buffer and checks it. The default constructor sets the
 * field's name, fixed one-byte size and special type. The data constructor chains to it, so these
 * are in place before Parse reads the bytes. Test adds one range result, labelled with assertion
 * 33, that accepts values 1 through 4.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XmlDefinitions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields
{
    public class NumberOfAnnotation : Binary.Classes.Field
    {
        public NumberOfAnnotation()
        {
            FieldName = "Number of Annotation";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.ConditionalOk;
        }

        public NumberOfAnnotation(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, only the base results are kept and the range check is
            // skipped.
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string assertion = string.Format("{0}: {1}", ISO_IEC_19794_4.GetFormattedAssertion("33"),
                TestType.WithinRange);
            return AssertTest.InclusiveRange(eLevel.Shall, assertion,
                Data, 1u, 4u, false);
        }
    }
}
