/*
 * A value element for the FeaturePointCategoryCode of a 3D face feature point, in the Biom
 * namespace. It supplies Info_10_032_FPT_2011 as its table of value descriptions and leaves all
 * testing to ValueElement.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImage3DFeaturePoint_2011
{
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Info_10_032_FPT_2011))]
    // ReSharper disable once InconsistentNaming
    public class FeaturePointCategoryCode3d : ValueElement
    {
        /// <summary>
        /// The XML local name is FeaturePointCategoryCode even though the class name ends in 3d;
        /// matching is done on this Info, not on the class name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FeaturePointCategoryCode", Xml_Namespace.Biom);

        public FeaturePointCategoryCode3d()
        {
        }

        public FeaturePointCategoryCode3d(XmlNode root, uint recType) : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on each read, so callers should not depend on
            // getting the same instance back.
            get { return new Info_10_032_FPT_2011(); }
        }

        /// <summary>
        /// Adds no checks of its own; every result comes from ValueElement.Test.
        /// </summary>
        public override void Test()
        {
            // Pass-through tests
            base.Test();
        }
    }
}
