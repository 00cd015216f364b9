/*
 * Friction ridge position code for the Type-13 record: field 13, 1 to 2 numeric characters, 1 to 6
 * occurrences, with the mnemonic supplied by the caller. TestValue checks the value as an unsigned
 * integer against Tables.Table8 under the formatted field name. Test adds nothing to the base
 * test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FrictionRidgeImage
{
	public class Type13_FrictionRidgePositionCode : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("FrictionRidgePositionCode", Xml_Namespace.Biom);

		public Type13_FrictionRidgePositionCode()
		{
		}

		public Type13_FrictionRidgePositionCode(XmlNode root, uint recType, string mnem)
			: base(root, recType, new CharacterConstraints(1u, 2u, new Numeric()))
		{
			FieldNumber = 13u;
			Mnemonic = mnem;
			CardinalityMin = 1u;
			CardinalityMax = 6u;
		}

		protected override Result TestValue()
		{
			string fieldName = TestNameFormat(ValueTitle);
			// The value must be an entry of Table8 when read as uint. The 1 to 2 digit numeric
			// format is a separate constraint, given to the base constructor.
			return ValueElementTests.TestValueInTable<uint>(this, fieldName, Tables.Table8);
		}

		public override void Test()
		{
			base.Test();
		}
	}
}
