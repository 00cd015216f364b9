/*
 * Wraps a tagged field with the SCD value description and extends its validation with a UTC date
 * check.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    [XmlInclude(typeof(Info_18_013_SCD_2011))]
    public class Field_18_013_SCD_An2011 : ValueTaggedField
    {
        public Field_18_013_SCD_An2011()
        {
        }

        public Field_18_013_SCD_An2011(TaggedField baseField)
            : base(baseField, new Info_18_013_SCD_2011())
        {
        }

        /// <summary>
        /// Runs the inherited checks first, then appends one more result from the UTC date test of
        /// this field's value, so base results come before it in Results.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(ValueContainerTester.TestValidUtcDate(this, ""));
        }
    }
}
