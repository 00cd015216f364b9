/*
 * Specialises the compression-algorithm element. The base constructor sets 3 to 5 alphanumeric
 * characters, and this constructor then narrows that to 3 to 4. The value check becomes membership
 * in a fixed list of four names instead of the base table lookup.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
	public class Type17_ImageCompressionAlgorithmText : ImageCompressionAlgorithmTextBase
	{
		public Type17_ImageCompressionAlgorithmText()
		{
		}

		public Type17_ImageCompressionAlgorithmText(XmlNode root, uint recType)
			: base(root, recType)
		{
			CharFormat = new CharacterConstraints(3, 4, new Alphanumeric());
		}

		protected override Result TestValue()
		{
			string      assert = TestNameFormat(ValueTitle);
			string      value = GetValueString(AllowWhiteSpace);
			// Level L1 membership test: "JP2L" passes, and any value outside these four fails,
			// whatever the base table holds.
			string[]    vals  = { "NONE", "JP2", "JP2L", "PNG" };

			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, assert, value, vals);
		}
	}
}
