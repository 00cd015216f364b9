/*
 * Represents the repeating 3D feature point field, number 32 with mnemonic 3DF, allowed zero to 88
 * times. The constructor sets the field metadata and a list of five mandatory child infos, then
 * calls Parse. Parse walks the XML children in document order and wraps each recognized one in its
 * typed element object, passing the record type and this field's number. Comment nodes are
 * skipped, and any other child becomes an UndefinedElement tagged with this field's Info, so
 * unknown content is kept rather than dropped.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these element types when they appear in the Elements
    /// collection.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(FeaturePointIdentificationBase))]
    [XmlInclude(typeof(FeaturePointHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(FeaturePointCategoryCodeBase))]
    [XmlInclude(typeof(FeaturePointVerticalCoordinateValueBase))]
    [XmlInclude(typeof(FeaturePointZCoordinateValueBase))]

    public class Type10_FaceImage3DFeaturePoint : FieldTypeElement
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor. This one sets no field metadata and
        /// does not parse.
        /// </summary>
        public Type10_FaceImage3DFeaturePoint() { }

        public Type10_FaceImage3DFeaturePoint(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 32;
            Mnemonic = "3DF";
            CardinalityMin = 0;
            CardinalityMax = 88;
            MandatoryElements = new List<Xml_Information>
                                {
                                    FeaturePointHorizontalCoordinateValueBase.Info,
                                    FeaturePointIdentificationBase.Info,
                                    FeaturePointCategoryCodeBase.Info,
                                    FeaturePointVerticalCoordinateValueBase.Info,
                                    FeaturePointZCoordinateValueBase.Info
                                };
            // Parse runs last because the child constructors receive FieldNumber, which must
            // already be assigned.
            Parse();
        }

        public static readonly Xml_Information Info = new Xml_Information("FaceImage3DFeaturePoint", Xml_Namespace.Biom);

        /// <summary>
        /// Sealed so that no subclass can override a method that this constructor calls before any
        /// subclass constructor would run.
        /// </summary>
        public sealed override void Parse()
        {
            // Children are matched by exact fully qualified name. Each repeat of a name adds
            // another element, and no count limit is enforced here.
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // If within mandatory return type
                if (e.Name == FeaturePointHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointHorizontalCoordinateValueBase(e, RecordType, FieldNumber));
                }
                else if (e.Name == FeaturePointIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointIdentificationBase(e, RecordType, FieldNumber));
                }
                else if (e.Name == FeaturePointCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointCategoryCodeBase(e, RecordType, FieldNumber));
                }
                else if (e.Name == FeaturePointVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointVerticalCoordinateValueBase(e, RecordType, FieldNumber));
                }
                else if (e.Name == FeaturePointZCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new FeaturePointZCoordinateValueBase(e, RecordType, FieldNumber));
                }
                else if (e.Name == An2K11_Xml.CommentId)
                    continue;
                else
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }
    }
}
