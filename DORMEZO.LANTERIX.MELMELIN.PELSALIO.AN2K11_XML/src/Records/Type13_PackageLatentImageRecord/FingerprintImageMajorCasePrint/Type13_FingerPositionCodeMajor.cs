/*
 * Specializes the finger position code for field 14, allowing zero to nine occurrences under the
 * mnemonic PDF. TestValue replaces the inherited check with a test of whether the value falls in a
 * fixed set of ranges.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerprintImageMajorCasePrint
{
	using System.Collections.Generic;
	using System.Xml;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

	public class Type13_FingerPositionCodeMajor : FingerPositionCodeBase
	{
		public Type13_FingerPositionCodeMajor()
		{
		}

		public Type13_FingerPositionCodeMajor(XmlNode root, uint recType) : base(root, recType, 14)
		{
			Mnemonic = "PDF";
			CardinalityMin = 0;
			CardinalityMax = 9;
		}

		protected override Result TestValue()
		{
			var valTitle = TestNameFormat(ValueTitle);
			// Accepted codes are 0 through 10, 16 and 17. The single-value ranges let 16 and 17
			// pass while 11 to 15 fail.
			var rngs = new List<ValueRange>(new List<ValueRange>
			{
				new ValueRange(0, 10),
				new ValueRange(16, 16),
				new ValueRange(17, 17)
			});
			var fldVal = GetValueString(AllowWhiteSpace);

			return Library.AssertTest.MemberOfMultipleRanges(eLevel.L1, valTitle, fldVal, rngs);
		}
	}
}
