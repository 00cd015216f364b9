using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.CommentArea
{
    /// <summary>
    /// The XmlInclude attributes let the serializer handle the field subclasses kept in the base
    /// Fields list.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(TypeIdentificationCode))]
    [System.Xml.Serialization.XmlInclude(typeof(LengthOfData))]
    [System.Xml.Serialization.XmlInclude(typeof(Comment))]
    public class CommentArea : ExtendedData
    {
        public CommentArea()
        {
        }

        public CommentArea(byte[] data, ulong index)
        {
            Parse(data, index);
        }

        /// <summary>
        /// Order matters: the length field must be parsed before Comment, which takes its value less
        /// the 4 bytes of type code and length field as the comment size. Each field is read at
        /// index + Length, so Length is expected to grow as fields are added.
        /// </summary>
        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new TypeIdentificationCode(data, index + Length));
            var length = new LengthOfData(data, index + Length);
            Fields.Add(length);
            Fields.Add(new Comment(data, index + Length, (ulong)System.Math.Max(length.NumericValue, 4u) - 4));
        }
    }
}
