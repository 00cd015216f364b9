/*
 * Gives a Type-18 comment field its labels and adds a length check to the inherited base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
	public class Field_18_022 : Field
	{
		#region  Constructors : (1)
		public Field_18_022()
		{
		} // constructor

		public Field_18_022(Field baseField)
				: base(baseField)
		{
			Name = "Comment";
			Abbreviation = "COM";
			Condition = eCondition.Unknown;
		} // constructor

		#endregion Constructors
		
		#region Public Methods and Operators
		public override void Test()
		{
			base.Test();
			// Adds this result after the base results. A length outside 1 to 126 characters is
			// reported, for example an empty value or a 200-character comment.
			Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
		} //method Test
		#endregion
	} // class
} // namespace
