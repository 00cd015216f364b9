/*
 * Parses one polygon vertex from XML into child elements. The initializing constructor stores the
 * field number, sets the cardinality bounds and the two mandatory coordinate children, and then
 * calls Parse. Parse walks the root node's children and wraps each one as a horizontal coordinate,
 * a vertical coordinate or an undefined element, skipping comment nodes. The stored field number
 * is handed to both coordinate children.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;


    /// <summary>A polygon vertex made of a horizontal and a vertical coordinate.</summary>
    [XmlInclude(typeof(PositionHorizontalCoordinateValueBase))]
    [XmlInclude(typeof(PositionVerticalCoordinateValueBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class PositionPolygonVertexBase : ContainerElement
    {
        #region XML Information
        /// <summary>XML Element Static Information</summary>
        new public static readonly Xml_Information Info = new Xml_Information("PositionPolygonVertex", Xml_Namespace.Biom);
        #endregion XML Information

        /// <summary>Field number the vertex belongs to</summary>
        protected uint FieldNumber;


        #region Constructors
        /// <summary>Default constructor of PositionPolygonVertex</summary>
        public PositionPolygonVertexBase()
            : base()
        { }

        /// <summary>Constructor of PositionPolygonVertex with initialization parameters</summary>
        public PositionPolygonVertexBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType)
        {
            // This must be set before the Parse call below, because Parse passes FieldNumber to
            // every coordinate child it builds.
            FieldNumber = fldNum;

            // The vertex element is allowed to occur between 2 and 99 times.
            CardinalityMin = 2;
            CardinalityMax = 99;

            MandatoryElements = new List<Xml_Information>()
            {
                PositionHorizontalCoordinateValueBase.Info,
                PositionVerticalCoordinateValueBase.Info
            };

            this.Parse();
        }
        #endregion Constructors


        #region Test and Parse

        public sealed override void Parse()
        {
            // Children are handled in document order, and a duplicate coordinate is added again
            // rather than rejected.
            foreach (XmlNode e in this.RootNode.ChildNodes)
            {
                if (e.Name == PositionHorizontalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new PositionHorizontalCoordinateValueBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name == PositionVerticalCoordinateValueBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new PositionVerticalCoordinateValueBase(e, this.RecordType, this.FieldNumber));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    // Unexpected nodes are kept as UndefinedElement objects rather than dropped.
                    // Info here always binds to this class's static field, including when a
                    // subclass runs this sealed Parse.
                    this.Elements.Add(new UndefinedElement(e, Info, this.RecordType));
                }
            }
        }
        #endregion Test and Parse
    }
}
