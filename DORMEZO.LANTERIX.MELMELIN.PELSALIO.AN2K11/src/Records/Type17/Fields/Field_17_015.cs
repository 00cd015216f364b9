/*
 * Validates a dependent single-value field. After the base and count checks, and only for a 1x1
 * field, it records hexadecimal characters, a length of 1 to 4, and a hex value from 0 to FFFF.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	public class Field_17_015 : Field
	{
		public Field_17_015()
		{
		}

		public Field_17_015(Field baseField) : base(baseField)
		{
			Name = "Rotation Uncertainty";
			Abbreviation = "RAU";
			Condition = eCondition.Dependent;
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

			Results.Add(FieldLevelTests.CharType(this, eCharType.Hex));
			// One to four hex digits matches the 0 to FFFF range checked next; "10000" already
			// fails on length.
			Results.Add(FieldLevelTests.CharCountRange(this, 1, 4));
			Results.Add(FieldLevelTests.ValueRangeHexString(this, min: "0", max: "FFFF", length: 2));
		}
	}
}
