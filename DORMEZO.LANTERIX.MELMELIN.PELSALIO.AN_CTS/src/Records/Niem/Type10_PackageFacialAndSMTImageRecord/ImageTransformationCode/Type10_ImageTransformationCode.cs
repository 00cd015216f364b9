/*
 * A value element for the Type-10 ImageTransformationCode in the Biom namespace. It takes its
 * values from Info_10_044_ITX_2011 and allows 0 to 18 occurrences.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode
{
    [XmlInclude(typeof(Info_10_044_ITX_2011))]
    // ReSharper disable once InconsistentNaming
    public class Type10_ImageTransformationCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "ImageTransformationCode", Xml_Namespace.Biom);

        /// <summary>
        /// Only the parsing constructor sets the cardinality, so an instance created this way keeps
        /// the base defaults.
        /// </summary>
        public Type10_ImageTransformationCode()
        {
        }

        public Type10_ImageTransformationCode(XmlNode root, uint recType) : base(root, recType)
        {
            // A minimum of 0 means the element may be absent, and a maximum of 18 caps how many
            // times it may repeat.
            CardinalityMin = 0;
            CardinalityMax = 18;
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is returned on each read.
            get { return new Info_10_044_ITX_2011(); }
        }
    }
}
