using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
	/// <summary>A single-element variable-length string conforming to Table 15 of ANSI/PELSALIO-MELMELIN 1-2011 (defining all the Possible 
	/// codes that can currently appear in this Field).</summary>
	public class Field_15_011 : Classes.Tagged.Field
	{
		#region ------ CONSTRUCTORS ------
		public Field_15_011() { }
		public Field_15_011(Classes.Tagged.Field baseField)
			: base(baseField)
		{
			Name = "Compression Algorithm";
			Abbreviation = "CGA";
			Condition = eCondition.Dependent;
			Structure = eFieldStructure.SingleInformationItem; 
		}
		#endregion

		#region ------ METHODS ------
		/// <summary>
		/// The proper shape is one subfield holding one information item. Any other shape makes
		/// Test stop before the content checks.
		/// </summary>
		public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

		/// <summary>
		/// base.Test always runs. The character type, the 3-to-5 length and the Table15 membership
		/// checks run only when the shape is 1x1, so a malformed field is not also judged on its
		/// content.
		/// </summary>
		public override void Test()
		{
			base.Test();
			FieldLevelTests.SingleInfoItemFieldCounts(this);

			// If this doesn't have the proper shape, the following tests don't make sense...
			if (!ProperShape) return;

			Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
			Results.Add(FieldLevelTests.CharCountRange(this, 3, 5));
			Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this, Tables.Table15));
		}
		#endregion
	}
}
