/*
 * Finger position code element that checks its value against a list of value ranges. The list
 * defaults to 1–10 and 16–17 and can be replaced through the five-argument constructor. TestValue
 * passes the list and the element's value string to AssertTest.MemberOfMultipleRanges.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage
{
    public class Type14_FingerPositionCode : FingerPositionCodeBase
    {
        /// <summary>
        /// Default ranges, used when no list or an empty list is supplied.
        /// </summary>
        private readonly List<ValueRange> _validValues = new List<ValueRange>
        {
            new ValueRange(1, 10),
            new ValueRange(16, 17)
        };

        public Type14_FingerPositionCode()
        {
        }

        public Type14_FingerPositionCode(XElement root, uint recType, uint fldNum, string mnem) : base(root, recType,
            fldNum)
        {
            Mnemonic = mnem;
        }

        public Type14_FingerPositionCode(XElement root, uint recType, uint fldNum, string mnem,
            List<ValueRange> validValues) : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
            // A null or empty list keeps the defaults, so a caller cannot clear the ranges
            // entirely.
            if (validValues != null && validValues.Count > 0)
            {
                _validValues = validValues;
            }
        }

        /// <summary>
        /// The check runs at level L1. With the defaults, 5 and 17 lie inside the ranges, while 12
        /// lies between them.
        /// </summary>
        public override Result TestValue()
        {
            const string testName = "Value";
            string testDescription = TestNameFormat(testName, null);
            string actualValue = GetValueString(false);
            return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.AssertTest.MemberOfMultipleRanges(eLevel.L1, testDescription, actualValue, _validValues);
        }
    }
}
