using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage
{
    /// <summary>
    /// Palm position of a Type-15 image: 20 to 38 or 81 to 84.
    /// </summary>
    public class Type15_PalmPositionCode : PalmPositionCodeBase
    {
        public Type15_PalmPositionCode()
        {
        }

        public Type15_PalmPositionCode(XmlNode root, uint recType, uint fldNum, string mnem)
            : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
        }

        protected override Result TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            var valueRangeList = new List<ValueRange>
            {
                new ValueRange(20, 38),
                new ValueRange(81, 84)
            };
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, GetValueString(AllowWhiteSpace), valueRangeList);
        }
    }
}
