/*
 * Validates a dependent single-value field. After the base and count checks, and only for a 1x1
 * field, it records alphabetic type, a length of exactly 1, and equality with "Y".
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_027 : Field
	{
		public Field_14_027()
		{
		}

		public Field_14_027(Field baseField) : base(baseField)
		{
			Name = "Stitched Image Flag";
			Abbreviation = "SIF";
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

			Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
			Results.Add(FieldLevelTests.CharCountEquals(this, 1));
			// "Y" is the only accepted value; the type and length results show how any other value
			// differs.
			Results.Add(FieldLevelTests.ValueEquals(this, "Y"));
		}
	}
}
