/*
 * Leaf wrapper for a YearMonth element in the Nc namespace. SubGroupUtils.GetDateSubElement
 * creates it for a node whose local name is "YearMonth". It keeps LeafElement's own Refine
 * behaviour.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Class for YearMonth XElement of DateTime record field type
    /// </summary>
    public class YearMonth : LeafElement
    {
        // Empty Constructor
        public YearMonth()
        {
        }

        // XML Constructor
        public YearMonth(XElement root, uint recType)
            : base(root, recType)
        {
        }
        
        /// <summary>
        /// Name and namespace key for this leaf.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("YearMonth", Xml_Namespace.Nc);
    }
}
