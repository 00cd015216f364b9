/*
 * Checks a palm position code by testing its text against two numeric ranges, 20 to 38 and 81 to
 * 84, at level ONE. The constructor that takes a node also forwards a field number to the base and
 * stores the caller's mnemonic, so the same code type can report under different fields.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type15_PackagePalmprintImageRecord.PalmprintImage {
    public class Type15_PalmPositionCode : PalmPositionCodeBase {
        public Type15_PalmPositionCode() {
        }

        public Type15_PalmPositionCode(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum) {
            Mnemonic = mnem;
        }

        public override Result TestValue() {
            var name = TestNameFormat("Value");
            var in1 = GetValueString();
            var valueRangeList = new List<ValueRange>
            {
                new ValueRange(20, 38),
                new ValueRange(81, 84)
            };
            return AssertTest.MemberOfMultipleRanges(Enumerations.eLevel.ONE, name, in1, valueRangeList);
        }
    }
}
