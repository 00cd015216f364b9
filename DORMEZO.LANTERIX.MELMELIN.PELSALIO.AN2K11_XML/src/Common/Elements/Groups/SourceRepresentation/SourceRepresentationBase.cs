/*
 * Builds and describes the SourceRepresentation field (number 997, mnemonic SOR) from its XML
 * node. The constructor records the field's numbering, its cardinality and its one mandatory
 * child, and then parses. Parse turns each child node into a source identification, an image
 * segment identification or an UndefinedElement, and appends it to Elements in document order.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation.ImageSegmentIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.SourceRepresentation
{
    [XmlInclude(typeof(SourceIdentificationBase))]
    [XmlInclude(typeof(SourceImageSegmentIdentificationBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class SourceRepresentationBase : FieldTypeElement
    {
        /// <summary>
        /// Parents match nodes against this name, and unknown children found here carry this Info.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "SourceRepresentation",
            Xml_Namespace.Biom
            );

        #region Constructor

        /// <summary>
        /// Used by XmlSerializer; no numbering or parsing is set here.
        /// </summary>
        public SourceRepresentationBase()
        {
        }

        public SourceRepresentationBase(XmlNode root, uint recType) : base(root, recType)
        {
            //From the Standard
            FieldNumber = 997;
            Mnemonic = "SOR";
            CardinalityMin = 0;
            // None to 255 occurrences.
            CardinalityMax = 255;
            // Marks SourceIdentification as required. Parse itself does not check this and adds
            // whatever children are present.
            MandatoryElements = new List<Xml_Information> { SourceIdentificationBase.Info };

            Parse();
        }

        #endregion

        #region Parse

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The children receive the literal 997, not FieldNumber, so a change of field
                // number has to be made in both places. The image segment child also gets "RSP".
                if (e.Name == SourceIdentificationBase.Info.FullyQualifiedElementName)  
                    Elements.Add(new SourceIdentificationBase(e, RecordType, 997));
                else if (e.Name == SourceImageSegmentIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new SourceImageSegmentIdentificationBase(e, RecordType, 997, "RSP"));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }
        #endregion
    }
}
