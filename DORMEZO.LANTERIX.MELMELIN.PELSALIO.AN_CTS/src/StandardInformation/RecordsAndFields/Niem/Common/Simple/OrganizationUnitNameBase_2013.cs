/*
 * Describes an organization unit name element read from XML and adds no field number, cardinality
 * or character limits of its own. Its value description is a new Info_XX_047_CON_2013 built from
 * the record type on each read. The XmlInclude lets XmlSerializer recognize that type.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    [XmlInclude(typeof(Info_XX_047_CON_2013))]
    public class OrganizationUnitNameBase_2013: ValueElement
    {
        /// <summary>
        /// Sets nothing of its own, so the base default applies.
        /// </summary>
        public OrganizationUnitNameBase_2013() { }

        public OrganizationUnitNameBase_2013(XElement root, uint recType)
            : base(root, recType) { }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "OrganizationUnitName",
                Xml_Namespace.Nc
                );

        public override ValueDescriptions ValueDescriptions { get { return new Info_XX_047_CON_2013 (RecordType); } }
    }
}
