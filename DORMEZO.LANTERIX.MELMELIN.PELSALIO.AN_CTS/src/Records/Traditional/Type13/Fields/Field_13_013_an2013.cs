/*
 * Keeps the whole behaviour of the older field class and changes only the value description given
 * to each subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type13;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    [XmlInclude(typeof(Info_13_013_FGP_2013))]
    public class Field_13_013_An2013 : Field_13_013_An2011
    {
        public Field_13_013_An2013()
        {
        }

        public Field_13_013_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// This is called from the base constructor through virtual dispatch, so subfields are
        /// wrapped once with the newer description, not first with the older one.
        /// </summary>
        public override void RefineSubFields()
        {
            for (int i = 0; i < SubFields.Count; i++)
            {
                SubFields[i] = new ValueSubField(SubFields[i], (uint)i, new Info_13_013_FGP_2013());
            }
        }
    }
}
