/*
 * Defines a tagged field that copies a parsed base field and sets only its name, abbreviation and
 * an unknown condition, adding no shape rules or tests of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378 {

	public class Field_09_141 : Field {

		#region Constructors

		public Field_09_141() : base() { }

		public Field_09_141(Field baseField) : base(baseField) {
			Name = "M1 Additional Delta Angles";
			Abbreviation = "ADA";
			Condition = eCondition.Unknown;
		}

		#endregion

	}
}
