/*
 * Defines a single-item tagged field. Test first adds count checks. When the field is one subfield
 * holding one item, it also checks that the value is numeric, 1 to 2 characters long, and listed
 * in Tables.Table10.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields {

	public class Field_10_013 : Field {

		#region Constructors

		public Field_10_013() : base() { }

		public Field_10_013(Field baseField) : base(baseField) {
			Name = "Subject Acquisition Profile";
			Abbreviation = "SAP";
			Condition = eCondition.Dependent;
			Structure = eFieldStructure.SingleInformationItem;
		}

		#endregion

		public override bool ProperShape {
			get { return FieldLevelTests.ProperShape_Is1x1(this); }
		}

		public override void Test() {
			base.Test();
			FieldLevelTests.SingleInfoItemFieldCounts(this);
			// Skips the value checks when the field is not one item in one subfield, so they never
			// read a malformed layout.
			if (!ProperShape) return;
			Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
			Results.Add(FieldLevelTests.CharCountRange(this, 1, 2, false));
			Results.Add(FieldLevelTests.ValueMemberOfTable<uint>(this, Tables.Table10));
		}

	}
}
