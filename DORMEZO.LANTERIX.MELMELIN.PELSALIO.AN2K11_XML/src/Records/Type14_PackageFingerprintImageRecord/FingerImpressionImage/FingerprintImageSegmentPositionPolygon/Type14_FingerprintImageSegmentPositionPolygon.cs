/*
 * Models a fingerprint segment polygon group, which holds a finger position code, a vertex count
 * and the polygon's vertices. All three are required, and the group may appear up to 5 times.
 * Parse maps each child to its typed element, passing down this field's number and a minimum of 3
 * for the count and vertex elements. Test first runs the base checks and then a uniqueness check.
 * That check reads the horizontal and vertical coordinate values from the vertices, pairs them by
 * position in their lists, and reports an error at the first repeated pair.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage.FingerprintImageSegmentPositionPolygon
{
    /// <summary>
    /// These XmlInclude attributes list every concrete type Parse can add to Elements, so
    /// XmlSerializer can serialize the parsed children.
    /// </summary>
    [XmlInclude(typeof(Type14_FingerPositionCode))]
    [XmlInclude(typeof(PositionPolygonVertexQuantityBase))]
    [XmlInclude(typeof(PositionPolygonVertexBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type14_FingerprintImageSegmentPositionPolygon : FieldTypeElement
    {
        //<biom:FingerprintImageSegmentPositionPolygon>
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageSegmentPositionPolygon", Xml_Namespace.Biom);

        #region ---------- Constructors ----------

        public Type14_FingerprintImageSegmentPositionPolygon() { }

        public Type14_FingerprintImageSegmentPositionPolygon(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 25;
            Mnemonic = "ASEG";

            CardinalityMin = 0;
            // The group may appear from 0 to 5 times in its record.
            CardinalityMax = 5;
            MandatoryElements = new List<Xml_Information>
            {
                FingerPositionCodeBase.Info,
                PositionPolygonVertexQuantityBase.Info,
                PositionPolygonVertexBase.Info
            };

            // Parse passes FieldNumber into each child, so it has to run after the metadata above
            // is set.
            Parse();
        }

        #endregion ------ Constructors ----------

        #region ---------- Test ----------
        /// <summary>
        /// The uniqueness result is added after the base results, so it comes last in Results.
        /// </summary>
        public override void Test()
        {
            base.Test();

            AddTestAsegVerticesUnique();
        }

        #endregion ------ Test ----------

        #region -------------- Parser -------------
        public sealed override void Parse()
        {
            //traverse each node and line up the proper Elements/Fields.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == FingerPositionCodeBase.Info.FullyQualifiedElementName)
                {
                    // The position code is matched by its base Info name, but the Type14 subclass
                    // is built with "FRAS" for this field.
                    Elements.Add(new Type14_FingerPositionCode(node, RecordType, FieldNumber, "FRAS"));
                    continue;
                }

                if (node.Name == PositionPolygonVertexQuantityBase.Info.FullyQualifiedElementName)
                {
                    // The trailing 3 is given to the vertex quantity element; a polygon needs at
                    // least three vertices.
                    Elements.Add(new PositionPolygonVertexQuantityBase(node, RecordType, FieldNumber, 3));
                    continue;
                }

                if (node.Name == PositionPolygonVertexBase.Info.FullyQualifiedElementName)
                {
                    // The object initializer runs after the constructor, so CardinalityMin = 3
                    // replaces whatever the vertex element's constructor set.
                    Elements.Add(new PositionPolygonVertexBase(node, RecordType, FieldNumber) { CardinalityMin = 3 });
                    continue;
                }

                //Catch-all. If all else fails, it is an undefined element.
                if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }
        #endregion -------------- Parser -------------

        /// <summary>
        /// Gathers coordinate elements by name from the children, converts each one to uint, and
        /// builds points by matching list positions. It writes a single Error result and stops at
        /// the first bad value or the first duplicate; otherwise it writes one Ok result with the
        /// vertex count.
        /// </summary>
        private void AddTestAsegVerticesUnique()
        {
            var testName = TestNameFormat("Vertices Unique");

            var horizInfo = PositionHorizontalCoordinateValueBase.Info;
            var vertInfo = PositionVerticalCoordinateValueBase.Info;

            var horizontalVertices = GetElementsByNameAndType<ValueElement>(horizInfo, true);
            var verticalVertices = GetElementsByNameAndType<ValueElement>(vertInfo, true);

            // If the counts differ, the points cannot be paired by index, so the method returns
            // without adding any result.
            if (horizontalVertices.Count != verticalVertices.Count)
                return;

            var horizVertexValues = new List<uint>();
            var vertVertexValues = new List<uint>();

            foreach (var ve in horizontalVertices)
            {
                uint value;
                // GetValueUint fails for values that are not unsigned integers; the first failure
                // is reported with the raw string and ends the check.
                if (!ve.GetValueUint(out value, false))
                {
                    Results.Add(new Result(eLevel.L1, testName, eResult.Error,
                        string.Format("<{0}> value ({1}) is not a positive Integer.", horizInfo.FullyQualifiedElementName,
                            ve.GetValueString(ve.AllowWhiteSpace))));
                    return;
                }
                horizVertexValues.Add(value);
            }

            foreach (var ve in verticalVertices)
            {
                uint value;
                if (!ve.GetValueUint(out value, false))
                {
                    Results.Add(new Result(eLevel.L1, testName, eResult.Error,
                        string.Format("<{0}> value ({1}) is not a positive Integer.", vertInfo.FullyQualifiedElementName,
                            ve.GetValueString(ve.AllowWhiteSpace))));
                    return;
                }
                vertVertexValues.Add(value);
            }
            if (horizVertexValues.Count == vertVertexValues.Count)
            {
                var vertices = new List<Point>();

                // The i-th horizontal value is paired with the i-th vertical value, so the check
                // depends on both lists keeping document order.
                for (int i = 0; i < vertVertexValues.Count; i++)
                {
                    var newPoint = new Point(horizVertexValues[i], vertVertexValues[i]);
                    // Each new point is compared with every earlier one, so the work grows with
                    // the square of the vertex count. FirstOrDefault returns null when there is no
                    // match, which works because Point is a class.
                    var foundPoint = vertices.Where(pt => pt.Equals(newPoint)).FirstOrDefault();
                    if (foundPoint != null)
                    {
                        // For example, the vertices (10,20), (30,20) and (10,20) stop at the third
                        // point with "Found duplicate vertex (10,20)".
                        var msg = string.Format("Found duplicate vertex ({0},{1})", foundPoint.x, foundPoint.y);
                        Results.Add(new Result(eLevel.L1, testName, eResult.Error, msg));
                        return;
                    }
                    vertices.Add(newPoint);
                }

                // This point is reached only when no duplicate was found; the count reported is
                // the number of distinct vertices, which equals the number of pairs.
                Results.Add(new Result(eLevel.L1, testName, eResult.Ok,
                    string.Format("{0} Unique Vertices Found", vertices.Count())));
            }
        }

        /// <summary>
        /// An immutable coordinate pair used only for the duplicate check; its setters are private,
        /// so only the constructors assign the values.
        /// </summary>
        public class Point
        {
            private uint _x;
            private uint _y;

            public Point() {}

            public Point(uint horizontal, uint vertical)
            {
                x = horizontal;
                y = vertical;
            }

            public uint x
            {
                get { return _x; }
                private set { _x = value; }
            }

            public uint y
            {
                get { return _y; }
                private set { _y = value; }
            }

            /// <summary>
            /// This is an overload, not an override of object.Equals, so coordinate comparison
            /// applies only where a Point is passed directly, as in the Where lambda; a null
            /// argument would throw when p.x is read.
            /// </summary>
            public bool Equals(Point p)
            {
                return (x == p.x) && (y == p.y);
            }
        }
    }
}
