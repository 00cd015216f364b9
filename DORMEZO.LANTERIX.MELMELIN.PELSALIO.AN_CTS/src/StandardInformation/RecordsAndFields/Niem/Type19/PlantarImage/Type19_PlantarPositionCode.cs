/*
 * Plantar position code element for Type 19 records that keeps the mnemonic its parent passes in
 * and checks that its value lies in the range 60 to 79 inclusive.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type19.PlantarImage
{
    /// <summary>
    /// Type19_PlantarPositionCode (jpg2k) = PlantarImage / ImageCharacteristicsQuality / PlantarPositionCode = ANPlantarPositionCodeT
    /// XMLFormat p65
    /// </summary>
    public class Type19_PlantarPositionCode : PlantarPositionCodeBase
    {
        public Type19_PlantarPositionCode()
        {
        }

        /// <summary>
        /// mnem is stored after the base constructor runs, so the caller's mnemonic, such as FRMP
        /// from the quality field, is the one kept.
        /// </summary>
        public Type19_PlantarPositionCode(XElement root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value", null);

            var value = GetValueString();
            // Level L1 check on the text value: for example, 60 and 79 pass, while 59 or 80 fail.
            return AssertTest.InclusiveRange(eLevel.L1, name, value, 60u, 79);
        }
    }
}
