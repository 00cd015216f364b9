/*
 * Parses the finger segment position polygon field (field 25) of a Type-14 record and checks that
 * its vertices are distinct. The constructor sets the field number, the mnemonic, zero to five
 * occurrences and three mandatory children, then calls Refine. Refine maps position code, vertex
 * quantity and vertex nodes to typed elements, requiring at least three vertices. Test runs the
 * inherited checks and then AddTestAsegVerticesUnique. That method collects the horizontal and
 * vertical coordinate values, pairs them by index into Point objects, and adds one result: a
 * warning on the first non-integer coordinate or repeated vertex, otherwise a pass with the vertex
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionPolygon
{
    #region TYPE 14 LEVEL 1: Field Type-25 Finger Segment Position Polygon Description
    /// <summary>
    ///     PELSALIO Element:
    ///     biom-af7:FingerprintImageSegmentPositionPolygon
    /// </summary>
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14_FingerprintImageSegmentPositionPolygon : FieldTypeElement
    {
        /// <summary>
        /// Refine passes this to UndefinedElement so unknown children are reported against this
        /// field.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FingerprintImageSegmentPositionPolygon",
            Xml_Namespace.Biom);

        /// <summary>
        /// Mutable pair of unsigned coordinates, used only to detect repeated vertices in the
        /// uniqueness check.
        /// </summary>
        public class Point
        {
            #region Private Variables

            private uint _x;
            private uint _y;

            #endregion

            #region Constructor

            /// <summary>
            /// New Point
            /// </summary>
            public Point()
            {
            }

            /// <summary>
            /// The first argument becomes x and the second y, matching the horizontal-then-vertical
            /// order used when points are built.
            /// </summary>
            public Point(uint horizontal, uint vertical)
            {
                x = horizontal;
                y = vertical;
            }

            #endregion

            #region Public Properties

            public uint x
            {
                get { return _x; }
                set { _x = value; }
            }

            public uint y
            {
                get { return _y; }
                set { _y = value; }
            }

            #endregion

            #region Methods

            /// <summary>
            /// This overload takes a Point rather than overriding object.Equals, and it is what the
            /// LINQ lambda calls. Two points are equal only when both coordinates match, and p is
            /// dereferenced, so it must not be null.
            /// </summary>
            public bool Equals(Point p)
            {
                return x == p.x && y == p.y;
            }

            #endregion
        }

        public Type14_FingerprintImageSegmentPositionPolygon()
        {
        }

        public Type14_FingerprintImageSegmentPositionPolygon(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Set Field Number
            FieldNumber = 25;
            // Set Mnemonic
            Mnemonic = "ASEG";

            //Set Element Constraints
            CardinalityMin = 0;
            CardinalityMax = 5;

            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        PositionPolygonVertexQuantityBase.Info,
                                        PositionPolygonVertexBase.Info
                                    };

            Refine();
        }

        /// <summary>
        /// Tests Element
        /// </summary>
        public override void Test()
        {
            // The inherited tests run first, and the vertex check then appends its own result to
            // Results.
            base.Test();

            // PELSALIO Tests
            AddTestAsegVerticesUnique();
        }

        /// <summary>
        /// Refines the parsed XmlNodes into specific defined Elements.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // Each position code carries field number 25 and the "FRAS" label.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRAS"));
                }
                else if (node.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The vertex quantity receives this field's number together with the constant
                    // 3.
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 3));
                }
                else if (node.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The initializer runs after the constructor, so the minimum of three vertices
                    // overrides whatever minimum the constructor set.
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber) { CardinalityMin = 3 });
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #region PELSALIO Element Tests

        /// <summary>
        /// Adds at most one result per call: a warning for a bad coordinate, a warning for the
        /// first duplicate, or a pass with the vertex count.
        /// </summary>
        private void AddTestAsegVerticesUnique()
        {
            string name = TestNameFormat("Vertices Unique");

            // Coordinates are found by the Info of the horizontal and vertical coordinate value
            // elements, not by walking vertex elements, so the pairing below depends only on the
            // order GetElementsByNameAndType returns them in.
            Xml_Information horizontalInfo = PositionHorizontalCoordinateValueBase.Info;
            Xml_Information verticalInfo = PositionVerticalCoordinateValueBase.Info;

            //make sure axis counts are equal
            var horizontalElements = GetElementsByNameAndType<ValueElement>(horizontalInfo);
            var verticalElements = GetElementsByNameAndType<ValueElement>(verticalInfo);

            // If the two axes have different counts, the method returns without adding any result,
            // so no uniqueness outcome is recorded for that field.
            if (horizontalElements.Count != verticalElements.Count)
            {
                return;
            }

            var horizontalValues = new List<uint>();
            var verticalValues = new List<uint>();

            foreach (ValueElement ve in horizontalElements)
            {
                uint uintVal;
                // The first coordinate that cannot be read as an unsigned integer adds a warning
                // showing the raw text and ends the test; the remaining coordinates are not
                // checked.
                if (!ve.GetValueUint(out uintVal))
                {
                    Results.Add(
                        new Result(
                            eLevel.SUBFIELD,
                            name,
                            eResult.WARNING,
                            string.Format(
                                "<{0}> value ({1}) is not a positive Integer.",
                                horizontalInfo.FullyQualifiedElementName,
                                ve.GetValueString(ve.AllowWhiteSpace))));

                    return;
                }

                horizontalValues.Add(uintVal);
            }
            foreach (ValueElement ve in verticalElements)
            {
                uint uintVal;
                // Same rule for the vertical axis; a bad vertical value stops the test after all
                // horizontal values have parsed.
                if (!ve.GetValueUint(out uintVal))
                {
                    Results.Add(
                        new Result(
                            eLevel.SUBFIELD,
                            name,
                            eResult.WARNING,
                            string.Format(
                                "<{0}> value ({1}) is not a positive Integer.",
                                verticalInfo.FullyQualifiedElementName,
                                ve.GetValueString(ve.AllowWhiteSpace))));

                    return;
                }

                verticalValues.Add(uintVal);
            }

            if (horizontalValues.Count != verticalValues.Count)
            {
                return;
            }

            var points = new List<Point>();

            // Point i pairs the i-th horizontal value with the i-th vertical value.
            for (int i = 0; i < verticalValues.Count; i++)
            {
                var newPoint = new Point(horizontalValues[i], verticalValues[i]);
                // Each new point is compared with every earlier point. For vertices (10,20),
                // (30,40), (10,20), the third matches the first, which gives "Found duplicate
                // vertex (10,20)".
                Point ptDup = points.Where(pt => pt.Equals(newPoint)).FirstOrDefault();
                if (ptDup != null)
                {
                    string m = string.Format(
                        "Found duplicate vertex ({0},{1})",
                        ptDup.x,
                        ptDup.y);
                    Results.Add(
                        new Result(
                            eLevel.SUBFIELD,
                            name,
                            eResult.WARNING,
                            m));
                    // Only the first duplicate is reported; any later duplicates go unmentioned.
                    return;
                }

                points.Add(newPoint);
            }

            // Reached only when every pair is distinct. Three distinct vertices give "3 Unique
            // Vertices Found", and no coordinates at all give a pass with 0.
            Results.Add(
                new Result(
                    eLevel.SUBFIELD,
                    name,
                    eResult.PASS,
                    string.Format(
                        "{0} Unique Vertices Found",
                        points.Count())));
        }

        #endregion
    }
    #endregion
}
