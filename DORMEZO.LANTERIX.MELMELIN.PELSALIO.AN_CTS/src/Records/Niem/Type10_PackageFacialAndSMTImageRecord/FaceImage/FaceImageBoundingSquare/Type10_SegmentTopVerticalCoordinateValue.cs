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
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square, Segment Top Vertical
    ///     Coordinate Value.
    /// </summary>
    [XmlInclude(typeof(Info_10_014_TVC_2011))]
    public class Type10_SegmentTopVerticalCoordinateValue : ValueElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("SegmentTopVerticalCoordinateValue", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_SegmentTopVerticalCoordinateValue()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        public Type10_SegmentTopVerticalCoordinateValue(XmlNode root) : base(root, 10)
        {
            // Exactly one top coordinate is allowed, so both limits are 1. They are set only when
            // the element is built from a node; the parameterless constructor leaves the base
            // values.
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
            // Builds a fresh Info_10_014_TVC_2011 on every read, with no arguments. The XmlInclude
            // attribute lets XmlSerializer recognise it as the runtime type of ValueDescriptions.
            get { return new Info_10_014_TVC_2011(); }
        }

        #endregion
    }
}
