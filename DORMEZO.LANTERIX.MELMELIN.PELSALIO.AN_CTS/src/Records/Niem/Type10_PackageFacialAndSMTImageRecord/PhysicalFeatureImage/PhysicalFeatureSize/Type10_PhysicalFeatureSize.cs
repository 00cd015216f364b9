/*
 * Parses the size container of a physical feature image into its height and width children, and
 * declares both of them mandatory. The XML constructor sets field 41, mnemonic SMS and a
 * zero-to-one cardinality, then calls Refine. Refine builds one child element for each XML child
 * node, and each child constructor applies its own numeric constraint and mnemonic.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureSize
{
    /// <summary>
    /// These attributes let XML serialization recognise the concrete types that Refine places in
    /// Elements.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_PhysicalFeatureHeightMeasure))]
    [XmlInclude(typeof(Type10_PhysicalFeatureWidthMeasure))]
    public class Type10_PhysicalFeatureSize : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureSize", Xml_Namespace.Biom);

        public Type10_PhysicalFeatureSize()
        {
        }

        public Type10_PhysicalFeatureSize(XmlNode root, uint recType)
            : base(
                root, recType)
        {
            FieldNumber = 41;
            Mnemonic = "SMS";
            CardinalityMin = 0;
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information>
                {
                    Type10_PhysicalFeatureHeightMeasure.Info, Type10_PhysicalFeatureWidthMeasure.Info
                };
            Refine();
        }

        /// <summary>
        /// Sealed because the constructor calls it, so no subclass override can run against a
        /// half-built object.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type10_PhysicalFeatureHeightMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureHeightMeasure(node, RecordType));
                }
                else if (node.Name == Type10_PhysicalFeatureWidthMeasure.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_PhysicalFeatureWidthMeasure(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Comment nodes are dropped. Any other unknown child is kept as an
                    // UndefinedElement tagged with this container's Info. Repeated height or width
                    // nodes are each added, in document order, with no deduplication.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
    }
}
