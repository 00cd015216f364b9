/*
 * Gives the same field the 2013 descriptor. Only the subfield wrapping changes; labels, shape and
 * tests come from the 2011 class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using System.Xml.Serialization;
using value = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields
{
    /// <summary>
    /// Friction Ridge Generalized Position
    /// </summary>    
    [XmlInclude(typeof(Info_13_013_FGP_2013))]
    public class Field_13_013_An2013 : Field_13_013_An2011
    {
        public Field_13_013_An2013() { }
        
        /// <summary>
        /// The base constructor's call to RefineSubFields dispatches to the override below, so
        /// subfields are wrapped with the 2013 descriptor and not the 2011 one.
        /// </summary>
        public Field_13_013_An2013(TaggedField baseField)
            : base(baseField) { }

        public override void RefineSubFields()
        {
            for (int index = 0; index < SubFields.Count; index++)
                SubFields[index] = new ValueSubField(SubFields[index], (uint)index, new Info_13_013_FGP_2013());
        }
    }
}
