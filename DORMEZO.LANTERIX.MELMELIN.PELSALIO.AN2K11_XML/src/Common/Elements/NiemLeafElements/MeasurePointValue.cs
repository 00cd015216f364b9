/*
 * Declares a leaf element for a measure point value in the Nc namespace. Construction goes
 * straight to the NiemLeafElement base, and parsing does nothing further.
 */
using System.Xml;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements
{
    public class MeasurePointValue : NiemLeafElement
    {
        public static readonly Xml_Information Info = new Xml_Information("MeasurePointValue", Xml_Namespace.Nc);

        public MeasurePointValue()
        {
        }
        public MeasurePointValue(XmlNode root, uint recType)
            : base(root, recType)
        {
        }
        /// <summary>
        /// This is sealed with an empty body, so no child elements are collected for this element,
        /// and subclasses cannot add any.
        /// </summary>
        public sealed override void Parse()
        {
            //no code
        }
    }
}
