/*
 * Parses a type 15 palmprint image package record into typed element objects. The constructor that
 * takes a node fixes the record type and the mandatory children. Refine walks the root's child
 * nodes in order, appends one element for each recognized name and skips comment nodes. It
 * classifies any other child as user-defined or unsupported, depending on which children came
 * before it. GetIdcCompElement then reaches into the first parsed palmprint image to fetch its
 * compression element.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.AssociatedContext;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.SourceRepresentation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UnsupportedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using ElementTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord
{
    [XmlInclude(typeof (RecordCategoryCodeBase))]
    [XmlInclude(typeof (SourceRepresentationBase))]
    [XmlInclude(typeof (Type15_PalmprintImage))]
    [XmlInclude(typeof (ImageHashValueBase))]
    [XmlInclude(typeof (ElementTypes.UserDefinedElement))]
    [XmlInclude(typeof (UnsupportedElement))]
    [XmlInclude(typeof (AssociatedContextBase))]
    [XmlInclude(typeof (UndefinedElement))]
    [XmlInclude(typeof (ImageReferenceIdentificationBase))]
    [XmlInclude(typeof (ProcessAnnotationBase_2011))]
    public class Type15PackagePalmprintImageRecord2013 : UnsupportedRecord.UnsupportedRecord
    {
        #region Static Fields and Constants

        public static Xml_Information Info = new Xml_Information("PackagePalmprintImageRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// This record type number is passed to the base constructor and also assigned to
        /// RecordType, so every element built in Refine receives 15.
        /// </summary>
        public static readonly uint RecType = 15;

        #endregion Static Fields and Constants

        #region   Constructors and Destructors

        public Type15PackagePalmprintImageRecord2013(XmlNode root) : base(root, RecType)
        {
            RecordType = RecType;
            // A category code, an image reference identification and a palmprint image are
            // required. Annotations, associated context, the image hash and the source
            // representation are optional.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information>
                {
                    RecordCategoryCodeBase.Info,
                    ImageReferenceIdentificationBase.Info,
                    Type15_PalmprintImage.Info
                };
        }

        public Type15PackagePalmprintImageRecord2013()
        {
        }

        #endregion Constructors and Destructors

        #region   Methods

        /// <summary>
        /// Adds no checks of its own and only runs the base record test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override void Refine()
        {
            var recordCategoryCodeFound = false;
            var recordImageIdFound = false;
            // i counts the child nodes seen so far that were recognized or were comment nodes. An
            // unrecognized node increments it and then decrements it, so at the check i equals the
            // number of recognized or comment nodes before that node.
            var i = 0;
            foreach (XmlNode subNode in RootNode)
            {
                i++;

                if (subNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(subNode, RecordType));
                    recordCategoryCodeFound = true;
                    continue;
                }

                if (subNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(subNode, RecordType));
                    // This becomes true only if the category code appeared earlier. An image
                    // reference identification that comes before the category code leaves it
                    // false.
                    recordImageIdFound = recordCategoryCodeFound;
                    continue;
                }

                if (subNode.Name == ProcessAnnotationBase_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ProcessAnnotationBase_2011(subNode, RecordType));
                    continue;
                }


                if (subNode.Name == AssociatedContextBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new AssociatedContextBase(subNode, RecordType));
                    continue;
                }

                if (subNode.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageHashValueBase(subNode, RecordType));
                    continue;
                }

                if (subNode.Name == Type15_PalmprintImage.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type15_PalmprintImage(subNode, RecordType));
                    continue;
                }

                if (subNode.Name == SourceRepresentationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new SourceRepresentationBase(subNode, RecordType));
                    continue;
                }

                if (subNode.Name == Classes.SharedConstants.CommentId)
                    continue;

                i--;
                // Example with children RecordCategoryCode, ImageReferenceIdentification and then
                // an unknown node: i is 2, so the node becomes a UserDefinedElement. Further
                // unknown nodes directly after it also see i = 2, because unknown nodes do not
                // raise i. A comment or a third recognized node placed before the unknown node
                // makes i = 3, and the node becomes an UnsupportedElement.
                if (recordCategoryCodeFound && recordImageIdFound != false && i == 2)
                    Elements.Add(new ElementTypes.UserDefinedElement(subNode, RecordType));
                else
                    Elements.Add(new UnsupportedElement(subNode, RecordType));
            }
        }

        /// <summary>
        /// Returns null when Elements holds no palmprint image. Otherwise the result comes from the
        /// first palmprint image found.
        /// </summary>
        public ElementTypes.ValueElement GetIdcCompElement()
        {
            var palPhotoImg = GetElementsByNameAndType<Type15_PalmprintImage>(Type15_PalmprintImage.Info, false)
                .FirstOrDefault();
            return palPhotoImg != null ? palPhotoImg.GetIdcCompElement() : null;
        }

        #endregion Methods
    }
}
