using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
	/// <summary>
	/// A base class for 'User Defined' fields
	/// </summary>
	public class UserDefined : Field
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new instance of UserDefined
		/// </summary>
		public UserDefined() { }

		/// <summary>
		/// Creates a new instance of UserDefined
		/// </summary>
		/// <param name="baseField">Base field to use</param>
		public UserDefined(Field baseField)
			: base(baseField)
		{
			this.Name = "User-defined Fields";
			this.Abbreviation = "UDF";
			// Optional: subclasses reuse this for any user-defined tag number and record no
			// specific shape.
			this.Condition = eCondition.Optional;
		}
		#endregion
		
		#region PerformTestSpec

		/// <summary>
		/// Performs all test for this field
		/// </summary>
		public override void Test()
		{
			// Only a single generic result is added. base.Test is not called, so no shape, count
			// or content checks run for these fields.
			Results.Add(GenericTests.UserDefined());
		}


		#endregion

	}
}
