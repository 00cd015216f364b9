/*
 * Validates a Type-15 palm position code whose field number comes from the parent field and whose
 * mnemonic comes from the caller. TestValue accepts at level L1 a value that falls in either of
 * two ranges, 20 to 38 or 81 to 84.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage
{
    public class Type15_PalmPositionCode : PalmPositionCodeBase
    {
        #region  Constructors

        public Type15_PalmPositionCode()
        {
            //Start of user code for default constructor
            //End of user code
        }

        public Type15_PalmPositionCode(XElement root, uint recType, uint fldNum, string mnem) : base(root, recType, fldNum)
        {
            // The mnemonic is set after the base constructor, so the caller's string replaces any
            // mnemonic the base assigned.
            Mnemonic = mnem;
        }

        #endregion

        #region Functionality

        public override Result TestValue()
        {
            string sName = this.TestNameFormat("Value");
            string sValue = this.GetValueString();
            List<ValueRange> validValues = new List<ValueRange>
            {
                new ValueRange(20, 38),
                new ValueRange(81, 84),
            };
            // For example, "21" and "82" pass, while "40" and "85" fall outside both ranges.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, sName, sValue, validValues);
        }
        #endregion
    }
}
