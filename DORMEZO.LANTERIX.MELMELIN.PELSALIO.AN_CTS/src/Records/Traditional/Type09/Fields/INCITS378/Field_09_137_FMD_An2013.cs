/*
 * Specializes the M1 finger minutiae data field for the 2013 edition. The constructor metadata,
 * ProperShape and Test all come from the 2011 class, and only the descriptions attached to
 * positions 1 and 2 of each subfield change, to the 2013 MXC and MYC types. The base constructor
 * calls RefineInfoItems virtually, so building an instance of this class from a base field runs
 * only this override and never the 2011 mapping.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// The include list names the 2013 MXC and MYC types so the serializer matches what
    /// RefineInfoItems attaches.
    /// </summary>
    [XmlInclude(typeof(Info_09_137_QOM_2011))]
    [XmlInclude(typeof(Info_09_137_MAN_2011))]
    [XmlInclude(typeof(Info_09_137_MAV_2011))]
    [XmlInclude(typeof(Info_09_137_MXC_2013))]
    [XmlInclude(typeof(Info_09_137_MYC_2013))]
    [XmlInclude(typeof(Info_09_137_M1M_2011))]
    public class Field_09_137_FMD_An2013 : Field_09_137_FMD_An2011
    {
        //**********************************************************************
        public Field_09_137_FMD_An2013()
        {
        }

        /// <summary>
        /// This constructor is used to build a Type_09_FMR Field from an Existing Field.
        /// </summary>
        public Field_09_137_FMD_An2013(TaggedField baseField) : base(baseField)
        {
        }

        //**********************************************************************
        protected override void RefineInfoItems()
        {
            // Each position follows the same rule as in the base class, and positions 0, 3, 4 and
            // 5 keep their 2011 descriptions.
            foreach (var subField in SubFields)
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_137_MAN_2011());
                // If a new description type is attached here, it also needs an entry in the
                // XmlInclude list above so serialization can handle it.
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
