/*
 * Turns the child elements of a record with record type 99 into typed wrappers held in the
 * inherited Elements list, and expands the image child through its own container class. Refine
 * walks the children once in document order. It keeps a little state to decide how to label a
 * child it does not recognise: such a child becomes UserDefinedElement only in a narrow position
 * after the record category code and image reference identification, and UnsupportedElement
 * otherwise. Comment nodes are never wrapped.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99.CBEFFImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99
    {

    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(ProcessAnnotationBase_2011))]
    [XmlInclude(typeof(AssociatedContextBase))]
    [XmlInclude(typeof(ImageHashValueBase))]
    [XmlInclude(typeof(SourceRepresentationBase))]
    [XmlInclude(typeof(Type99_CBEFFImage))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(UserDefinedElement))]
    public class Type99PackageCBEFFBiometricDataRecord : UnsupportedRecord.UnsupportedRecord
        {
        public static Xml_Information Info = new Xml_Information("PackageCBEFFBiometricDataRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// This record type is passed to the base constructor and, through RecordType, to every
        /// child wrapper.
        /// </summary>
        public static readonly uint RecType   = 99;

        #region __Constructors
        /// <summary>
        /// Unlike the container classes, this constructor does not call Refine itself.
        /// </summary>
        public Type99PackageCBEFFBiometricDataRecord(XElement root) : base(root, RecType) { }
        public Type99PackageCBEFFBiometricDataRecord() : base() { }
        #endregion

        #region Methods

        public override void Refine()
            {
            // hasRcc is set once a record category code child has been seen.
            bool hasRcc = false;
            bool hasImgRefId = false;
            
            // bIdx counts the children processed so far. Comment nodes increment it and are never
            // undone, while unmatched children undo their own increment.
            var bIdx = 0;
            foreach (XElement chld in RootNode.Elements())
                {
                bIdx++;
                
                if (chld.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                    {
                    Elements.Add(new RecordCategoryCodeBase(chld, RecordType));
                    hasRcc = true;
                    }
                else if (chld.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                    {
                    Elements.Add(new ImageReferenceIdentificationBase(chld, RecordType));
                    // hasImgRefId becomes true only if a record category code appeared earlier, so
                    // the order is category code first, then reference identification; a reference
                    // identification seen first leaves it false, though a later one can still set
                    // it.
                    hasImgRefId = hasRcc;
                    }
                else if (chld.FullyQualifiedName() == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName) Elements.Add(new ProcessAnnotationBase_2011(chld, RecordType));
                else if (chld.FullyQualifiedName() == AssociatedContextBase.Info.FullyQualifiedElementName) Elements.Add(new AssociatedContextBase(chld, RecordType));
                else if (chld.FullyQualifiedName() == ImageHashValueBase.Info.FullyQualifiedElementName) Elements.Add(new ImageHashValueBase(chld, RecordType));
                else if (chld.FullyQualifiedName() == SourceRepresentationBase.Info.FullyQualifiedElementName) Elements.Add(new SourceRepresentationBase(chld, RecordType));
                else if (chld.FullyQualifiedName() == Type99_CBEFFImage.Info.FullyQualifiedElementName) Elements.Add(new Type99_CBEFFImage(chld, RecordType));
                else if (chld.FullyQualifiedName() != SharedConstants.CommentId)
                    {
                    // After the decrement, bIdx equals the number of earlier counted children.
                    // Example: category code, reference id, then an unknown child gives 1, 2, then
                    // 3 back to 2, so that child becomes UserDefinedElement. A second unknown
                    // child right after also falls back to 2, but one following a recognised third
                    // element sees 3 and is unsupported.
                    bIdx--;
                    if (hasRcc && hasImgRefId != false && bIdx == 2 )
                        {

                        Elements.Add(new UserDefinedElement(chld, RecordType));
                        }
                    else Elements.Add(new UnsupportedElement(chld, RecordType));
                    }
                }
            }

        #endregion
        }
    }
