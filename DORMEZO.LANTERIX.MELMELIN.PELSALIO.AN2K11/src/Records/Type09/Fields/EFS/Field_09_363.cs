/*
 * Defines a tagged field that copies a parsed base field and sets only its name, abbreviation and
 * an unknown condition, adding no shape rules or tests of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS {

	public class Field_09_363 : Field {

		#region Constructors

		public Field_09_363() : base() { }

		public Field_09_363(Field baseField) : base(baseField) {
			Name = "Relative Rotation of Corresponding Print";
			Abbreviation = "RRC";
			Condition = eCondition.Unknown;
		}

		#endregion

	}
}
