/*
 * Parses a package source representation record, record type 20. Refine walks the children of
 * RootNode in order and wraps each recognized one in its typed element, appending it to the
 * inherited Elements list. Children whose names match no known element become UserDefinedElement
 * or UnsupportedElement depending on what came before them. Nodes named SharedConstants.CommentId
 * are dropped. Test runs the inherited checks first and then appends two record-specific
 * conditional results to Results. The XmlInclude attributes list every element type Refine can
 * add, so XmlSerializer can handle the contents of Elements.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.SourceAudio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.SourceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord.SourceVideo;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type20_PackageSourceRepresentationRecord
{
    [XmlInclude(typeof(Type20_SourceImage))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceIdentificationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type20_SourceAudio))]
    [XmlInclude(typeof(Type20_SourceVideo))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    public class Type20PackageSourceRepresentationRecord : UnsupportedRecord.UnsupportedRecord
    {
        
        /// <summary>
        /// Passes the shared RecType of 20 to the base record, so every instance parsed from XML
        /// carries this record type.
        /// </summary>
        public Type20PackageSourceRepresentationRecord(XmlNode root) : base(root, RecType) { }
        public Type20PackageSourceRepresentationRecord() { }
        public static readonly uint RecType = 20;
        /// <summary>
        /// Name and namespace that identify this record's XML element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageSourceRepresentationRecord", Xml_Namespace.Melmelin);

        public override void Test()
        {
            // Base results are added first, and the two record-specific conditional checks are
            // appended after them.
            base.Test();

            //Record-specific Test
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
        }

        public override void Refine()
        {
            // foundImageString is set by a RecordCategoryCode child. foundReferenceID copies
            // foundImageString when an ImageReferenceIdentification child arrives, so it is true
            // only if the reference identification follows a category code.
            bool foundImageString = false, foundReferenceID = false;

            // Counts children that were matched or were comment nodes. Unmatched children
            // increment and then decrement it, so they leave it unchanged.
            var xmlNodeCounter = 0;
            foreach (XmlNode node in RootNode)
            {
                xmlNodeCounter++;

                if(node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    foundImageString = true;
                }
                else if(node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    foundReferenceID = foundImageString;
                }
                else if(node.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(node, RecordType));
                }
                else if(node.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                }
                else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(node, RecordType));
                }
                else if (node.Name == SourceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    // The extra 21 is passed through to SourceIdentificationBase along with the
                    // node and record type.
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
                else if(node.Name != SharedConstants.CommentId)
                {
                    // Undoes this node's own increment, so the counter now holds the number of
                    // matched or comment children seen before it.
                    xmlNodeCounter--;
                    // An unknown child is user-defined only when exactly two counted children
                    // precede it and those two are a category code followed by a reference
                    // identification. For [RecordCategoryCode, ImageReferenceIdentification, X, Y]
                    // the counter is 2 at both X and Y, so both become UserDefinedElement. If a
                    // ProcessAnnotation is inserted before X, the counter becomes 3 and X becomes
                    // UnsupportedElement.
                    if (foundImageString && foundReferenceID != false && xmlNodeCounter == 2)
                    {
                        Elements.Add(new UserDefinedElement(node, RecordType));
                    }
                    else
                    {
                        Elements.Add(new UnsupportedElement(node, RecordType));
                    }
                }
            }
        }
    }
}
