/*
 * Validates a mandatory single-value field. The constructor labels it and sets its structure. Test
 * runs the base checks and the single-item count checks. Only for a 1x1 field does it then record
 * results for alphabetic characters, a length of 3 to 4, and membership in Table16.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
	public class Field_10_012 : Field
	{
		public Field_10_012()
		{
		}

		public Field_10_012(Field baseField) : base(baseField)
		{
			Name = "Color Space";
			Abbreviation = "CSP";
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
				// Stops before the value checks, which rely on the 1x1 shape that ProperShape
				// confirms.
				return;
			}

			Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
			Results.Add(FieldLevelTests.CharCountRange(this, 3, 4));
			Results.Add(FieldLevelTests.ValueMemberOfTable(this, Table16));
		}
	}
}
