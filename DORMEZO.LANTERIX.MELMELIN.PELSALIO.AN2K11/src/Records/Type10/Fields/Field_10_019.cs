/*
 * Describes the type 10 "Lighting Artifacts" field as one to three subfields, each holding a
 * single value. Test adds a subfield-count result and stops when the shape is wrong. Otherwise it
 * checks each subfield on its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
	public class Field_10_019 : Field
	{
		#region ------ CONSTRUCTORS ------
		public Field_10_019() { }
		public Field_10_019(Field baseField)
			: base(baseField)
		{
			Name = "Lighting Artifacts";
			Abbreviation = "LAF";
			Condition = eCondition.Dependent;
			Structure = eFieldStructure.SubFieldsRepeatingValues;
		}
		#endregion

		#region ------ METHODS ------
		/// <summary>
		/// Uses the same 1–3 subfield bounds as the count check in Test.
		/// </summary>
		public override bool ProperShape { get { return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 3); } }

		public override void Test()
		{
			base.Test();
			Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 3));
			// If this doesn't have the proper shape, the following tests don't make sense...
			if (!ProperShape) return;

			// count indexes SubFields and also supplies the 1-based position passed to each check.
			// The second subfield is read as SubFields[1] and reported as position 2.
			uint count = 0;
			foreach (SubField sf in SubFields)
			{
				sf.Results.Add(SubFieldLevelTests.CharType(SubFields[(int)count], count + 1, eCharType.Alpha));
				sf.Results.Add(SubFieldLevelTests.CharCountEquals(SubFields[(int)count], count + 1, 1));
				// Each subfield must be one letter from F, H or R. "H" qualifies, while "FH"
				// breaks the one-character count.
				sf.Results.Add(SubFieldLevelTests.ValueMemberOf(SubFields[(int)count], count + 1, new string[] { "F", "H", "R" }));
				count++;
			}
		}
		#endregion
	}
}
