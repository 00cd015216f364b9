/*
 * Value element for the 2013 face image bounding category code. It fixes its record type to 10 and
 * takes its value descriptions from Info_10_014_BBC_2013. It derives directly from ValueElement,
 * not from the earlier category code type.
 */
using System.Xml;
using System.Xml.Serialization;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.MapLookupStore;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using PELSALIO_CORE;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundingSquare_2013
{
    [XmlInclude(typeof(Info_10_014_BBC_2013))]
    public class Type10_FaceImageBoundingCategoryCode_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageBoundingCategoryCode", Xml_Namespace.Biom);
        public Type10_FaceImageBoundingCategoryCode_2013()
            {}
        /// <summary>
        /// Record type 10 is passed to the base whatever the context, so callers supply only the
        /// node. The element may appear once or not at all.
        /// </summary>
        public Type10_FaceImageBoundingCategoryCode_2013(XmlNode root) : base(root, 10)
        {
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        public override ValueDescriptions ValueDescriptions
        {
            // A new descriptions object is built on each read.
            get { return new Info_10_014_BBC_2013(); }
        }
    }
}
