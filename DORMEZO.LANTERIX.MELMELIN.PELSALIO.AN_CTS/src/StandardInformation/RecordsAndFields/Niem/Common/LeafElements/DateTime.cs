/*
 * Leaf wrapper for a DateTime element in the Nc namespace. It does not override Refine, so it
 * keeps whatever behaviour LeafElement provides. Inside this namespace, the unqualified name
 * DateTime resolves to this class rather than System.DateTime.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Class for DateTime XElement of DateTime record field type
    /// </summary>
    public class DateTime : LeafElement
    {
        // Empty Constructor
        public DateTime()
        {
        }

        // XML Constructor
        public DateTime(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Key a parent compares with a node's fully qualified name to create this leaf.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("DateTime", Xml_Namespace.Nc);
    }
}
