/*
 * Builds the iris occlusion field from an XML element, with field number 37, mnemonic "NEO", a
 * minimum of zero occurrences and CardinalityMax left null rather than set to a number. Four
 * children are named mandatory: opacity code, category code, vertex quantity and vertices. Refine,
 * called last in the constructor, walks the direct children once. It appends one typed object per
 * recognised name to Elements, drops comment elements and wraps every other child in an
 * UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageOcclusion
{
    /// <summary>
    /// Each type Refine can create is listed here so that XmlSerializer recognises it as a derived
    /// type when it sits in Elements.
    /// </summary>
    [XmlInclude(typeof (UndefinedElement))]

    [XmlInclude(typeof (Type17_IrisImageOcclusionOpacityCode))]
    [XmlInclude(typeof (Type17_IrisImageOcclusionCategoryCode))]
    [XmlInclude(typeof (Type17_ImageFeatureVertexQuantity))]
    [XmlInclude(typeof (Type17_ImageFeatureVertex))]
    public class Type17_IrisImageOcclusion : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageOcclusion", Xml_Namespace.Biom);

        public Type17_IrisImageOcclusion()
        {
        }

        public Type17_IrisImageOcclusion(XElement root, uint recType) : base(root, recType)
        {
            FieldNumber = 37;
            Mnemonic = "NEO";
            CardinalityMin = 0;
            CardinalityMax = null;

            MandatoryElements = new List<Xml_Information>
            {
                Type17_IrisImageOcclusionOpacityCode.Info,
                Type17_IrisImageOcclusionCategoryCode.Info,
                Type17_ImageFeatureVertexQuantity.Info,
                Type17_ImageFeatureVertex.Info
            };

            Refine();
        }

        public sealed override void Refine()
        {
            foreach (XElement one in RootNode.Elements())
            {
                if (one.FullyQualifiedName() == Type17_IrisImageOcclusionOpacityCode.Info.FullyQualifiedElementName)
                {
                    // The two code children get only the record type; their own constructors set
                    // field number 37 themselves.
                    Elements.Add(new Type17_IrisImageOcclusionOpacityCode(one, RecordType));
                }
                else if (one.FullyQualifiedName() ==
                         Type17_IrisImageOcclusionCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_IrisImageOcclusionCategoryCode(one, RecordType));
                }
                else if (one.FullyQualifiedName() == Type17_ImageFeatureVertexQuantity.Info.FullyQualifiedElementName)
                {
                    // A minimum valid quantity of 3 replaces the default of 2 from the
                    // three-argument constructor, matching the three-vertex minimum set below.
                    Elements.Add(new Type17_ImageFeatureVertexQuantity(one, RecordType, FieldNumber, 3));
                }
                else if (one.FullyQualifiedName() == Type17_ImageFeatureVertex.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type17_ImageFeatureVertex(one, RecordType, FieldNumber) {CardinalityMin = 3});
                }
                else if (one.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Reached for any child that is neither a known name nor a comment; a child
                    // named SharedConstants.CommentId adds nothing to Elements.
                    Elements.Add(new UndefinedElement(one, Info, RecordType));
                }
            }
        }
    }
}
