/*
 * Parses an annotation block from a byte array into an ordered field list: a type code, a data
 * length and an annotation count, then one finger position and annotation code pair per counted
 * annotation. Each field is read at index + Length, taken after the previous Add, so the order of
 * the Add calls sets the byte layout expected.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea
{
    [XmlInclude(typeof(LengthOfData))]
    [XmlInclude(typeof(AnnotationFingerPosition))]
    [XmlInclude(typeof(TypeIdentificationCode))]
    [XmlInclude(typeof(AnnotationCode))]
    [XmlInclude(typeof(NumberOfAnnotation))]
    public class Annotation : ExtendedData
    {
        #region Parse

        public Annotation()
        {
        }

        public Annotation(byte[] data, ulong index)
        {
            Parse(data, index);
        }

        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new TypeIdentificationCode(data, index + Length));
            Fields.Add(new LengthOfData(data, index + Length));
            var numAnnotation = new NumberOfAnnotation(data, index + Length);
            Fields.Add(numAnnotation);

            // The count read just above bounds the loop, so a count of zero adds no pairs and a
            // count of 3 adds six fields.
            for (var i = 0; i < numAnnotation.NumericValue; i++)
            {
                Fields.Add(new AnnotationFingerPosition(data, index + Length));
                Fields.Add(new AnnotationCode(data, index + Length));
            }
        }

        #endregion
    }
}
