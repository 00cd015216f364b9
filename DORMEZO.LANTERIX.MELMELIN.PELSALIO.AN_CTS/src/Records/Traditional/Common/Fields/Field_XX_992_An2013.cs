/*
 * Value field for the T2C description, tested only by the base value tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    [XmlInclude(typeof(Info_XX_992_T2C_2013))]
    public class Field_XX_992_An2013 : ValueTaggedField
    {
        public Field_XX_992_An2013()
        {
        }

        public Field_XX_992_An2013(TaggedField baseField, string mnem, string desc)
            : base(baseField)
        {
            Mnemonic = mnem;
            ContentDescription = desc;
        }

        #region overrides
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            // The description depends only on RecordType. The mnemonic and description passed to
            // the constructor are not used in it.
            get { return new Info_XX_992_T2C_2013(RecordType); }
        }
        #endregion

        public override void Test()
        {
            // Adds no checks beyond the base ones.
            base.Test();
        }
    }
}
