/*
 * Parses and checks a face image occlusion field (field 45, mnemonic OCC), which may repeat up to
 * 16 times, plus its two code elements. The constructor sets the field metadata and the four
 * expected children, then calls Refine. Refine wraps each known XML child in its element class,
 * with polygon vertices requiring at least three entries, and turns unknown children that are not
 * comments into UndefinedElement. The category code is tested against a fixed letter set, and the
 * opacity code against the occlusion opacity table.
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
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageOcclusion
{
    /// <summary>
    /// XmlInclude lists every element type Refine can add, so XmlSerializer can handle the Elements
    /// collection.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Type10_FaceImageOcclusionOpacityCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type10_FaceImageOcclusionCategoryCode))]
    [System.Xml.Serialization.XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [System.Xml.Serialization.XmlInclude(typeof(PositionPolygonVertexBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageOcclusion : FieldTypeElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets nothing.
        /// </summary>
        public Type10_FaceImageOcclusion()
        {
        }

        public Type10_FaceImageOcclusion(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 45u;
            Mnemonic = @"OCC";
            CardinalityMin = 0u;
            CardinalityMax = 16u;
            // Four children are expected per occlusion; Refine does not read this list.
            MandatoryElements = new List<Xml_Information>
                                    {
                                            Type10_FaceImageOcclusionOpacityCode.Info,
                                            Type10_FaceImageOcclusionCategoryCode.Info,
                                            PositionPolygonVertexQuantityBase.Info,
                                            PositionPolygonVertexBase.Info
                                    };
            // Must follow the FieldNumber assignment, since the polygon children receive
            // FieldNumber inside Refine.
            Refine();
        }

        /// <summary>
        /// Sealed, so the constructor's call stays in this class and no subclass override can run
        /// first.
        /// </summary>
        public sealed override void Refine()
        {
            for (int i = 0; i < RootNode.ChildNodes.Count; i++)
            {
                XmlNode node = RootNode.ChildNodes[i];
                // The qualified name from XmlNode.Name, prefix included, must equal the Info's
                // FullyQualifiedElementName exactly.
                string fullyQualifiedElementName = node.Name;
                if (fullyQualifiedElementName == Type10_FaceImageOcclusionOpacityCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageOcclusionOpacityCode(node, RecordType));
                }
                else if (fullyQualifiedElementName == Type10_FaceImageOcclusionCategoryCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageOcclusionCategoryCode(node, RecordType));
                }
                else if (fullyQualifiedElementName ==
                         PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 2));
                }
                else if (fullyQualifiedElementName == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The initializer runs after the constructor, so this minimum of 3 replaces
                    // the one PositionPolygonVertexBase set.
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber)
                                    {CardinalityMin = 3});
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Unmatched nodes are kept with this field's Info. Nodes named
                    // SharedConstants.CommentId are skipped, and a repeated child adds one element
                    // per occurrence.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageOcclusion", Xml_Namespace.Biom);
    }

    public class Type10_FaceImageOcclusionCategoryCode : ValueElement
    {
        public Type10_FaceImageOcclusionCategoryCode()
        {
        }

        /// <summary>
        /// One alphabetic character with FieldNumber 45 like the parent. No cardinality is set
        /// here.
        /// </summary>
        public Type10_FaceImageOcclusionCategoryCode(XmlNode root, uint recType) : base(root, recType,
                                                                                        new CharacterConstraints(
                                                                                            1u, 1u,
                                                                                            new Alphabetic()))
        {
            FieldNumber = 45u;
            Mnemonic = @"OCT";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string valueName = TestNameFormat(@"Value", null);
            string valueString = GetValueString(false);
            // Only "H", "S", "C", "R" or "O" pass this ALERT-level membership test.
            return AssertTest.MemberOf(eLevel.ALERT, valueName, valueString, new[] {"H", "S", "C", "R", "O"});
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageOcclusionCategoryCode", Xml_Namespace.Biom);
    }

    public class Type10_FaceImageOcclusionOpacityCode : ValueElement
    {
        public Type10_FaceImageOcclusionOpacityCode()
        {
        }

        /// <summary>
        /// Also one alphabetic character, but checked against a table rather than a fixed list.
        /// </summary>
        public Type10_FaceImageOcclusionOpacityCode(XmlNode root, uint recType) : base(root, recType,
                                                                                       new CharacterConstraints(1u,
                                                                                                                1u,
                                                                                                                new
                                                                                                                        Alphabetic()))
        {
            FieldNumber = 45u;
            Mnemonic = @"OCY";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string valueName = TestNameFormat(@"Value", null);
            // The value must be found in TableOcclusionOpacity.
            return ValueElementTests.TestValueInTable(this, valueName, AnsiPelsalioTables2011.TableOcclusionOpacity);
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageOcclusionOpacityCode", Xml_Namespace.Biom);
    }
}
