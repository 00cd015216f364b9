/*
 * Leaf wrapper for an IdentificationID element in the Nc namespace.
 * SourceImageSegmentIdentificationBase.Refine creates one for each matching child node.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    public class IdentificationID : LeafElement
    {
        // Empty Constructor
        public IdentificationID()
        {
        }

        // XML Constructor
        public IdentificationID(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Left empty because the identifier has no sub-elements to parse.
        /// </summary>
        public override void Refine()
        {
        }

        /// <summary>
        /// SourceImageSegmentIdentificationBase puts this key in ValidSubElements to recognise the
        /// child.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("IdentificationID", Xml_Namespace.Nc);
    }
}
