/*
 * Gives a Type-19 vertical pixel scale field its labels and adds a numeric range check to the
 * inherited base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
	public class Field_19_017 : Field
	{
		#region  Constructors : (1)
		public Field_19_017()
		{
		} // constructor

		public Field_19_017(Field baseField)
				: base(baseField)
		{
			Name = "Scanned Vertical Pixel Scale";
			Abbreviation = "SVPS";
			Condition = eCondition.Unknown;
		} // constructor

		#endregion Constructors
		
		#region Public Methods and Operators
		public override void Test()
		{
			base.Test();
			// Runs directly after the base checks, with no shape check first. The bounds are
			// inclusive, so 1 and 99999 pass, while 0 or 100000 are reported.
			Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
		} //method Test
		#endregion
	} // class
} // namespace
