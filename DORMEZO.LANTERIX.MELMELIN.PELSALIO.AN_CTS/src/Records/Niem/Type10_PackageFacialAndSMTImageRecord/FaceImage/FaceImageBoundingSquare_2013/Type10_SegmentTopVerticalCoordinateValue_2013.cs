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
    ///     Type 10 Package Facial and SMT Image Record, Face Image, Face Image Bounding Square, Segment Top Vertical
    ///     Coordinate Value.
    /// </summary>
    [XmlInclude(typeof(Info_10_014_TVC_2013))]
    public class Type10_SegmentTopVerticalCoordinateValue_2013 : ValueElement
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
        public Type10_SegmentTopVerticalCoordinateValue_2013()
        {
        }

        /// <summary>
        /// </summary>
        /// <param name="root">Node from the Xml document.</param>
        public Type10_SegmentTopVerticalCoordinateValue_2013(XmlNode root) : base(root, 10)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the ANSI/PELSALIO standard description.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // Returns a new Info_10_014_TVC_2013 on each get, built without arguments, so the
            // description is the same for every instance. Listing the type in XmlInclude lets
            // XmlSerializer handle it as the runtime type of ValueDescriptions.
            get { return new Info_10_014_TVC_2013(); }
        }

        #endregion
    }
}
