/*
 * Validates an optional single-value field. After the base and count checks, and only for a 1x1
 * field, it records numeric type, a length of 2 to 4, and a value from 10 to 9999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	public class Field_17_026 : Field
	{
		public Field_17_026()
		{
		}

		public Field_17_026(Field baseField) : base(baseField)
		{
			Name = "Iris Diameter";
			Abbreviation = "IRD";
			Condition = eCondition.Optional;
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

			Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
			Results.Add(FieldLevelTests.CharCountRange(this, 2, 4));
			// The minimum of 10 agrees with the two-digit minimum length, so "9" fails both
			// checks.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, min: 10, max: 9999));
		}
	}
}
