/*
 * Parses a source representation group: field 997 with mnemonic SOR. It may occur from zero to 255
 * times and must contain a SourceIdentification child. The constructor fixes the field identity,
 * cardinality and mandatory list, then calls Refine. Refine sorts each child in a fixed order: a
 * SourceIdentification match is handled first, then RefineRsp gets a chance to claim the node.
 * Anything left over, except nodes named SharedConstants.CommentId, becomes an UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation.ImageSegmentIdentification;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
    
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

    /// <summary>
    /// Lists the three child types Refine can create so that XmlSerializer recognises them.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(SourceImageSegmentIdentificationBase))]
    [XmlInclude(typeof(SourceIdentificationBase))]
    public class SourceRepresentationBase : FieldTypeElement
    {
        // Empty Constructor
        public SourceRepresentationBase()
        {
        }
        
        // XML Constructor
        public SourceRepresentationBase(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 997;
            Mnemonic = "SOR";
            CardinalityMin = 0;
            // Allows up to 255 repetitions of this group.
            CardinalityMax = 255;
            // Only SourceIdentification is required; an image segment identification child is
            // optional.
            MandatoryElements = new List<Xml_Information> { SourceIdentificationBase.Info };

            // Refine runs inside this constructor, so an override of RefineRsp executes before any
            // subclass constructor body has set its own state.
            Refine();
        }

        /// <summary>
        /// Hook for the image segment child. It returns true only when it has added an element for
        /// the node, and Refine then skips its undefined branch. An override can recognise further
        /// names the same way, returning false for anything it does not take.
        /// </summary>
        public virtual bool RefineRsp(XElement node)
        {
            if (node.FullyQualifiedName() == SourceImageSegmentIdentificationBase.Info.FullyQualifiedElementName)
            {
                // Uses the default field number 997 and mnemonic RSP of
                // SourceImageSegmentIdentificationBase.
                Elements.Add(new SourceImageSegmentIdentificationBase(node, RecordType));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method to Refine an XML Node into an XElement
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == SourceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // The third argument, 997, makes the child report under this group's field
                    // number.
                    Elements.Add(new SourceIdentificationBase(node, RecordType, 997));
                }
                else if (RefineRsp(node))
                {
                    // A true return means the node was already added, so it must not also become
                    // an UndefinedElement.
                    continue;
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown children are kept as UndefinedElement tagged with this group's Info,
                    // so later tests can see them.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// Key a parent compares with a node's fully qualified name to create this group.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("SourceRepresentation", Xml_Namespace.Biom);
    }
}
