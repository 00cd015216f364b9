namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea
{
    /// <summary>
    /// Annotation area of an extended data block: a count followed by that many finger position and
    /// annotation code pairs.
    /// </summary>
    public class Annotation : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.ExtendedData
    {
        public Annotation()
        {

        }

        public Annotation
        (
            byte[]      data,
            ulong       index
        )
        {
            this.Parse(data, index);
        }

        /// <summary>
        /// Sequentially traverse the data of the data array, starting at
        /// the index, and parse all fields.
        /// 
        /// The ANNOTATION_AREA consists of a TYPE_IDENTIFICATION_CODE
        /// field, followed by a LENGTH_OF_DATA field. There is a
        /// NUMBER_OF_ANNOTATIONS field followed by an
        /// ANNOTATION_FINGER_POSITION and ANNOTATION_CODE pair, repeated
        /// NUMBER_OF_ANNOTATIONS times.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public sealed override void Parse
        (
            byte[]      data,
            ulong       index
        )
        {
            this.Fields.Add(new TypeIdentificationCode(data, index + base.Length));

            this.Fields.Add(new LengthOfData(data, index + base.Length));

            var numAnnotations = new AnnotationArea.Fields.NumberOfAnnotation(data, index + base.Length);
            this.Fields.Add(numAnnotations);

            // The count drives the loop before any range check runs, so a count of 0 reads no
            // pairs and a count above 4 still reads that many pairs; only Test later flags it.
            for (ulong i = 0; i < numAnnotations.NumericValue; i++)
            {
                // Position and code are added as a pair in this order, so the fields list always
                // alternates position, code after the count.
                this.Fields.Add(new AnnotationArea.Fields.AnnotationFingerPosition(data, index + base.Length));
                this.Fields.Add(new AnnotationArea.Fields.AnnotationCode(data, index + base.Length));
            }
        }
    }
}
