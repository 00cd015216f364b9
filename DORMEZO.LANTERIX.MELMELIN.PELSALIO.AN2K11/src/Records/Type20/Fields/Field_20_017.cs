/*
 * Defines field 20.017 as a tagged field. Its copy constructor gives it a name and abbreviation,
 * and its test adds a check that the value lies in the inclusive range 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
	public class Field_20_017 : Field
	{
		public Field_20_017() { }
		/// <summary>
		/// Only this constructor sets the name, abbreviation and condition; the parameterless one
		/// leaves them unset.
		/// </summary>
		public Field_20_017(Field baseField) : base(baseField) 
		{
			Name = "Scanned Horizontal Pixel Scale";
			Abbreviation = "SHPS";
			Condition = eCondition.Unknown;
		}
		
		public override void Test()
		{
			base.Test();
			// Base tests run first, so their results come before the range result.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
		}
	}
}
