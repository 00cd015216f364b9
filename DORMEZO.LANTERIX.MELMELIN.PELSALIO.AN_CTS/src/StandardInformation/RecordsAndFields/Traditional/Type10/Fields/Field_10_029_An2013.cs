/*
 * Behaves like the 2011 field except for the point-code item, which GetFpc binds to the 2013
 * description. The base constructor binds the items through the virtual GetFpc, so this override
 * takes effect while the object is still being built.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof(Info_10_029_FPT_2011))]
    [XmlInclude(typeof(Info_10_029_FPC_2013))]
    [XmlInclude(typeof(Info_10_029_HCY_2011))]
    [XmlInclude(typeof(Info_10_029_HCX_2011))]
    public class Field_10_029_An2013 : Field_10_029_An2011
    {
        #region Construction

        public Field_10_029_An2013()
        {
        }

        public Field_10_029_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Construction

        #region Overrides of Field_10_029_An2011

        /// <summary>
        /// Called for item 1 of each subfield that has that tag. The other positions keep the 2011
        /// descriptions.
        /// </summary>
        protected override ValueDescriptions GetFpc()
        {
            return new Info_10_029_FPC_2013();
        }

        #endregion Overrides of Field_10_029_An2011
    }
}
