/*
 * Behaves like the 2011 field except for two items. The point code and the fifth item use 2013
 * descriptions through the GetFpc and GetHcz overrides. The base constructor and Test both bind
 * through these virtual hooks, so the overrides apply whenever items are bound.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{
    [XmlInclude(typeof (Info_10_032_HCX_2011))]
    [XmlInclude(typeof (Info_10_032_FPC_2013))]
    [XmlInclude(typeof (Info_10_032_HCY_2011))]
    [XmlInclude(typeof (Info_10_032_HCZ_2013))]
    [XmlInclude(typeof (Info_10_032_FPT_2011))]
    public class Field_10_032_An2013 : Field_10_032_An2011
    {
        #region Construction

        public Field_10_032_An2013()
        {
        }

        public Field_10_032_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        #endregion Construction

        #region Overrides of Field_10_032_An2011

        /// <summary>
        /// This override binds item 1 of each subfield.
        /// </summary>
        protected override ValueDescriptions GetFpc()
        {
            return new Info_10_032_FPC_2013();
        }

        /// <summary>
        /// This override binds item 4 of each subfield. Items 0, 2 and 3 keep their 2011
        /// descriptions.
        /// </summary>
        protected override ValueDescriptions GetHcz()
        {
            return new Info_10_032_HCZ_2013();
        }

        #endregion Overrides of Field_10_032_An2011
    }
}
