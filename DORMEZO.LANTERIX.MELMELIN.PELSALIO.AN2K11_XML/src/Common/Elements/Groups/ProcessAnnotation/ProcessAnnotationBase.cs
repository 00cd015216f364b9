/*
 * Wraps the XML node for field 902 ("ANN") and turns its children into typed elements. The
 * constructor sets the field metadata and the list of four mandatory children, then calls Parse.
 * Parse matches each child's name against the Info of the process date, name, owner text and
 * description text types, in that order. Comment nodes are dropped, and anything unmatched becomes
 * an UndefinedElement, so unknown children are kept rather than lost.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using Classes;
    using Classes.Elements;
    using ProcessUTCDate;
    using ProcessName;
    using ProcessOwnerText;
    using ProcessDescriptionText;
    using Xml_Information = XML.Classes.Xml_Information;
    using AN2K11_XML.Records.UndefinedRecord;

    [XmlInclude(typeof(ProcessUTCDateBase))]
    [XmlInclude(typeof(ProcessOwnerTextBase))]
    [XmlInclude(typeof(ProcessDescriptionTextBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ProcessNameBase))]
    public class ProcessAnnotationBase : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "ProcessAnnotation",
           Xml_Namespace.Biom);

        public ProcessAnnotationBase() { }

        public ProcessAnnotationBase(XmlNode root, uint recType) : base(root, recType)
        {
            // CommonCardinalities
            FieldNumber = 902;
            Mnemonic = "ANN";
            CardinalityMin = 0;
            // CardinalityMax is nullable here; null sets no numeric upper bound, unlike the fixed
            // 0 to 255 range used for field 995.
            CardinalityMax = null;

            // MandatoryElements
            MandatoryElements = new List<Xml_Information>
            {
                ProcessUTCDateBase.Info,
                ProcessNameBase.Info,
                ProcessOwnerTextBase.Info,
                ProcessDescriptionTextBase.Info
            };

            Parse();
        }

        /// <summary>
        /// The comparison uses the node's Name, so a child is recognised only when its prefix and
        /// local name match FullyQualifiedElementName exactly.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                if ((xmlNode.Name) == (ProcessUTCDateBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ProcessUTCDateBase(xmlNode, RecordType));
                else if ((xmlNode.Name) == (ProcessNameBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ProcessNameBase(xmlNode, RecordType));
                else if ((xmlNode.Name) == (ProcessOwnerTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ProcessOwnerTextBase(xmlNode, RecordType));
                else if ((xmlNode.Name) == (ProcessDescriptionTextBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ProcessDescriptionTextBase(xmlNode, RecordType));
                else if (xmlNode.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(xmlNode, Info, RecordType));
            }
        }
    }
}
