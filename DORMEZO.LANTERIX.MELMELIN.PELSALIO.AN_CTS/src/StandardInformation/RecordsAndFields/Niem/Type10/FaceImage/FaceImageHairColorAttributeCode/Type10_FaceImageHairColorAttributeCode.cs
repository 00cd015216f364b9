/*
 * Holds the hair colour attribute code value of a Type-10 face image record, with its allowed
 * values taken from the Info_10_028_SHC_2011 description. It sets only repeat bounds of 0 to 2 and
 * leaves the field number, mnemonic and value checks to the base class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageHairColorAttributeCode
{
    [XmlInclude(typeof(Info_10_028_SHC_2011))]
    public class Type10_FaceImageHairColorAttributeCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageHairColorAttributeCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageHairColorAttributeCode()
        {
        }

        /// <summary>
        /// No Refine call, field number or mnemonic is set here, only the repeat bounds.
        /// </summary>
        public Type10_FaceImageHairColorAttributeCode(XElement root, uint recType) : base(root, recType)
        {
            CardinalityMin = 0;
            CardinalityMax = 2;
        }

        /// <summary>
        /// A new description object is created on each access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_028_SHC_2011();

        public override void Test()
        {
            base.Test();
        }
    }
}
