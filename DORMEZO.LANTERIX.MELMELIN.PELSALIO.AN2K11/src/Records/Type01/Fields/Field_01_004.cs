/*
 * Describes the mandatory Type 1 "Type of Transaction" field as one information item and validates
 * it. Test runs the base checks and single-item count checks first, then the alphabetic-character,
 * length and opaque-value checks, each adding one result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields {

	public class Field_01_004 : Field {

		#region Constructors

		public Field_01_004() : base() { }

		/// <summary>
		/// The base constructor takes over the supplied field, and then this field's fixed metadata
		/// is set on top.
		/// </summary>
		public Field_01_004(Field baseField) : base(baseField) {
			Name = "Type of Transaction";
			Abbreviation = "TOT";
			Condition = Enumerations.eCondition.Mandatory;
			Structure = Enumerations.eFieldStructure.SingleInformationItem;
		}

		#endregion

		public override bool ProperShape {
			get { return FieldLevelTests.ProperShape_Is1x1(this); }
		}

		public override void Test() {
			base.Test();
			FieldLevelTests.SingleInfoItemFieldCounts(this);
			// Character type, length and opaque-value checks read the single item, so they run
			// only when ProperShape_Is1x1 holds.
			if (!ProperShape) return;
			Results.Add(FieldLevelTests.CharType(this, Enumerations.eCharType.Alpha));
			// Length must be 1 to 16 characters, so a 17-character value fails here.
			Results.Add(FieldLevelTests.CharCountRange(this, 1, 16, false));
			Results.Add(FieldLevelTests.ValueOpaque(this));
		}

	}
}
