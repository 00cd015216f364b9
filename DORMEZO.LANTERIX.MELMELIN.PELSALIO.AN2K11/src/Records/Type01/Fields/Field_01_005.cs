using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
	/// <summary>
	/// Data type: String<br/>
	/// Field format: Mandatory<br/>
	/// Length: Information item 1 of 1 is restricted to 8 characters<br/>
	/// Maximum number of subfields: 1<br/>
	/// Maximum number of information items: 1
	/// </summary>
	[Serializable]
	public class Field_01_005: Field
	{
		/// <summary>
		/// 
		/// </summary>
		public Field_01_005(): base() {}
		/// <summary>
		/// 
		/// </summary>
		public Field_01_005(Field baseField): base(baseField)
		{
			Name = "Date";
			Abbreviation = "DAT";
			Condition = eCondition.Mandatory;
			Structure = eFieldStructure.SingleInformationItem;
		}
		/// <summary>
		/// 
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				// Proper shape means exactly one subfield holding one information item.
				return FieldLevelTests.ProperShape_Is1x1(this);
			}
		}
		/// <summary>
		/// Runs the test
		/// </summary>
		public override void Test()
		{
			base.Test();
			FieldLevelTests.SingleInfoItemFieldCounts(this);
			// A field with the wrong shape gets only the count results, and the content checks are
			// skipped.
			if(!ProperShape) { return; }
			Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
			// There must be exactly eight alphanumeric characters, and the value must then pass
			// the local-date check.
			Results.Add(FieldLevelTests.CharCountEquals(this, 8, false));
			Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
		}
	}
}
