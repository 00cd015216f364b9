/*
 * Turns the children of a face image bounding square node into typed element objects. Refine walks
 * the node's direct children in document order and matches each by name. The category code and the
 * four segment coordinates (top, bottom, left and right) are wrapped in their 2013 value classes,
 * each of which fixes record type 10 in its own constructor. Any other child except a comment
 * becomes an UndefinedElement built with this container's Info and RecordType. The node-taking
 * constructor only forwards to the inherited constructor.
 */
#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare_2013
{
    /// <summary>
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square.
    /// </summary>
    [XmlInclude(typeof(Type10_SegmentRightHorizontalCoordinateValue_2013))]
    [XmlInclude(typeof(Type10_SegmentBottomVerticalCoordinateValue_2013))]
    [XmlInclude(typeof(Type10_SegmentLeftHorizontalCoordinateValue_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_FaceImageBoundingCategoryCode_2013))]
    [XmlInclude(typeof(Type10_SegmentTopVerticalCoordinateValue_2013))]
    public class Type10_FaceImageBoundingSquare_2013 : Type10_FaceImageBoundingSquare
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingSquare", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_FaceImageBoundingSquare_2013()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        /// <param name="recType">Record type of the element it is in.</param>
        public Type10_FaceImageBoundingSquare_2013(XmlNode root, uint recType) : base(root, recType)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// </summary>
        public override sealed void Refine()
        {
            // Only direct children are visited. Elements is appended to and never cleared here, so
            // each call adds one entry per child, and two children with the same name each get
            // their own entry.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // XmlNode.Name is the qualified name including any prefix, so a child matches only
                // when its full name equals what FullyQualifiedElementName gives for that class's
                // Info.
                if (node.Name == Type10_FaceImageBoundingCategoryCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_FaceImageBoundingCategoryCode_2013(node));
                }
                else if (node.Name == Type10_SegmentBottomVerticalCoordinateValue_2013.Info.FullyQualifiedElementName)
                {
                    // The coordinate wrappers take only the node and pass record type 10
                    // themselves, so RecordType is not handed to them.
                    Elements.Add(new Type10_SegmentBottomVerticalCoordinateValue_2013(node));
                }
                else if (node.Name == Type10_SegmentLeftHorizontalCoordinateValue_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentLeftHorizontalCoordinateValue_2013(node));
                }
                else if (node.Name == Type10_SegmentRightHorizontalCoordinateValue_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentRightHorizontalCoordinateValue_2013(node));
                }
                else if (node.Name == Type10_SegmentTopVerticalCoordinateValue_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_SegmentTopVerticalCoordinateValue_2013(node));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    // Comment nodes are skipped. Every other unmatched child, including text nodes
                    // named "#text", is kept as an UndefinedElement rather than dropped.
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
