using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageCompressionAlgorithmCode
{
	public class Type04_ImageCompressionAlgorithmCode : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmCode",
			Xml_Namespace.Biom);

		public Type04_ImageCompressionAlgorithmCode()
		{
		}

		public Type04_ImageCompressionAlgorithmCode(XmlNode root, uint recType)
			: base(root, recType,
				new CharacterConstraints(1, 1,
					new Numeric()))
		{
			// Field 8 of the record; the constraint allows one digit only.
			FieldNumber = 8;
			Mnemonic = "GCA";
		}

		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			string testName = TestNameFormat(ValueTitle);
			// Codes 2 and 3 are still accepted but give a warning; 0 and 1 pass outright.
			var legacyAlgors = new List<string> { "2", "3" };
			var allowedAlgors = new List<string> { "0", "1" };

			var value = GetValueString(AllowWhiteSpace);
			Result result = AssertTest.MemberOf(eLevel.L3,
				testName, value,
				allowedAlgors.ToArray());
			Result resultlegacy = AssertTest.MemberOf(eLevel.L3,
				testName, value,
				legacyAlgors.ToArray());
			// An allowed value returns its passing result. A value in neither list returns the
			// failure from the allowed-code test, so the message lists 0 and 1.
			if (result.Results == eResult.Ok || resultlegacy.Results != eResult.Ok)
			{
				return result;
			}
			// A legacy value keeps its own result object, lowered to a warning and with the value
			// added to the message, e.g. "... Legacy value (2) present."
			resultlegacy.Results = eResult.Warning;
			resultlegacy.Message += string.Format(". Legacy value ({0}) present.", value);
			return resultlegacy;
		}
	}
}
