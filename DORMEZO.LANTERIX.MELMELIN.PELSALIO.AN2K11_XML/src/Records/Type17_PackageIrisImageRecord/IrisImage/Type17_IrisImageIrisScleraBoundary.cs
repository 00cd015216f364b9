/*
 * Reads the iris–sclera boundary field of a Type-17 iris record, with field number 34 and mnemonic
 * ISB. The constructor sets the field metadata and calls Parse. Parse turns the shape code, vertex
 * count and vertex children into typed elements, each given this field's number. It keeps unknown
 * non-comment children as UndefinedElement entries.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
using System.Xml;
using System.Xml.Serialization;
using MelmelinLib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    /// <summary>
    /// Declares to XmlSerializer the concrete types Parse can put in Elements.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type17_IrisBoundaryShapeCode))]
    [XmlInclude(typeof(Type17_ImageFeatureVertexQuantity))]
    [XmlInclude(typeof(Type17_ImageFeatureVertex))]
    public class Type17_IrisImageIrisScleraBoundary : FieldTypeElement
    {
        #region Fields

        public static readonly Xml_Information Info = new Xml_Information("IrisImageIrisScleraBoundary", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type17_IrisImageIrisScleraBoundary()
        {
        }
        /// <summary>
        /// Constructor that takes a string, which is an XmlNode version of the
        /// IrisImageIrisScleraBoundary element.
        /// </summary>
        /// <param name="root">The root XmlNode of the IrisImageIrisScleraBoundary element</param>
        /// <param name="recordType">The type of the ANSI/PELSALIO record</param>
        public Type17_IrisImageIrisScleraBoundary(XmlNode root, uint recType)
            : base(root, recType)
        {
            // FieldNumber is assigned before Parse because every recognised child is built with
            // it.
            FieldNumber = 34;
            Mnemonic = "ISB";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Lists the three children the field requires. Parse does not enforce them, and it
            // adds each repeated vertex child as its own entry.
            MandatoryElements = new List<Xml_Information>
            {
                Type17_IrisBoundaryShapeCode.Info,
                Type17_ImageFeatureVertexQuantity.Info,
                Type17_ImageFeatureVertex.Info,
            };
            Parse();
        }

        #endregion

        #region Methods

        public sealed override void Parse()
        {
            // Children are handled in document order, and unrecognised names keep their position
            // in Elements.
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // The shape code is built as the general Type17_IrisBoundaryShapeCode, so the
                // lower-boundary subclass and its check against P are not used for this field.
                if (e.Name == Type17_IrisBoundaryShapeCode.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_IrisBoundaryShapeCode(e, RecordType, FieldNumber));
                else if (e.Name == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(e, RecordType, FieldNumber));
                else if (e.Name == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                    Elements.Add(new Type17_ImageFeatureVertex(e, RecordType, FieldNumber));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }

        #endregion
    }
}
