/*
 * Marks a tagged field as deprecated: it builds on an existing field through the base copy
 * constructor, labels it with the given mnemonic, and its Test records the field-level deprecation
 * result.
 */
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using TaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField;
using TraditionalField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TraditionalField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional {

	public class DeprecatedField : TaggedField {

		public DeprecatedField() {
		}

		public DeprecatedField(TaggedField baseField, string mnem) : base(baseField) {
			Mnemonic = mnem;
		}

		#region Methods
		public override void Test() {
			// Adds only the deprecation result; unlike LegacyField it does not run base.Test
			// first.
			Results.Add(TraditionalCts.FieldLevelTester.DeprecatedField(this));
		}
		#endregion
	}
}
