using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.SourceAudio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.SourceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord.SourceVideo;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type20_PackageSourceRepresentationRecord
{
    /// <summary>
    ///   Record to describe the source representation for media in any
    ///   incarnation. For example, a CCTV camera, a videocassette, a
    ///   preview browse version of a very large image that resides on a
    ///   remote server, a video conference, etc. The fields in this Type
    ///   provide an opportunity to introduce annotations into the SMR
    ///   record to make it more understandable to a human reader or 
    ///   investigator.
    ///
    ///   The Source Representation Record, Type-20, contains, at a
    ///   minimum, information that identifies the source of one part of
    ///   the data contained in Data Field 995 of the Transaction Content
    ///   Record.
    ///
    ///   This record is used to identify,  via the use of annotations, the media
    ///   source referred to in DF 995 image references (e.g. Top=2D350).
    ///   The image can be found in either the Source Image type-20 record,
    ///   or by using tsdl/tssl containers.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (UserDefinedElement))]
    [XmlInclude(typeof (AssociatedContextBase))]
    [XmlInclude(typeof (RecordCategoryCodeBase))]
    [XmlInclude(typeof (ImageReferenceIdentificationBase))]
    [XmlInclude(typeof (ProcessAnnotationBase))]
    [XmlInclude(typeof (SourceIdentificationBase))]
    [XmlInclude(typeof (ImageHashValueBase))]
    [XmlInclude(typeof (Type20_SourceImage))]
    [XmlInclude(typeof (Type20_SourceAudio))]
    [XmlInclude(typeof (Type20_SourceVideo))]

    public class Type20PackageSourceRepresentationRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// Hides the base record's Info so lookups through this type resolve to the
        /// PackageSourceRepresentationRecord element.
        /// </summary>
        public new static Xml_Information Info = new Xml_Information("PackageSourceRepresentationRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Record type 20; the XmlNode constructor passes it to the base, and child elements
        /// receive it through RecordType.
        /// </summary>
        public new static readonly uint RecType = 20;

        /// <summary>
        /// Builds the record from its XML node; the child elements are filled later by Parse, not
        /// here.
        /// </summary>
        public Type20PackageSourceRepresentationRecord(XmlNode root) : base(root, RecType)
        {
        }

        /// <summary>
        /// Parameterless constructor required by XmlSerializer, which also relies on the XmlInclude
        /// list above to know every element type this record can hold.
        /// </summary>
        public Type20PackageSourceRepresentationRecord()
        {
        }

        /// <summary>
        /// Runs the shared record checks first, then appends two conditional checks that involve
        /// more than one field, so their results follow the base results in Results.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
        }

        /// <summary>
        /// Walks only the direct children of RootNode and turns each recognised element name into a
        /// typed element. Unrecognised names fall through to the last branch, and comment nodes are
        /// dropped without adding anything.
        /// </summary>
        public override void Parse()
        {
            var hasRc = false;
            var hasIrid = hasRc;

            var idx = 0;
            foreach (XmlNode node in RootNode)
            {
                // idx counts the children visited so far, including comment nodes.
                ++idx;
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    // Marks that a record category code has been seen; the unrecognised-element
                    // branch reads this flag.
                    hasRc = true;
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    hasIrid = hasRc;
                }
                else if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase(node, RecordType));
                }
                else if (node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                }
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(node, RecordType));
                }
                else if (node.Name == SourceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceIdentificationBase(node, RecordType, 21));
                }
                else if (node.Name == Type20_SourceImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_SourceImage(node, RecordType));
                }
                else if (node.Name == Type20_SourceAudio.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_SourceAudio(node, RecordType));
                }
                else if (node.Name == Type20_SourceVideo.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_SourceVideo(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    --idx;
                    if (hasRc && (hasIrid != false) && (idx == 2))
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    else
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
