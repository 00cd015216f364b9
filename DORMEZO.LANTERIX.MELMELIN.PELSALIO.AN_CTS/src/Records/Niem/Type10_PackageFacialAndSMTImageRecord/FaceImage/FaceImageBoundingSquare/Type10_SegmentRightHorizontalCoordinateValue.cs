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
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square, Segment Right Horizontal
    ///     Coordinate Value.
    /// </summary>
    [XmlInclude(typeof(Info_10_014_RHC_2011))]
    public class Type10_SegmentRightHorizontalCoordinateValue : ValueElement
    {
        #region Fields

        /// <summary>
        ///     Information about the element(s).
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information("SegmentRightHorizontalCoordinateValue", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// </summary>
        public Type10_SegmentRightHorizontalCoordinateValue()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        public Type10_SegmentRightHorizontalCoordinateValue(XmlNode root) : base(root, 10)
        {
            // The right coordinate is required exactly once: minimum 1, maximum 1. These limits
            // apply only to instances read from a node, not to the parameterless constructor.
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
            // A new Info_10_014_RHC_2011 is created per get, without arguments. XmlInclude on the
            // class lets XmlSerializer handle this runtime type.
            get { return new Info_10_014_RHC_2011(); }
        }

        #endregion
    }
}
