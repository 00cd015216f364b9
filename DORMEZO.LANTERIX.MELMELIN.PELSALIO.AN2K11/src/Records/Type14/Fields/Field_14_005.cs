/*
 * Validates a mandatory single-value field. After the base and count checks, and only for a 1x1
 * field, it records numeric type, a length of exactly 8, and whether the value is a valid local
 * date.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
	public class Field_14_005 : Field
    {
		public Field_14_005()
		{
		}

		public Field_14_005(Field baseField) : base(baseField)
		{
			Name = "Fingerprint Capture Date";
			Abbreviation = "FCD";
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

			Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
			// Type and length alone accept any 8 digits; only ValueIsValidLocalDate decides
			// whether they form a real date.
			Results.Add(FieldLevelTests.CharCountEquals(this, 8));
			Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
		}
	}
}
