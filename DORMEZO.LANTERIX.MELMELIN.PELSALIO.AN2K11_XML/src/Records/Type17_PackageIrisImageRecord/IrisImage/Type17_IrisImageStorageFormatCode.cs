/*
 * Checks the optional iris image storage format code, field 32 (ISF), of the Type 17 record, a
 * single numeric character whose value must fall in one of two allowed ranges.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
	#region classes
	public class Type17_IrisImageStorageFormatCode : ValueElement
	{
		#region constructors (2)

		public Type17_IrisImageStorageFormatCode()
		{
		}

		public Type17_IrisImageStorageFormatCode(XmlNode root, uint recType)
			: base(
				root,
				recType,
				new CharacterConstraints(
					1,
					1,
					new Numeric())
			)
		{
			FieldNumber = 32;
			Mnemonic = "ISF";
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		#endregion constructors

		#region methods (2)
		public static readonly Xml_Information Info = new Xml_Information("IrisImageStorageFormatCode", Xml_Namespace.Biom);
		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			string name = TestNameFormat(ValueTitle);
			// Valid codes are the range 1 to 3 plus the single-value range 7 to 7, so 1, 2, 3 and
			// 7 pass, while 0, 4 to 6, 8 and 9 fail the level 1 check.
			var rangesOfValidVals = new List<ValueRange>
            {
                new ValueRange(1, 3),
                new ValueRange(7, 7)
            };

			// The value is passed as text; MemberOfMultipleRanges does the comparison against the
			// ranges.
			string value = GetValueString(AllowWhiteSpace);
			return AssertTest.MemberOfMultipleRanges(Library.Enumerations.eLevel.L1, name, value, rangesOfValidVals);
		}
		#endregion methods

	} // end class
	#endregion classes

}
