/*
 * Wraps one image element of a type 99 record by converting its children into typed objects. The
 * capture detail child is handed to its own container class, which expands its children in the
 * same way. The constructor that takes an element calls Refine, which scans the children in order
 * and appends one wrapper per child to Elements; unknown non-comment children become
 * UnsupportedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ImageQuality;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99.CBEFFImage.ImageCaptureDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type99.CBEFFImage
    {

    /// <summary>
    /// Lists each type Refine can store in Elements, so the XML serializer can handle them through
    /// the base-typed list.
    /// </summary>
    [XmlInclude(typeof(ImageBitsPerPixelQuantityBase))]
    [XmlInclude(typeof(BinaryBase64ObjectBase))]
    [XmlInclude(typeof(Type99_ImageCaptureDetail))]
    [XmlInclude(typeof(ImageQualityBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    public class Type99_CBEFFImage : ContainerElement
        {
        public static readonly Xml_Information Info = new Xml_Information("CBEFFImage", Xml_Namespace.Biom);

        #region __Constructors

        /// <summary>
        /// Parameterless constructor for the serializer; unlike the other constructor, it does not
        /// call Refine.
        /// </summary>
        public Type99_CBEFFImage() { }
        public Type99_CBEFFImage(XElement root, uint recType) : base(root, recType) { Refine(); }
        #endregion

        #region Methods
        public sealed override void Refine()
            {

            foreach (XElement chld in RootNode.Elements())
                {

                // Only the binary object and image quality wrappers receive extra constructor
                // arguments; these values are passed through unchanged and are interpreted inside
                // those classes.
                if (chld.FullyQualifiedName() == BinaryBase64ObjectBase.Info.FullyQualifiedElementName) Elements.Add(new BinaryBase64ObjectBase(    chld, RecordType, 999));
                else if (chld.FullyQualifiedName() == ImageBitsPerPixelQuantityBase.Info.FullyQualifiedElementName) Elements.Add(new ImageBitsPerPixelQuantityBase(    chld, RecordType));
                else if (chld.FullyQualifiedName() == Type99_ImageCaptureDetail.Info.FullyQualifiedElementName) Elements.Add(new Type99_ImageCaptureDetail(    chld, RecordType));
                else if (chld.FullyQualifiedName() == ImageQualityBase.Info.FullyQualifiedElementName) Elements.Add(new ImageQualityBase(    chld, RecordType, 102, "BDQ"));
                else if (chld.FullyQualifiedName() != SharedConstants.CommentId) Elements.Add(new UnsupportedElement(chld, RecordType));
                }
            }
        #endregion
        }
    }
