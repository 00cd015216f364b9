/*
 * Validates an optional single-value field. After the base and count checks, and only for a 1x1
 * field, it records numeric type, a length of 1 to 5, and a value from 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_016 : Field
	{
		public Field_14_016()
		{
		}

		public Field_14_016(Field baseField) : base(baseField)
		{
			Name = "Scanned Horizontal Pixel Scale";
			Abbreviation = "SHPS";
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
			Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
			// At most 5 digits makes 99999 the natural maximum, and the minimum of 1 rejects "0"
			// and "00000".
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, min: 1, max: 99999));
		}
	}
}
