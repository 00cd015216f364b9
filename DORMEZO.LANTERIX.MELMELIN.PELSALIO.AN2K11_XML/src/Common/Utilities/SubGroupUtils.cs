/*
 * Maps a date-like XML node to the matching leaf element type by its local name.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Utilities
{
    [XmlInclude(typeof(Year))]
    [XmlInclude(typeof(Date))]
    [XmlInclude(typeof(YearMonth))]
    public class SubGroupUtils
    {
        /// <summary>
        /// Uses LocalName, so "nc:Date" and "Date" both give a Date. Any other name returns null,
        /// and callers must handle that null.
        /// </summary>
        public static NiemLeafElement GetDateSubElement(XmlNode node, uint recType)
        {
            switch (node.LocalName)
            {
                case "Date": return new Date(node, recType);
                case "YearMonth": return new YearMonth(node, recType);
                case "Year": return new Year(node, recType);
                default: return null;
            }
        }
    }
}
