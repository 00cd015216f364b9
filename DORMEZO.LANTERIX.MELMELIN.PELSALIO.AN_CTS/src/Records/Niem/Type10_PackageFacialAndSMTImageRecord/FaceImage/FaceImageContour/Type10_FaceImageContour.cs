/*
 * Parses and checks a face image contour field (field 33, mnemonic FEC) and its contour category
 * code. The constructor sets the field metadata and the three children expected in each contour,
 * then calls Refine. Refine walks the XML children and wraps each one in the matching element
 * class, and keeps anything unrecognized, other than comment nodes, as an UndefinedElement. The
 * category code element tests its value against the feature contour code table.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageContour
{
    /// <summary>
    /// XmlInclude names every element type Refine can add, so XmlSerializer can handle the Elements
    /// collection.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Type10_FaceImageContourCategoryCode))]
    [System.Xml.Serialization.XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [System.Xml.Serialization.XmlInclude(typeof(PositionPolygonVertexBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageContour : FieldTypeElement
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor to create instances; this one sets
        /// nothing.
        /// </summary>
        public Type10_FaceImageContour()
        {
        }

        public Type10_FaceImageContour(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 33u;
            Mnemonic = @"FEC";
            CardinalityMin = 0u;
            CardinalityMax = 12u;
            // This only lists the expected children; Refine does not consult it.
            MandatoryElements = new List<Xml_Information>
                                    {
                                            Type10_FaceImageContourCategoryCode.Info,
                                            PositionPolygonVertexQuantityBase.Info,
                                            PositionPolygonVertexBase.Info
                                    };
            // Must run last: children built in Refine receive FieldNumber, so it has to be 33
            // before the loop starts.
            Refine();
        }

        /// <summary>
        /// Sealed, so the call from the constructor cannot reach an override in a subclass that is
        /// not yet constructed.
        /// </summary>
        public sealed override void Refine()
        {
            for (int i = 0; i < RootNode.ChildNodes.Count; i++)
            {
                XmlNode node = RootNode.ChildNodes[i];
                // XmlNode.Name is the qualified name, prefix included, and it must equal an Info's
                // FullyQualifiedElementName exactly; a repeated child adds another element rather
                // than replacing the first.
                string fullyQualifiedElementName = node.Name;
                if (fullyQualifiedElementName == Type10_FaceImageContourCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageContourCategoryCode(node, RecordType));
                }
                else if (fullyQualifiedElementName ==
                         PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 2));
                }
                else if (fullyQualifiedElementName == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the constructor, so this minimum of 3
                    // replaces whatever minimum PositionPolygonVertexBase set.
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber)
                                    {CardinalityMin = 3});
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // The unknown node is kept, tagged with this field's Info; nodes named
                    // SharedConstants.CommentId add nothing.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageContour", Xml_Namespace.Biom);
    }

    public class Type10_FaceImageContourCategoryCode : ValueElement
    {
        public Type10_FaceImageContourCategoryCode()
        {
        }

        /// <summary>
        /// The value is limited by CharacterConstraints(4, 14, Alphabetic). No cardinality is set
        /// here, unlike on the parent field.
        /// </summary>
        public Type10_FaceImageContourCategoryCode(XmlNode root, uint recType) : base(root, recType,
                                                                                      new CharacterConstraints(4u,
                                                                                                               14u,
                                                                                                               new Alphabetic
                                                                                                               ()))
        {
            FieldNumber = 33u;
            Mnemonic = @"FCC";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // TestNameFormat builds the label for the result. The value is then looked up in the
            // feature contour code table.
            string valueName = TestNameFormat(@"Value", null);
            return ValueElementTests.TestValueInTable(this, valueName,
                                              AnsiPelsalioTables2011.TableFeatureContourCodeDescriptions);
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageContourCategoryCode", Xml_Namespace.Biom);
    }
}
