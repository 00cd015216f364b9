/*
 * Wraps a list of upper lip characterization codes. When it is built from an XElement, Refine
 * walks the direct child elements once and turns each into a typed child in Elements. A matching
 * qualified name becomes an UpperLipCharacterizationCode_2013, and anything else becomes an
 * UndefinedElement, so unknown content is kept rather than dropped.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.CheiloscopicImageInformation_2013.UpperLipCharacterizationCodeList_2013
{
    /// <summary>
    /// XmlInclude names both child types so XmlSerializer can handle them when they appear in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UpperLipCharacterizationCode_2013))]

    public class UpperLipCharacterizationCodeList_2013 : ContainerElement
    {
        public static new readonly Xml_Information Info = new("UpperLipCharacterizationCodeList",Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it builds no children.
        /// </summary>
        public UpperLipCharacterizationCodeList_2013()
        { }

        public UpperLipCharacterizationCodeList_2013(XElement root, uint recType) : base(root, recType)
        {
            // Refine runs only after the base constructor, because it reads RootNode and
            // RecordType, which this class never sets itself.
            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == UpperLipCharacterizationCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new UpperLipCharacterizationCode_2013(node, RecordType));
                }
                // comments and white space are not tracked
                else if (node.FullyQualifiedName() != "#comment")
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
