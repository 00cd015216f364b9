/*
 * Wraps the ContactInformationDescriptionText element of the Nc namespace as a leaf. Its value
 * handling is inherited from LeafElement, and it has no child elements to turn into objects.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements
{
    using System.Xml.Linq;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Class for ContactInformationDescriptionText XElement
    /// </summary>
    public class ContactInformationDescriptionText : LeafElement
    {
        // Empty Constructor
        public ContactInformationDescriptionText()
        {
        }

        // XML Constructor
        public ContactInformationDescriptionText(XElement root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Left empty because this element has no sub-elements to parse.
        /// </summary>
        public override void Refine()
        {
        }

        /// <summary>
        /// Key a parent compares with a node's fully qualified name to create this leaf.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ContactInformationDescriptionText", Xml_Namespace.Nc);
    }
}
