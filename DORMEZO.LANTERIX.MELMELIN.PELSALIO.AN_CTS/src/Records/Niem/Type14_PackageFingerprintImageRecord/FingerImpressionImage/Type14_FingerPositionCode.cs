/*
 * Value element for a finger position code whose text is checked against a set of numeric ranges.
 * It uses a default set unless the caller passes its own non-empty list, and the field number and
 * mnemonic come from the caller.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
	public class Type14_FingerPositionCode : FingerPositionCodeBase
	{
		/// <summary>
		/// Default ranges 1 to 10 and 16 to 17, kept by the constructor without a list and whenever
		/// a null or empty list is passed.
		/// </summary>
		private readonly List<ValueRange> _validValues = new List<ValueRange>
		{
			new ValueRange(1, 10),
			new ValueRange(16, 17)
		};

		public Type14_FingerPositionCode()
		{}

		public Type14_FingerPositionCode(XmlNode root, uint recType, uint fldNum, string mnem) : base(root, recType, fldNum)
		{
			Mnemonic = mnem;
		}

		public Type14_FingerPositionCode(XmlNode root, uint recType, uint fldNum, string mnem, List<ValueRange> validValues) : base(root, recType, fldNum)
        {
            Mnemonic = mnem;
            if(validValues != null && validValues.Count > 0)
                _validValues = validValues;
        }

		/// <summary>
		/// Reads the element's text and checks it against all ranges in _validValues as one
		/// membership test, reported at field level.
		/// </summary>
		public override Result TestValue()
		{
            string testName = TestNameFormat("Value", null);
            string value = GetValueString();

            return AssertTest.MemberOfMultipleRanges(Enumerations.eLevel.FLD, testName, value, _validValues);
        }
    }
}
