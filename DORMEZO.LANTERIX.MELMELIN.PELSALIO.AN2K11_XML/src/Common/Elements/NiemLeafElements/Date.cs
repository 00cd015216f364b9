/*
 * Represents the NIEM Date leaf element in the Nc namespace. Its Parse override does nothing, so
 * this type adds no child elements of its own when built from a node.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements
{
    public class Date : NiemLeafElement
    {
        public static Xml_Information Info = new Xml_Information(nameof(Date), Xml_Namespace.Nc);

        public Date()
        {
        }

        public Date(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override void Parse()
        {
        }
    }
}
