/*
 * Specializes a parsed type 19 field as "Scanned Horizontal Pixel Scale". It extends the base
 * tests with a value range check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
	public class Field_19_016 : Field
	{
		public Field_19_016() { }

		public Field_19_016(Field baseField)
			: base(baseField)
		{
			Name = "Scanned Horizontal Pixel Scale";
			Abbreviation = "SHPS";
			Condition = eCondition.Unknown;
		}

		public override void Test()
		{
			base.Test();
			// Accepts 1 to 99999 inclusive, so 0 and 100000 fall outside the range.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
		}
	}
}
