/*
 * Describes a value field whose descriptions come from Info_01_014_GMT_2011, which the XmlInclude
 * attribute registers for XML serialization. Test runs the base value tests and then appends a UTC
 * date check on the field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using ISubField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.ISubField;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01.Fields
{
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01.Info_01_014_GMT_2011))]
    public class Field_01_014_An2011 : ValueTaggedField
    {
        public Field_01_014_An2011() { }
        public Field_01_014_An2011(TaggedField baseField)
            : base(baseField) { }

        /// <summary>
        /// Builds a new description object on every read, so nothing set on one instance carries
        /// over to the next read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_014_GMT_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // Appended after the base results, using the same UTC date tester as the common UTE
            // information item.
            this.Results.Add(ValueContainerTester.TestValidUtcDate(this, ""));
        }
    }
}
