/*
 * A value field whose content is checked as a valid local date, on top of the base value tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    [XmlInclude(typeof(Info_XX_005_2011))]
    public class Field_XX_005_An2011 : ValueTaggedField
    {
        public Field_XX_005_An2011()
        {
        }

        public Field_XX_005_An2011(TaggedField baseField, string mnem, string desc)
            : base(baseField)
        {
            Mnemonic = mnem;
            ContentDescription = desc;
        }
        #region overrides
        /// <summary>
        /// Builds a new description on each get, from RecordType and the Mnemonic and
        /// ContentDescription set by the constructor.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get { return new Info_XX_005_2011(RecordType, Mnemonic, ContentDescription); }
        }
        #endregion

        public override void Test()
        {
            base.Test();
            // The date result is added after the base tests.
            Results.Add(TestDate());
        }

        /// <summary>
        /// Virtual, so a derived field can replace the date check. The empty second argument is
        /// passed as is.
        /// </summary>
        protected virtual Result TestDate()
        {
            return ValueContainerTester.TestValidLocalDate(this, "");
        }
    }
}
