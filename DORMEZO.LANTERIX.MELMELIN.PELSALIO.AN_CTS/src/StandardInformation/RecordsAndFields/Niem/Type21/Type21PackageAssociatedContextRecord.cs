/*
 * Turns the child elements of a Type 21 associated-context record into typed element objects. The
 * run-time constructor hands the XML root and the record number 21 to UnsupportedRecord. Refine
 * then walks the root's direct children in document order and appends one wrapper per child to
 * Elements. Recognized names map to their own wrapper classes, and children whose name equals
 * SharedConstants.CommentId are skipped. Any other child becomes either a UserDefinedElement or an
 * UnsupportedElement. Two flags and a counter carry state across loop passes, so how an unknown
 * child is classified depends on the siblings that came before it.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ContextAudio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ContextImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21.ContextVideo;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type21
{
    /// <summary>
    /// XmlSerializer needs these concrete types listed so it can write and read them where a member
    /// is declared with a base type, such as the wrappers Refine adds to Elements.
    /// </summary>
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(Type21_ContextImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(Type21_ContextAudio))]
    [XmlInclude(typeof(Type21_ContextVideo))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(ContextIdentificationBase))]
    public class Type21PackageAssociatedContextRecord : UnsupportedRecord.UnsupportedRecord
    {
        #region Constructors

        #region Run-time Use
        /// <summary>
        /// Passes RecType rather than a caller-supplied value, so every instance built from XML is
        /// tagged as record 21.
        /// </summary>
        public Type21PackageAssociatedContextRecord(XElement root) : base(root, RecType)
        {
        }

        #endregion

        #region Compile-time user

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs in order to create instances; it
        /// reads no XML.
        /// </summary>
        public Type21PackageAssociatedContextRecord()
        {
        }

        #endregion

        #endregion

        #region Methods

        public override void Refine()
        {
            // Becomes true once a RecordCategoryCode child has been seen and stays true for the
            // rest of the loop.
            var refineSequence = false;

            // Takes the value of refineSequence at the moment an ImageReferenceIdentification
            // child is met, so it is true only if a category code came earlier.
            var imageRefFound = false;

            // Counts children that were recognized or skipped as comments; an unrecognized child
            // undoes its own increment in the final branch.
            var iteration = 0;
            foreach (var e in RootNode.Elements())
            {
                iteration++;

                if (XNode_Ext.FullyQualifiedName(e) == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(e, RecordType));
                    refineSequence = true;
                }
                else if (XNode_Ext.FullyQualifiedName(e) == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(e, RecordType));
                    // Example: if ImageReferenceIdentification comes before RecordCategoryCode,
                    // this is set to false, and the later category code does not change it.
                    imageRefFound = refineSequence;
                }
                else if (XNode_Ext.FullyQualifiedName(e) == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                    Elements.Add(new ProcessAnnotationBase_2011(e, RecordType));
                else if (XNode_Ext.FullyQualifiedName(e) == ImageHashValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ImageHashValueBase(e, RecordType));
                else if (XNode_Ext.FullyQualifiedName(e) == ContextIdentificationBase.Info.FullyQualifiedElementName)
                    Elements.Add(new ContextIdentificationBase(e, RecordType, 21));
                else if (XNode_Ext.FullyQualifiedName(e) == Type21_ContextImage.Info.FullyQualifiedElementName)
                    Elements.Add(new Type21_ContextImage(e, RecordType));
                else if (XNode_Ext.FullyQualifiedName(e) == Type21_ContextAudio.Info.FullyQualifiedElementName)
                    Elements.Add(new Type21_ContextAudio(e, RecordType));
                else if (XNode_Ext.FullyQualifiedName(e) == Type21_ContextVideo.Info.FullyQualifiedElementName)
                    Elements.Add(new Type21_ContextVideo(e, RecordType));
                else if (XNode_Ext.FullyQualifiedName(e) == SharedConstants.CommentId)
                    continue;
                else
                {
                    // Without this step, each earlier unknown child would push the count past 2,
                    // and the unknown children after it could no longer qualify as user-defined.
                    iteration--;

                    // Trace: RecordCategoryCode (count 1), then ImageReferenceIdentification (2),
                    // then a custom element (3, back to 2) gives a UserDefinedElement, and so does
                    // any unknown child right after it. If a comment comes first, the count
                    // reaches 3 before the custom element, so it becomes an UnsupportedElement.
                    if (refineSequence && imageRefFound && iteration == 2)
                    {
                        Elements.Add(new UserDefinedElement(e, RecordType));
                        // Skips the UnsupportedElement add below, so the child is wrapped only
                        // once.
                        continue;
                    }

                    Elements.Add(new UnsupportedElement(e, RecordType));
                }
            }
        }
        #endregion Methods

        #region Static Properties

        /// <summary>
        /// Name and namespace of the record's root element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("PackageAssociatedContextRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// Record number passed to the base by the run-time constructor.
        /// </summary>
        public static readonly uint RecType = 21;
        #endregion Static Properties
    }
}
