/*
 * Represents the radiograph image series text child of the dental radiograph field as a
 * ValueElement described by Info_22_103_RIIS_2013. It may appear at most once and is never
 * required. Both constructors set these bounds after the base has run.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22.NonPhotographicImageryDetail.DentalRadiographImageInformation
{
    /// <summary>
    /// Registers the description type with XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(Info_22_103_RIIS_2013))]
    public class Type22_RadiographImageSeriesText_2013 : ValueElement
    {
        #region Static Properties

        public static readonly Xml_Information Info =
            new Xml_Information("RadiographImageSeriesText", Xml_Namespace.Biom);

        public override ValueDescriptions ValueDescriptions
        {
            // Returns a fresh description object on every read.
            get { return new Info_22_103_RIIS_2013(); }
        }

        #endregion Static Properties

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Type22_RadiographImageSeriesText_2013()
        {
            // Both constructors set 0 and 1, so an instance made by XmlSerializer reports the same
            // bounds as one built from XML.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root"></param>
        /// <param name="recType"></param>
        public Type22_RadiographImageSeriesText_2013(XElement root, uint recType)
            : base(root, recType)
        {
            // Runs after ValueElement's constructor, so these values replace any bounds the base
            // assigned.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion Constructors
    }
}
