/*
 * Describes the category code of one 3D face feature point. It sets no bounds or field number of
 * its own and takes its allowed values from Info_10_032_FPT_2011.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(IdentificationID))]
    [XmlInclude(typeof(Info_10_032_FPT_2011))]

    public class FeaturePointCategoryCode3d : ValueElement
    {
        /// <summary>
        /// The parent Type10_FaceImage3DFeaturePoint_2011 matches child nodes against this
        /// qualified name and lists it among its mandatory elements.
        /// </summary>
        public static new readonly Xml_Information Info =
            new("FeaturePointCategoryCode",Xml_Namespace.Biom);
        public FeaturePointCategoryCode3d()
        {
        }

        /// <summary>
        /// Unlike its coordinate siblings it receives no field number, since the parent passes only
        /// the record type.
        /// </summary>
        public FeaturePointCategoryCode3d(XElement root, uint recType) : base(root, recType)
        { }

        public override ValueDescriptions ValueDescriptions => new Info_10_032_FPT_2011();

        /// <summary>
        /// Adds nothing to the base checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
