/*
 * Represents a type 12 record built from raw bytes and splits its data into tagged fields. The
 * byte constructor chains to the parameterless one to set the description and record type, then
 * stores the data that Parse reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12
{
    [System.Xml.Serialization.XmlInclude(typeof(InvalidFormat))]
    public class Type12_2013 : Type12
    {
        #region Constructors

        public Type12_2013()
        {
            Description = "Forensic dental and oral record";
            RecordType = 12;
        }

        public Type12_2013(byte[] input) : this()
        {
            Data = input;
        }

        #endregion Constructors

        #region Properties

        #endregion Properties

        #region Methods

        public override void Parse()
        {
            // Parse appends to Fields without clearing it, so calling it twice lists every field
            // twice; fields keep the parser's order.
            TaggedFieldParser parser = new TaggedFieldParser(Data);
            while (parser.CanParse())
            {
                Fields.Add(GetSpecializedField(parser.GetField()));
            }
        }

        private TaggedField GetSpecializedField(TaggedField field)
        {
            if(field is InvalidFormat)
            {
                return field;
            }

            uint taggedFieldNo = field.FieldNumber;

            return field;
        }
        #endregion Methods
    }
}
