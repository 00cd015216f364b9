/*
 * Two wrappers around an existing tagged field: LegacyField keeps the inherited checks and adds a
 * legacy-field result, while Reserved sets its description, mnemonic and condition to Reserved and
 * reports only the generic reserved result.
 */
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;
using TraditionalField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TraditionalField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional {

	public class LegacyField : TaggedField {

		public LegacyField() { }

		public LegacyField(TaggedField baseField, string mnem) : base(baseField) {
			Mnemonic = mnem;
		}

		#region Methods
		public override void Test() {
			// Runs the inherited field checks first, so the legacy result is appended after theirs
			// in Results.
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.LegacyField(this));
		}
		#endregion
	}

	public class Reserved : TaggedField {
		public Reserved() { }

		public Reserved(TaggedField baseField) : base(baseField) {
			ContentDescription = "Reserved";
			Mnemonic = "Reserved";
			CondCode = Library_AN.Enumerations.eCondition.Reserved;
		}

		public override void Test() {
			// Skips base.Test, so none of the inherited field checks run and only the reserved
			// result is added.
			Results.Add(TraditionalCts.GenericTester.Reserved(""));
		}
	}
}
