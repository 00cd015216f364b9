/*
 * Builds the type-21 package associated context record from an XML node. Refine walks the root's
 * child nodes in document order and wraps each recognised element name in its matching element
 * class. Each wrapped element is appended to the inherited Elements list. Unrecognised names
 * become user-defined or unsupported elements, depending on which nodes came before them. The
 * parameterless constructor and the XmlInclude list serve XML serialization.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ContextAudio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ContextImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord.ContextVideo;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type21_PackageAssociatedContextRecord
{
    /// <summary>
    /// The XmlInclude attributes let XmlSerializer recognise each element class that Refine may
    /// place in Elements when the record is serialized.
    /// </summary>
    [XmlInclude (typeof (ImageHashValueBase))]
    [XmlInclude (typeof (ProcessAnnotationBase_2011))]
    [XmlInclude (typeof (RecordCategoryCodeBase))]
    [XmlInclude (typeof (ImageReferenceIdentificationBase))]
    [XmlInclude (typeof (Type21_ContextAudio))]
    [XmlInclude (typeof (Type21_ContextVideo))]
    [XmlInclude (typeof (Type21_ContextImage))]
    [XmlInclude (typeof (ContextIdentificationBase))]
    [XmlInclude (typeof (UserDefinedElement))]
    [XmlInclude (typeof (UndefinedElement))]
    [XmlInclude (typeof (UnsupportedElement))]
    public class Type21PackageAssociatedContextRecord : UnsupportedRecord
    {
        /// <summary>
        /// Hands the base this node and RecType so the record is tagged as type 21.
        /// </summary>
        public Type21PackageAssociatedContextRecord (XmlNode root) : base (
            root, RecType)
        {
        }

        /// <summary>
        /// Needed by XmlSerializer, which creates instances through a parameterless constructor.
        /// </summary>
        public Type21PackageAssociatedContextRecord ()
        {
        }

        public override void Refine ()
        {
            // Set once any record category code has been seen and never cleared afterwards.
            var hasRecordCategoryCode = false;
            // Copies hasRecordCategoryCode, so it becomes true only for an image reference
            // identification that follows a category code.
            var hasImageReferenceIdentification = false;
            // Incremented for every child, including ones named SharedConstants.CommentId, which
            // add no element.
            var count = 0;
            foreach (XmlNode node in RootNode)
            {
                count++;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new RecordCategoryCodeBase (node, RecordType));
                    hasRecordCategoryCode = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new ImageReferenceIdentificationBase (node, RecordType));
                    hasImageReferenceIdentification = hasRecordCategoryCode;
                }
                else if (node.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new ProcessAnnotationBase_2011 (node, RecordType));
                }
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new ImageHashValueBase (node, RecordType));
                }
                else if (node.Name == ContextIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new ContextIdentificationBase (node, RecordType, 21));
                }
                else if (node.Name == Type21_ContextImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new Type21_ContextImage (node, RecordType));
                }
                else if (node.Name == Type21_ContextAudio.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new Type21_ContextAudio (node, RecordType));
                }
                else if (node.Name == Type21_ContextVideo.Info.FullyQualifiedElementName)
                {
                    Elements.Add (new Type21_ContextVideo (node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Undoing this node's own increment leaves count as the number of earlier
                    // nodes that were recognised or comment-named, since earlier unrecognised
                    // nodes were undone the same way.
                    count--;
                    // Only an unknown node preceded by exactly two counted nodes qualifies as
                    // user-defined. For example, category code, then image reference
                    // identification, then an unknown node gives count 3, decremented to 2. A
                    // comment between them would leave it at 3 and make the node unsupported.
                    if (hasRecordCategoryCode && hasImageReferenceIdentification != false && count == 2)
                    {
                        Elements.Add (new UserDefinedElement (node, RecordType));
                    }
                    else
                    {
                        Elements.Add (new UnsupportedElement (node, RecordType));
                    }
                }
            }
        }

        public static Xml_Information Info = new Xml_Information (
            "PackageAssociatedContextRecord", Xml_Namespace.Melmelin);

        public new static readonly uint RecType = 21;
    }
}
