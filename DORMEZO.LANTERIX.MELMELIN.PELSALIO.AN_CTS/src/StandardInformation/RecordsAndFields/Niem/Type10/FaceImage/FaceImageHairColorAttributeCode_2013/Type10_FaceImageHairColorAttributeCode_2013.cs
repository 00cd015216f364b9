/*
 * Variant of the hair colour attribute code whose only change is the value description. It swaps
 * in Info_10_028_SHC_2013 and inherits everything else, including the repeat bounds of 0 to 2 set
 * by the base constructor.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageHairColorAttributeCode_2013
{
    [XmlInclude(typeof(Info_10_028_SHC_2013))]
    public class Type10_FaceImageHairColorAttributeCode_2013 : Type10.FaceImage.FaceImageHairColorAttributeCode.Type10_FaceImageHairColorAttributeCode
    {
        /// <summary>
        /// Same name and namespace as the base Info; this static field hides the inherited one, so
        /// code reaching Info through this type still matches the same element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageHairColorAttributeCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageHairColorAttributeCode_2013()
        {
        }

        public Type10_FaceImageHairColorAttributeCode_2013(XElement root, uint recType) : base(root, recType)
        {
        }

        public override ValueDescriptions ValueDescriptions => new Info_10_028_SHC_2013();

        public override void Test()
        {
            base.Test();
        }
    }
}
