using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageOcclusion
{
    /// <summary>
    /// Occlusion type (OCT) of field 17.037: L, S, C, R or O.
    /// </summary>
    public class Type17_IrisImageOcclusionCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageOcclusionCategoryCode", Xml_Namespace.Biom);

        public Type17_IrisImageOcclusionCategoryCode() : base() { }

        public Type17_IrisImageOcclusionCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 37;
            Mnemonic = "OCT";
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string assertionName = TestNameFormat(ValueTitle, null);
            return AssertTest.MemberOf(eLevel.L1, assertionName, GetValueString(AllowWhiteSpace), new[] { "L", "S", "C", "R", "O" });
        }
    }
}
