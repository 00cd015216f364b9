/*
 * Describes the face image bounding category code, an optional, non-repeating value element whose
 * allowed values are described by Info_10_014_BBC_2011.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare
{
    /// <summary>
    /// XmlInclude tells XmlSerializer about the description type it may meet.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_014_BBC_2011))]
    public class Type10_FaceImageBoundingCategoryCode : ValueElement
    {
        public Type10_FaceImageBoundingCategoryCode()
        {
        }

        /// <summary>
        /// The record type is fixed at 10 here instead of being passed in by the caller.
        /// </summary>
        public Type10_FaceImageBoundingCategoryCode(XmlNode root) : base(root, 10)
        {
            CardinalityMin = 0u;
            CardinalityMax = 1u;
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read of the property.
            get { return new Info_10_014_BBC_2011(); }
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageBoundingCategoryCode", Xml_Namespace.Biom);
    }
}
