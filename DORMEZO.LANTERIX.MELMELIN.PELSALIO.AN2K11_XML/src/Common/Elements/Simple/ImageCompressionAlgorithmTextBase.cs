/*
 * Defines the field 11 element with mnemonic CGA, whose value is 3 to 5 alphanumeric characters
 * checked against Tables.Table15. Parent parsers match child node names against the static Info,
 * and the Type17 subclass narrows the length and replaces the value check.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	public class ImageCompressionAlgorithmTextBase : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmText", Xml_Namespace.Biom);

		public ImageCompressionAlgorithmTextBase()
		{
		}

		public ImageCompressionAlgorithmTextBase(XmlNode root, uint recType)
			: base(root, recType, new CharacterConstraints(3, 5, new Alphanumeric()))
		{
			FieldNumber = 11;
			Mnemonic = "CGA";
		}

		/// <summary>
		/// Adds nothing to the base test; it only delegates.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Looks the value up in Tables.Table15 through the shared table test, under a name built
		/// from ValueTitle.
		/// </summary>
		protected override Result TestValue()
		{
			string testName = TestNameFormat(ValueTitle);

			return ValueElementTests.TestValueInTable(this, testName, Tables.Table15);
		}
	}
}
