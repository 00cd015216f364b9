/*
 * Gives the 2013 variant of the field, which differs from its base only in the descriptor attached
 * to each subfield's second item. Shape rules, tests and first-item handling are inherited.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof(Info_14_018_FRAP_2011))]
    [XmlInclude(typeof(Info_XX_018_ABC_2013))]
    public class Field_14_018_An2013 : Field_14_018_An2011
    {

        public Field_14_018_An2013()
        {
            //Parameterless constructor required for serialization.
        }

        public Field_14_018_An2013(TaggedField baseField) : base(baseField) { }

        /// <summary>
        /// The base constructor already dispatches to this override, so this constructor needs no
        /// refinement step of its own.
        /// </summary>
        protected override InformationItem GetAbc(InformationItem ii)
        {
            return new InformationItem(ii, new Info_XX_018_ABC_2013(RecordType));
        }
    }
}
