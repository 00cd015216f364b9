/*
 * Wraps a tagged field as the photo capture date field with mnemonic PHD. It inherits the shared
 * 005 field behaviour from Field_XX_005_An2011 and changes only the value description it reports
 * and the way the date is tested.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof (Info_XX_005_2011))]
    public class Field_10_005_An2013 : Field_XX_005_An2011
    {
        public Field_10_005_An2013()
        {
        }

        /// <summary>
        /// The mnemonic and content description go to the base constructor instead of being set as
        /// properties here.
        /// </summary>
        public Field_10_005_An2013(TaggedField baseField)
            : base(baseField, "PHD", "Photo Capture Date")
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read from the current record type,
            // mnemonic and content description, so it reflects any later change to them.
            get { return new Info_XX_005_2011(RecordType, Mnemonic, ContentDescription); }
        }

        protected override Result TestDate()
        {
            // Date checking is handed to the shared tester's local-date-estimate rule, which
            // replaces whatever date check the base class applies.
            return TraditionalCts.ValueContainerTester.TestValidLocalDateEstimate(this);
        }
    }
}
