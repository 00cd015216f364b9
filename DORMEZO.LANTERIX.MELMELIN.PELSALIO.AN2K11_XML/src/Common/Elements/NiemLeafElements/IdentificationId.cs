/*
 * Defines a leaf element whose Parse override does nothing, with its name and namespace held in
 * Info.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements
{
    public class IdentificationID : NiemLeafElement
    {
        public IdentificationID() { }
        public IdentificationID(XmlNode root, uint recType) : base(root, recType) { }

        public override void Parse()
        {
        }
        public static readonly Xml_Information Info = new Xml_Information("IdentificationID", Xml_Namespace.Nc);
    }
}
