/*
 * Checks the occlusion category code inside the Type-10 occlusion field (field 45, mnemonic OCT).
 * The base constructor gets a single alphabetic character constraint. TestValue adds a level L1
 * check that the value is one of five fixed letters. No repeat bounds are set here, so those come
 * from the base class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageOcclusion
{
    public class Type10_FaceImageOcclusionCategoryCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "FaceImageOcclusionCategoryCode",
            Xml_Namespace.Biom);

        public Type10_FaceImageOcclusionCategoryCode()
        {
        }

        public Type10_FaceImageOcclusionCategoryCode(XElement root, uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 45;
            Mnemonic = "OCT";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var actual = TestNameFormat("Value");
            var expected = GetValueString(false);
            // The value from GetValueString(false) must match one of these five strings; a value
            // such as "X", outside the list, fails at level L1.
            return AssertTest.MemberOf(eLevel.L1, actual, expected, new String[]{"H", "S", "C", "R", "O"});
        }
    }
}
