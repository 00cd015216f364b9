/*
 * Differs from the 2011 field only in the description given to each subfield. That is SMT_2013,
 * set through the RefineSubFields override, which the base constructor calls.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof (ValueSubField))]
    [XmlInclude(typeof(Info_10_040_SMT_2013))]
    public class Field_10_040_An2013 : Field_10_040_An2011
    {
        #region Construction

        public Field_10_040_An2013()
        {
        }

        public Field_10_040_An2013(TaggedField baseField) : base(baseField)
        {
        }

        /// <summary>
        /// This override repeats the base loop with the 2013 description. Each subfield keeps its
        /// zero-based index, so the first becomes index 0.
        /// </summary>
        public override void RefineSubFields()
        {
            var subFieldCount = this.SubFields.Count;
            for (int subFieldIndex = 0; subFieldIndex < subFieldCount; subFieldIndex++)
            {
                this.SubFields[subFieldIndex] =
                    new ValueSubField(this.SubFields[subFieldIndex], (uint) subFieldIndex, new Info_10_040_SMT_2013());
            }
        }

        #endregion Construction
    }
}
