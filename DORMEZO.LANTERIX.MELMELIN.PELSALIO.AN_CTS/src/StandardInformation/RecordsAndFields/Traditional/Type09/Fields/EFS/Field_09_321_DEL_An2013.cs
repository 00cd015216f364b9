/*
 * Specializes the DEL field 9.321 for the 2013 revision, reusing the 2011 descriptive settings,
 * shape rule and tests unchanged. The only difference in behaviour is the override of
 * RefineInfoItems, which gives item number 9 (index 6) the 2013 RPU descriptor instead of the 2011
 * one. The copy constructor adds nothing because the 2011 constructor calls the virtual
 * RefineInfoItems, and that call already resolves to this override. The XmlInclude list matches
 * the descriptor types this class can attach.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// EFS extended features for the 2013 update -referred with DEL field number, 9.321
    /// </summary>
    [XmlInclude(typeof(Info_09_321_DUP_2011))]
    [XmlInclude(typeof(Info_09_321_DYC_2011))]
    [XmlInclude(typeof(Info_09_321_DXC_2011))]
    [XmlInclude(typeof(Info_09_321_DLF_2011))]
    [XmlInclude(typeof(Info_09_321_DRT_2011))]
    [XmlInclude(typeof(Info_09_321_DTP_2011))]
    [XmlInclude(typeof(Info_09_321_RPU_2013))]
    [XmlInclude(typeof(Info_09_321_DUU_2011))]
    [XmlInclude(typeof(Info_09_321_DUL_2011))]
    [XmlInclude(typeof(Info_09_321_DUR_2011))]
    public class Field_09_321_DEL_An2013 : Field_09_321_DEL_An2011
    {
        /// <summary>
        /// Initializes a new instance of the Field_09_321_DEL_An2013 class
        /// </summary>
        public Field_09_321_DEL_An2013()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Field_09_321_DEL_An2013 class
        /// </summary>
        /// <param name="baseField">Original field object</param>
        public Field_09_321_DEL_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// Uses the same mapping as the 2011 version, with the item number minus 3 giving the
        /// index, so a change to any other position must be made here as well or the two revisions
        /// will diverge. It runs during the base constructor, before this class's constructor body,
        /// so it must not depend on state set in that body.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3 - 3))
                    subField.InformationItems[3 - 3] = new InformationItem(subField.InformationItems[3 - 3], new Info_09_321_DXC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4 - 3))
                    subField.InformationItems[4 - 3] = new InformationItem(subField.InformationItems[4 - 3], new Info_09_321_DYC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5 - 3))
                    subField.InformationItems[5 - 3] = new InformationItem(subField.InformationItems[5 - 3], new Info_09_321_DUP_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6 - 3))
                    subField.InformationItems[6 - 3] = new InformationItem(subField.InformationItems[6 - 3], new Info_09_321_DLF_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 7 - 3))
                    subField.InformationItems[7 - 3] = new InformationItem(subField.InformationItems[7 - 3], new Info_09_321_DRT_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 8 - 3))
                    subField.InformationItems[8 - 3] = new InformationItem(subField.InformationItems[8 - 3], new Info_09_321_DTP_2011());
                // Item number 9 maps to index 9 - 3 = 6; this is the one position that uses the
                // 2013 descriptor.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 9 - 3))
                    subField.InformationItems[9 - 3] = new InformationItem(subField.InformationItems[9 - 3], new Info_09_321_RPU_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 10 - 3))
                    subField.InformationItems[10 - 3] = new InformationItem(subField.InformationItems[10 - 3], new Info_09_321_DUU_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 11 - 3))
                    subField.InformationItems[11 - 3] = new InformationItem(subField.InformationItems[11 - 3], new Info_09_321_DUL_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 12 - 3))
                    subField.InformationItems[12 - 3] = new InformationItem(subField.InformationItems[12 - 3], new Info_09_321_DUR_2011());
            }
        }
    }
}
