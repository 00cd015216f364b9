/*
 * Validates the vertical line length of a Type 4 fingerprint image, taking parsing and the
 * remaining checks from the shared base and supplying only the range test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type04_PackageHighResolutionGrayscaleImageRecord.FingerprintImage.ImageVerticalLineLengthPixelQuantity
{
	public class Type04_ImageVerticalLineLengthPixelQuantity : ImageVerticalLineLengthPixelQuantityBase
	{
		public Type04_ImageVerticalLineLengthPixelQuantity()
		{
		}

		public Type04_ImageVerticalLineLengthPixelQuantity(XmlNode root, uint recType)
			: base(root, recType)
		{
		}

		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			string testName = TestNameFormat(ValueTitle);
			// Accepts 10 through 65535 inclusive, so 9 fails and 65535 passes; the value is passed
			// to the test as its string.
			return AssertTest.InclusiveRange(eLevel.L3,
				testName, GetValueString(AllowWhiteSpace), 10u, 65535);
		}
	}
}
