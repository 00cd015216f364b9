/*
 * Defines a tagged field that copies a parsed base field, sets its name, abbreviation and an
 * unknown condition, and adds a value range check to the base tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378 {

	public class Field_09_130 : Field {

		#region Constructors

		public Field_09_130() : base() { }

		public Field_09_130(Field baseField) : base(baseField) {
			Name = "M1 Scale Units";
			Abbreviation = "SLC";
			Condition = eCondition.Unknown;
		}

		#endregion

		public override void Test() {
			base.Test();
			// The range is inclusive: 0, 1 and 2 pass, and 3 fails.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 2, false));
		}
	}
}
