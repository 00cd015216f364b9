/*
 * A 2013 variant of the Type-10 ImageTransformationCode element that reuses the parent's parsing
 * and the 0 to 18 cardinality. It replaces only the value table, with Info_10_044_ITX_2013.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageTransformationCode_2013
{
    [XmlInclude(typeof(Info_10_044_ITX_2013))]
    // ReSharper disable once InconsistentNaming
    public class Type10_ImageTransformationCode_2013 : Type10_ImageTransformationCode
    {
        /// <summary>
        /// This declares its own static Info with the same name and namespace as the parent's, so
        /// code that reads Type10_ImageTransformationCode_2013.Info gets this instance.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "ImageTransformationCode", Xml_Namespace.Biom);

        public Type10_ImageTransformationCode_2013()
        {
        }

        /// <summary>
        /// The base constructor sets the cardinality to a minimum of 0 and a maximum of 18.
        /// </summary>
        public Type10_ImageTransformationCode_2013(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // Because this overrides the property, parent-class code that reads ValueDescriptions
            // gets the 2013 table.
            get { return new Info_10_044_ITX_2013(); }
        }
    }
}
