/*
 * Defines the one-length "SBH Security Options" field. The constructors set its name, its bounds
 * and TypeA, and can parse Data from a buffer starting at index. Test first runs base.Test and
 * then adds an opaque entry-level Value result, unless OverrideData holds a value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
	/// <summary>
	/// Summary description for SBH_SecurityOptions.
	/// </summary>
	public class SBH_SecurityOptions : Field 
	{
		/// <summary>
		/// SBH_SecurityOptions
		/// </summary>
		public SBH_SecurityOptions() : base()
		{
			FieldName = "SBH Security Options";
			MinLength = 1;
			// Both bounds are 1, so the field has a single fixed length.
			MaxLength = 1;
			SpecialType = eSpecial.TypeA;
		}

		/// <summary>
		/// SBH_SecurityOptions
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public SBH_SecurityOptions(byte[] data, ulong index) : this() 
		{
			Data = Parse(data, index);
		}

		#region Tests

		/// <summary>
		/// Test
		/// </summary>
		public override void Test()
		{
            base.Test();
			// An early return here leaves Results holding only what base.Test produced.
			if (OverrideData != null)
				return;
			Results.Add(Value());
		}

		/// <summary>
		/// Value
		/// </summary>
		/// <returns></returns>
		private Result Value()
		{
			return AssertTest.Opaque(eLevel.Entry, "Value", "");
		}
		#endregion
	}
}
