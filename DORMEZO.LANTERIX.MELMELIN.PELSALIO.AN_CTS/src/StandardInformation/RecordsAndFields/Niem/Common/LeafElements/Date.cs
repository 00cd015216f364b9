/*
 * Leaf wrapper for a Date element in the Nc namespace. SubGroupUtils.GetDateSubElement creates it
 * for a node whose local name is "Date".
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Class for Date XElement of DateTime record field type
    /// </summary>
    public class Date : LeafElement
    {
        // Empty Constructor
        public Date()
        {
        }

        // XML Constructor
        public Date(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Left empty because a date leaf has no sub-elements to parse.
        /// </summary>
        public override void Refine()
        {
        }

        /// <summary>
        /// Name and namespace key for this leaf.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Date", Xml_Namespace.Nc);
    }
}
