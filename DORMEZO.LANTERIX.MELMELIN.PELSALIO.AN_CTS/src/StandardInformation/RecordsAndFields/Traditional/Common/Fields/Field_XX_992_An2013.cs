/*
 * Single-value field whose mnemonic and description come from the caller, so one class can serve
 * several fields that share the T2C value description.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using Library_AN.Fields;
    using Library_AN.Values.ValueDescriptions;
    using StandardInformation.FieldDescriptions.Common;

    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    public class Field_XX_992_An2013 : ValueTaggedField
    {
        public Field_XX_992_An2013()
        {
            // this constructor is required for XML Serialization
        }

        public Field_XX_992_An2013(TaggedField baseField, string mnem, string desc)
            : base(baseField)
        {
            Mnemonic = mnem;
            ContentDescription = desc;
        }

        /// <summary>
        /// Returns a new description built from RecordType on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_XX_992_T2C_2013(RecordType); }
        }

        /// <summary>
        /// Adds no checks beyond the base class.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
