/*
 * Narrows the shared compression algorithm text for iris images. After the base constructor,
 * CharFormat is replaced with a 3-to-4 character alphanumeric constraint, and TestValue accepts
 * only four names at level L1.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_ImageCompressionAlgorithmText : ImageCompressionAlgorithmTextBase
    {
        public Type17_ImageCompressionAlgorithmText()
        {
        }

        public Type17_ImageCompressionAlgorithmText(XElement root, uint recType) : base(root, recType)
        {
            // Assigned after the base constructor runs, so it overrides whatever format the base
            // set. Every listed name fits it, from "JP2" and "PNG" at 3 characters to "NONE" and
            // "JP2L" at 4.
            CharFormat = new CharacterConstraints(3, 4, new Alphanumeric());
        }

        #region Assert Actions

        public override Result TestValue()
        {
            string attMbr = TestNameFormat("Value");
            string eleValTxt = GetValueString();
            var tblSnmChrSet = new[] {"NONE", "JP2", "JP2L", "PNG"};
            return (AssertTest.MemberOf(eLevel.L1, attMbr, eleValTxt, tblSnmChrSet));
        }

        #endregion
    }
}
