#region Dependencies

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare_2013
{
    /// <summary>
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square, Segment Bottom Vertical
    ///     Coordinate Value.
    /// </summary>
    [XmlInclude(typeof(Info_10_014_BVC_2013))]
    public class Type10_SegmentBottomVerticalCoordinateValue_2013 : ValueElement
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
        public Type10_SegmentBottomVerticalCoordinateValue_2013()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        public Type10_SegmentBottomVerticalCoordinateValue_2013(XmlNode root) : base(root, 10)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the ANSI/PELSALIO standard description.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // Like the other 2013 coordinates, this description is field 10.014's own. A new
            // description object is created on every read, so callers never share one instance
            // through this property.
            get { return new Info_10_014_BVC_2013(); }
        }

        #endregion
    }
}
