/*
 * A value test that passes everything: GetResult reports both values parsed and an Ok result for
 * any input and type, ConstraintValue is empty, and the messages say the check is done elsewhere.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests
{
	public class Complex : ValueTest
	{
		#region Properties

		public override string Description
		{
			get
			{
				return "Complex value test.";
			}
		}

		public override string PassCondition
		{
			get
			{
				return "The complex test passes";
			}
		}

		public override string TestResultMessage
		{
			get
			{
				return "This complex value test is performed elsewhere.";
			}
		}
		public override string TestResultMessageShort
		{
			get
			{
				return TestResultMessage;
			}
		}

		#endregion


		protected override bool GetResult(string testValue, eValueType valueType, out bool testValueParsed, out bool constraintValueParsed, out eResult result, bool parseDataWide = false)
		{
			// Nothing is parsed, so even an empty or null test value passes.
			testValueParsed = constraintValueParsed = true;
			result = eResult.Ok;

			return true;
		}


		public override string ConstraintValue(eValueType vt)
		{
			return string.Empty;
		}
	}
}
