/*
 * Finger position code for the Type-4 record. The constructor passes 4 to the base, allows 1 to 6
 * occurrences and restricts the text to 1 to 3 numeric characters. TestValue then checks the
 * number against the accepted ranges.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Collections.Generic;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.FingerprintImagePosition.FingerPositionCode
{
	public class Type04_FingerPositionCode : FingerPositionCodeBase
	{
		public Type04_FingerPositionCode()
		{
		}

		public Type04_FingerPositionCode(XmlNode root, uint recType)
			: base(root, recType, 4u)
		{
			CardinalityMin = 1u;
			CardinalityMax = 6u;
			CharFormat = new CharacterConstraints(1u, 3u, new Numeric());
		}

		protected override Result TestValue()
		{
			string fieldName = TestNameFormat(ValueTitle);
			// The accepted ranges are 0 to 15 and 255 to 255. For example, "7" and "255" pass,
			// while "16" fails because it falls between the two ranges.
			List<ValueRange> valueRange = new List<ValueRange>
			{
				new ValueRange(0, 15),
				new ValueRange(255, 255)
			};
			return AssertTest.MemberOfMultipleRanges(eLevel.L1, fieldName, GetValueString(AllowWhiteSpace), valueRange);
		}
	}
}
