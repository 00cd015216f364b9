using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11
{
    /// <summary>
    /// The serializer needs InvalidFormat declared because the parser can place such fields in
    /// Fields.
    /// </summary>
    [XmlInclude(typeof(InvalidFormat))]
    public class Type11_2013 : Type11
    {
        public Type11_2013()
        {
            Description = "Forensic and investigatory voice record";
            RecordType = 11;
        }

        /// <summary>
        /// Only stores the bytes; fields appear only after Parse is called.
        /// </summary>
        public Type11_2013(byte[] input)
            : this()
        {
            Data = input;
        }

        /// <summary>
        /// Reads tagged fields until the parser stops, keeping their order in the data.
        /// </summary>
        public override void Parse()
        {
            var parser = new TaggedFieldParser(Data);
            while (parser.CanParse())
                Fields.Add(GetSpecializedField(parser.GetField()));
        }

        /// <summary>
        /// Every field, invalid or not, is currently returned unchanged.
        /// </summary>
        TaggedField GetSpecializedField(TaggedField field)
        {
            if (field is InvalidFormat) return field;

            return field;
        }
    }
}
