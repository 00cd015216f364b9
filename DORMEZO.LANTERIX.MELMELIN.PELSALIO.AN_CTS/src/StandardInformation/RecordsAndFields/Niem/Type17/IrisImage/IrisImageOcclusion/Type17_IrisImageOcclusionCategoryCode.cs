/*
 * Parses the occlusion category code as a value of exactly one alphabetic character, labelled
 * field 37 with mnemonic "OCT". At level L1 it checks that the value is one of five fixed letters.
 * Test adds nothing and only defers to the base class.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage.IrisImageOcclusion
{
    public class Type17_IrisImageOcclusionCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisImageOcclusionCategoryCode",
            Xml_Namespace.Biom);

        public Type17_IrisImageOcclusionCategoryCode()
        {
        }

        public Type17_IrisImageOcclusionCategoryCode(XElement root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 37;
            Mnemonic = "OCT";
        }

        public override void Test()
        {
            base.Test();
        }

        #region Assert Actions

        public override Result TestValue()
        {
            string attMbr = TestNameFormat("Value");
            string eleValTxt = GetValueString();
            // The list is rebuilt on each call; "S" passes, while "X", or any letter not among
            // these five, fails.
            var tblSnmOccCat = new[] {"L", "S", "C", "R", "O"};
            return (AssertTest.MemberOf(eLevel.L1, attMbr, eleValTxt, tblSnmOccCat));
        }

        #endregion
    }
}
