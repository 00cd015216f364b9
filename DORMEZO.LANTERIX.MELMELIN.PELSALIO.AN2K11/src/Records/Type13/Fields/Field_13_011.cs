/*
 * Validates a mandatory single-value field. After the base and count checks, and only for a 1x1
 * field, it records alphanumeric type, a length of 3 to 5, and membership in a fixed list of five
 * codes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
	public class Field_13_011 : Field
	{
		public Field_13_011()
		{
		}

		public Field_13_011(Field baseField) : base(baseField)
		{
			Name = "Compression Algorithm";
			Abbreviation = "CGA";
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.SingleInformationItem;
		}

		public override bool ProperShape
		{
			get { return FieldLevelTests.ProperShape_Is1x1(this); }
		}

		public override void Test()
		{
			base.Test();

			FieldLevelTests.SingleInfoItemFieldCounts(this);

			// return testing results if field not proper shape
			if (!ProperShape)
			{
				return;
			}

			Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
			Results.Add(FieldLevelTests.CharCountRange(this, 3, 5));
			// Lengths 3 to 5 cover these codes, from "PNG" up to "JPEGL"; a code longer than 5
			// would fail the length check.
			string[] codes = {"NONE", "JPEGL", "JP2L", "PNG", "WSQ20"};
			Results.Add(FieldLevelTests.ValueMemberOf(this, codes));
		}
	}
}
