/*
 * Wraps the XML node for field 995 ("ASC") and turns its child nodes into typed element objects.
 * The constructor sets the field number, mnemonic, cardinality range of 0 to 255 and the single
 * mandatory child, then calls Parse. Parse walks the children in document order. Context
 * identification and associated image segment identification nodes become their own types. Nodes
 * named An2K11_Xml.CommentId are skipped, and every other child becomes an UndefinedElement tied
 * to this element's Info.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Elements.Simple;
    using AN2K11_XML.Common.Elements.Groups.AssociatedContext.ImageSegmentIdentification;
    using AN2K11_XML.Records.UndefinedRecord;

    using Xml_Information = XML.Classes.Xml_Information;

    /// <summary>
    /// These XmlInclude attributes let XmlSerializer write the derived types that Parse may put
    /// into Elements.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ContextIdentificationBase))]
    [XmlInclude(typeof(AssociatedImageSegmentIdentificationBase))]
    public class AssociatedContextBase : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "AssociatedContext",
           Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one sets no field metadata
        /// and does not parse.
        /// </summary>
        public AssociatedContextBase() { }

        public AssociatedContextBase(XmlNode root, uint recType) : base(root, recType)
        {
            // CommonCardinalities
            FieldNumber = 995;
            Mnemonic = "ASC";
            CardinalityMin = 0;
            CardinalityMax = 255;

            // MandatoryElements
            MandatoryElements = new List<Xml_Information>
            {
                ContextIdentificationBase.Info
            };

            // Parse runs last, after the metadata and MandatoryElements are set; because Parse is
            // sealed, no subclass override can run before its own constructor body.
            Parse();
        }


        public override sealed void Parse()
        {
            foreach (XmlNode xmlNode in RootNode.ChildNodes)
            {
                // Only the context identification child is also given the field number 995; the
                // image segment identification child is given just the record type.
                if ((xmlNode.Name) == (ContextIdentificationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new ContextIdentificationBase(xmlNode, RecordType, 995));
                else if ((xmlNode.Name) == (AssociatedImageSegmentIdentificationBase.Info.FullyQualifiedElementName))
                    Elements.Add(new AssociatedImageSegmentIdentificationBase(xmlNode, RecordType));
                else if (xmlNode.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(xmlNode, Info, RecordType));
            }
        }
    }
}
