/*
 * Maps an XML date element onto the matching leaf-element object by its local name, returning null
 * for any other element.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils
{
    using System.Xml;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;

    [XmlInclude(typeof(Date))]
    [XmlInclude(typeof(Year))]
    [XmlInclude(typeof(YearMonth))]
    public class SubGroupUtils
    {
        public static LeafElement GetDateSubElement(XmlNode node, uint recType)
        {
            // LocalName ignores any namespace prefix, so <nc:YearMonth> yields a YearMonth; the
            // match is case-sensitive and recType passes through unchanged.
            switch (node.LocalName)
            {
                case "Date": return new Date(node, recType);
                case "YearMonth": return new YearMonth(node, recType);
                case "Year": return new Year(node, recType);
            }
            return null;
        }
    }
}
