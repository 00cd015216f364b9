/*
 * Parses the children of a package source representation record element into typed element
 * objects, then runs record-level checks on them. Refine walks the root's child elements in
 * document order and matches each one by fully qualified name to a wrapper class, which it appends
 * to Elements. Comment nodes are skipped. A child that matches nothing becomes a user-defined or
 * an unsupported element, depending on which children came before it. Test runs the base record
 * tests and then adds two conditional results, so it depends on Elements that Refine has already
 * filled.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.SourceAudio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.SourceImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20.SourceVideo;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using XRoot = System.Xml.Linq.XElement;
using XNode = System.Xml.Linq.XNode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type20
{
    /// <summary>
    /// The XmlInclude list names every concrete element type that Refine can put into Elements, so
    /// XmlSerializer can write the polymorphic collection.
    /// </summary>
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(Type20_SourceAudio))]
    [XmlInclude(typeof(Type20_SourceVideo))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(SourceIdentificationBase))]
    [XmlInclude(typeof(Type20_SourceImage))]
    public class Type20PackageSourceRepresentationRecord : UnsupportedRecord.UnsupportedRecord
    {
        /// <summary>
        /// The element name and namespace that identify this record; this field is static, so all
        /// instances share it.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageSourceRepresentationRecord",
                                                                 Xml_Namespace.Melmelin);

        /// <summary>
        /// The record type handed to the base constructor; children are later built with the base
        /// class's RecordType.
        /// </summary>
        public static readonly uint RecType = 20;


        /// <summary>
        /// Stores only the root and the record type; the children are not parsed until Refine is
        /// called.
        /// </summary>
        public Type20PackageSourceRepresentationRecord(XRoot root) : base(root, RecType)
        {
        }

        /// <summary>
        /// Creates an empty instance with no root, because XmlSerializer needs a public
        /// parameterless constructor.
        /// </summary>
        public Type20PackageSourceRepresentationRecord()
        {
        }


        public override void Refine()
        {
            bool recordCategoryCodeExists = false;
            bool imageReferenceIdentificationExists = false;
            // Counts children that were recognised or were comments, including the current child;
            // an unmatched child undoes its own increment.
            int position = 0;

            foreach (var node in RootNode.Elements())
            {
                position++;
                if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                    recordCategoryCodeExists = true;
                    continue;
                }
                if (node.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                    // Becomes true only if a record category code was seen earlier, so
                    // user-defined children need the category code to come before the image
                    // reference.
                    imageReferenceIdentificationExists = recordCategoryCodeExists;
                    continue;
                }
                if (node.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == SourceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceIdentificationBase(node, RecordType, 21));
                    continue;
                }
                if (node.FullyQualifiedName() == Type20_SourceImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_SourceImage(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == Type20_SourceAudio.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_SourceAudio(node, RecordType));
                    continue;
                }
                if (node.FullyQualifiedName() == Type20_SourceVideo.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type20_SourceVideo(node, RecordType));
                    continue;
                }
                // Comments are skipped but keep their position increment, so a comment shifts the
                // positions of the children after it.
                if (node.FullyQualifiedName() == SharedConstants.CommentId)
                    continue;

                //could be array of undefined nodes
                position--;
                // After the decrement, position is the number of earlier recognised or comment
                // children. For children category code, image reference, X, Y: X gives 3-1=2 and Y
                // again gives 2, so both become UserDefinedElement. With a comment before the
                // category code, X's position would be 3 and X would be unsupported.
                if (recordCategoryCodeExists && imageReferenceIdentificationExists && position == 2)
                {
                    Elements.Add(new UserDefinedElement(node, RecordType));
                    continue;
                }
                // Every other unknown child, wherever it appears, is kept as an UnsupportedElement
                // rather than dropped.
                Elements.Add(new UnsupportedElement(node, RecordType));
            }
        }


        public override void Test()
        {
            // The base record tests run first, and then the two conditional checks append their
            // results to Results.
            base.Test();
            Results.Add(RecordTests.TestConditionalSlcShpsSvps(this));
            Results.Add(RecordTests.TestConditionalSlcThpsTvps(this));
        }
    }
}
