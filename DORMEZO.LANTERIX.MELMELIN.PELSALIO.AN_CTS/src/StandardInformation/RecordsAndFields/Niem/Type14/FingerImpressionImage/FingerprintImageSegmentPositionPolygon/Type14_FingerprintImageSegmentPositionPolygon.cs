/*
 * Models a fingerprint segment field whose position is given as a polygon, with field number 25
 * and mnemonic ASEG. The constructor sets the field metadata first and then calls Refine. Refine
 * wraps each child XML node in a typed element, or in an UndefinedElement if the name is not
 * recognized. Test adds a check that no two polygon vertices share the same coordinates. That
 * check pairs the i-th horizontal coordinate with the i-th vertical coordinate and reports the
 * first duplicate it finds.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImageSegmentPositionPolygon
{
    /// <summary>
    /// The XmlInclude attributes register the concrete child element types, so XmlSerializer can
    /// handle them when they appear in the Elements collection.
    /// </summary>
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    public class Type14_FingerprintImageSegmentPositionPolygon : FieldTypeElement
    {
        public Type14_FingerprintImageSegmentPositionPolygon()
        {
        }

        public Type14_FingerprintImageSegmentPositionPolygon(XElement root, UInt32 recType) : base(root, recType)
        {
            // FieldNumber must be assigned before Refine runs, because Refine passes it to every
            // child element it creates.
            FieldNumber = 25;
            Mnemonic = @"ASEG";
            CardinalityMin = 0;
            CardinalityMax = 5;

            MandatoryElements = new List<Xml_Information>
                                    {
                                        FingerPositionCodeBase.Info,
                                        PositionPolygonVertexQuantityBase.Info,
                                        PositionPolygonVertexBase.Info
                                    };

            // Refine depends on RootNode and on the metadata set above, so it has to be the
            // constructor's last step.
            Refine();
        }

        public sealed override void Refine()
        {
            // Only direct children of RootNode are examined, in document order. Comment nodes are
            // skipped, and unknown names become UndefinedElement entries instead of being dropped.
            foreach (XElement node in RootNode.Elements())
            {
                if (node.FullyQualifiedName() == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The square-segment field uses the same finger position code class, but
                    // passes a different string argument.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, @"FRAS"));
                }
                else if (node.FullyQualifiedName() == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 3));
                }
                else if (node.FullyQualifiedName() == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the constructor, so this minimum
                    // cardinality of 3 replaces whatever value the constructor assigned.
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber) { CardinalityMin = 3 });
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        public static readonly Xml_Information Info = new Xml_Information(@"FingerprintImageSegmentPositionPolygon", Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
            // The vertex check runs after the base tests and appends its own Result to the same
            // Results list.
            AddTestAsegVerticesUnique();
        }

        /// <summary>
        /// Point is a simple coordinate pair with value comparison, used only to detect repeated
        /// vertices.
        /// </summary>
        public class Point
        {
            private UInt32 m_x;
            private UInt32 m_y;

            public Point()
            {
            }

            public Point(UInt32 horizontal, UInt32 vertical)
            {
                x = horizontal;
                y = vertical;
            }

            public UInt32 x
            {
                get { return m_x; }
                set { m_x = value; }
            }

            public UInt32 y
            {
                get { return m_y; }
                set { m_y = value; }
            }

            /// <summary>
            /// This is an overload, not an override of object.Equals. Value comparison happens only
            /// when it is called with a Point-typed argument, as the duplicate search does. A null
            /// argument would throw.
            /// </summary>
            public bool Equals(Point p)
            {
                return x == p.x && y == p.y;
            }
        }

        private void AddTestAsegVerticesUnique()
        {
            string testName = TestNameFormat(@"Vertices Unique");

            Xml_Information horizInfo = PositionHorizontalCoordinateValueBase.Info;
            Xml_Information vertInfo = PositionVerticalCoordinateValueBase.Info;

            List<ValueElement> elementsH = GetElementsByNameAndType<ValueElement>(horizInfo);
            List<ValueElement> elementsV = GetElementsByNameAndType<ValueElement>(vertInfo);
            // If the horizontal and vertical counts differ, the test returns without adding any
            // Result, so mismatched coordinate lists give neither Ok nor Error.
            if (elementsH.Count != elementsV.Count) return;


            List<UInt32> horizontalVertices = new List<UInt32>();
            List<UInt32> verticalVertices = new List<UInt32>();

            foreach (ValueElement h in elementsH.ToList())
            {
                UInt32 tempValue;
                // On the first value that does not parse as UInt32, a single Error is recorded and
                // the test stops. Later values and the duplicate search are skipped.
                if (!h.GetValueUint(out tempValue))
                {
                    Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                        string.Format(@"<{0}> value ({1}) is not a positive Integer.", horizInfo.FullyQualifiedElementName, h.GetValueString(h.AllowWhiteSpace))));
                    return;
                }
                horizontalVertices.Add(tempValue);
            }


            foreach (ValueElement v in elementsV.ToList())
            {
                UInt32 tempValue;
                if (!v.GetValueUint(out tempValue))
                {
                    Results.Add(new Result(eLevel.L2, testName, eResult.Error,
                        string.Format(@"<{0}> value ({1}) is not a positive Integer.", vertInfo.FullyQualifiedElementName, v.GetValueString(v.AllowWhiteSpace))));
                    return;
                }
                verticalVertices.Add(tempValue);
            }

            // Both lists are filled to the lengths of their element lists, which were already
            // checked as equal above. This comparison therefore only repeats that guard.
            if (horizontalVertices.Count != verticalVertices.Count)
                return;

            // Compile a List of the vertices
            List<Point> vertices = new List<Point>();
            // Vertices are paired by index. With horizontal values 10, 20, 10 and vertical values
            // 5, 5, 5, the points are (10,5), (20,5) and (10,5). The third point matches the
            // first, so the test reports a duplicate vertex at (10,5).
            for (int i = 0; i < verticalVertices.Count; i++ )
            {
                Point newPoint = new Point(horizontalVertices[i], verticalVertices[i]);
                // Each new point is compared with all earlier points by a linear scan, so the work
                // grows quadratically with the number of vertices.
                Point foundPoint = vertices.Where(pt => pt.Equals(newPoint)).FirstOrDefault();
                if (foundPoint != null)
                {
                    string detail = string.Format(@"Found duplicate vertex ({0},{1})", foundPoint.x, foundPoint.y);
                    Results.Add(new Result(eLevel.L2, testName, eResult.Error, detail));
                    // Only the first duplicate is reported. Later duplicates produce no further
                    // Results.
                    return;
                }
                vertices.Add(newPoint);
            }

            // Found no duplicate Vertices
            Results.Add(new Result(eLevel.L2, testName, eResult.Ok, string.Format(@"{0} Unique Vertices Found", vertices.Count())));
        }
    }
}
