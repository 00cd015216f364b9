/*
 * Carries the FMD field into a 2013 form. It inherits everything from the 2011 field, including
 * metadata, ProperShape and Test, and changes only which value descriptions are attached to the
 * six information items. The base copy constructor calls the virtual RefineInfoItems, and that
 * call dispatches to the override here. A field built through this class therefore gets the 2013
 * descriptions without any code in its own constructor body.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// Lists the 2013 MXC and MYC types in place of their 2011 counterparts, alongside the four
    /// unchanged types, so XmlSerializer can handle everything this override assigns.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_QOM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MXC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MYC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MAV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_M1M_2011))]
    public class Field_09_137_FMD_An2013 : Field_09_137_FMD_An2011
    {
        /// <summary>
        /// Empty constructor for xml serialization...
        /// </summary>
        public Field_09_137_FMD_An2013() { }

        /// <summary>
        /// Copy constructor for creating polymorphic instance of this object...
        /// </summary>
        /// <param name="baseField">Object from which to create polymorphic instance</param>
        public Field_09_137_FMD_An2013(TaggedField baseField) : base(baseField) { }

        /// <summary>
        /// Matches the 2011 mapping except at indexes 1 and 2, where the 2013 MXC and MYC
        /// descriptions are used. Because the base version is not called, any change to the shared
        /// indexes must be made in both classes to keep them alike.
        /// </summary>
        protected override void RefineInfoItems()
        {
            // As in the base version, each index is wrapped only when its tag is present, and
            // items past index 5 are left unchanged.
            foreach (var subField in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_137_MAN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_137_MXC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_137_MYC_2013());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_137_MAV_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_09_137_M1M_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
                    subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_09_137_QOM_2011());
            }
        }
    }
}
