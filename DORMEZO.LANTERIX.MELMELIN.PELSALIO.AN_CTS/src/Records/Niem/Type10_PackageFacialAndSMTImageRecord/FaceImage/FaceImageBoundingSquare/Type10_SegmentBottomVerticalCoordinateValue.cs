#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare
{
    /// <summary>
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square, Segment Bottom Vertical
    ///     Coordinate Value.
    /// </summary>
    [XmlInclude(typeof(Info_10_014_BVC_2011))]
    public class Type10_SegmentBottomVerticalCoordinateValue : ValueElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("SegmentBottomVerticalCoordinateValue", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_SegmentBottomVerticalCoordinateValue()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        public Type10_SegmentBottomVerticalCoordinateValue(XmlNode root) : base(root, 10)
        {
            // The bottom coordinate must occur exactly once, so minimum and maximum are both 1.
            // The limits are set only when built from a node; the parameterless constructor leaves
            // whatever ValueElement sets.
            CardinalityMin = 1;
            CardinalityMax = 1;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the ANSI/PELSALIO standard description.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new Info_10_014_BVC_2011 is built on every get and needs no arguments. The
            // XmlInclude on the class lets XmlSerializer write it as the runtime type of
            // ValueDescriptions.
            get { return new Info_10_014_BVC_2011(); }
        }

        #endregion
    }
}
