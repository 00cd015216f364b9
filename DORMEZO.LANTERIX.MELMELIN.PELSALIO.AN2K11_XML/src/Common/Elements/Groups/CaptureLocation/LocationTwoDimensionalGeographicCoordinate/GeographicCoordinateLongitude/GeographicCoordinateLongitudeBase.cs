/*
 * Builds the in-memory form of one GeographicCoordinateLongitude XML node. The node-taking
 * constructor sets the cardinality and then walks the node's children once. Each child becomes a
 * degree, minute or second value object, or an UndefinedElement, and is appended to the inherited
 * Elements list in document order. All parsing happens during construction, so this class parses
 * nothing for an object made with the parameterless constructor.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeSecondValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude
{
    /// <summary>
    /// Tells XmlSerializer about these concrete element types so it can write them where a more
    /// general element type is declared.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(LongitudeDegreeValueBase))]
    [XmlInclude(typeof(LongitudeMinuteValueBase))]
    [XmlInclude(typeof(LongitudeSecondValueBase))]
    public class GeographicCoordinateLongitudeBase : ContainerElement
    {
        /// <summary>
        /// Parents compare child node names with Info.FullyQualifiedElementName, so the name and
        /// namespace here decide which nodes reach this class; note that it uses Xml_Namespace.Nc,
        /// while its parent uses Biom.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "GeographicCoordinateLongitude",
            Xml_Namespace.Nc
            );

        #region Constructors

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor; this one runs no Parse.
        /// </summary>
        public GeographicCoordinateLongitudeBase()
        {
        }

        public GeographicCoordinateLongitudeBase(XmlNode root, uint recType) : base(root, recType)
        {
            // Zero or one occurrence; set before Parse runs.
            CardinalityMin = 0;
            CardinalityMax = 1;
            Parse();
        }

        #endregion

        #region Parse

        public sealed override void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                // Each test is an exact string comparison with the node's qualified name, prefix
                // included, so a child written with another prefix matches no branch and becomes
                // an UndefinedElement; every match is added, so a repeated child gives repeated
                // entries.
                if (e.Name == LongitudeDegreeValueBase.Info.FullyQualifiedElementName) 
                    Elements.Add(new LongitudeDegreeValueBase(e, RecordType));
                else if (e.Name == LongitudeMinuteValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new LongitudeMinuteValueBase(e, RecordType));
                else if (e.Name == LongitudeSecondValueBase.Info.FullyQualifiedElementName)
                    Elements.Add(new LongitudeSecondValueBase(e, RecordType));
                else if (e.Name != An2K11_Xml.CommentId)
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
            }
        }
        #endregion
    }
}
