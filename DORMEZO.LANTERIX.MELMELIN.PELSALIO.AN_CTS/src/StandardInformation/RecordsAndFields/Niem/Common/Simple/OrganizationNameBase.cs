/*
 * Describes an organization name element read from XML that is optional and may occur at most
 * once. No character constraint is passed to the base constructor. The value description is a new
 * object built from the record type on each read.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    public class OrganizationNameBase : ValueElement
    {
        public OrganizationNameBase() { }

        public OrganizationNameBase(XElement root, uint recType)
            : base(root, recType)
        {
            // Zero to one occurrence: the element may be absent but may not repeat.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public static Xml_Information Info
            = new Xml_Information(
                "OrganizationName",
                Xml_Namespace.Nc
                );

        public override ValueDescriptions ValueDescriptions { get { return new Info_XX_993_SAN_2011(RecordType); } }
    }
}
