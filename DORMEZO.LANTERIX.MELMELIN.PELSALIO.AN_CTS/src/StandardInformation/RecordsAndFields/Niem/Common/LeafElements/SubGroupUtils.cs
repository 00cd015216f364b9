/*
 * Chooses the leaf class for a partial date node. The local names Date, YearMonth and Year map to
 * their matching wrappers; any other name yields null.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Lists the three types the factory can return so that XmlSerializer recognises them.
    /// </summary>
    [XmlInclude(typeof(YearMonth))]
    [XmlInclude(typeof(Date))]
    [XmlInclude(typeof(Year))]
    public class SubGroupUtils
    {
        public static LeafElement GetDateSubElement(XElement node, uint recType)
        {
            // Switches on the local name only, so the namespace is ignored here, unlike the Refine
            // methods that compare fully qualified names.
            switch (node.Name.LocalName)
            {
                case "Date":
                    return new Date(node, recType);
                case "YearMonth":
                    return new YearMonth(node, recType);
                case "Year":
                    return new Year(node, recType);
                default:
                    // Any other name, including "DateTime", gives null, which the caller has to
                    // check before using the result.
                    return null;
            }
        }
    }
}
