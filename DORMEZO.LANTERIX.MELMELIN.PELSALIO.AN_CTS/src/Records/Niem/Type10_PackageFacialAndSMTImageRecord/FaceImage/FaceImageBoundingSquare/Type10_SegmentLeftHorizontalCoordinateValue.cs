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
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square, Segment Left Horizontal
    ///     Coordinate Value.
    /// </summary>
    [XmlInclude(typeof(Info_10_014_LHC_2011))]
    public class Type10_SegmentLeftHorizontalCoordinateValue : ValueElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("SegmentLeftHorizontalCoordinateValue", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_SegmentLeftHorizontalCoordinateValue()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        public Type10_SegmentLeftHorizontalCoordinateValue(XmlNode root) : base(root, 10)
        {
            // Exactly one left coordinate is allowed, so minimum and maximum are both 1. Only the
            // node constructor sets these; an instance made through the parameterless constructor
            // keeps the ValueElement defaults.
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
            // Returns a fresh Info_10_014_LHC_2011 with no arguments on each read. The type is
            // named in XmlInclude so XmlSerializer accepts it behind ValueDescriptions.
            get { return new Info_10_014_LHC_2011(); }
        }

        #endregion
    }
}
