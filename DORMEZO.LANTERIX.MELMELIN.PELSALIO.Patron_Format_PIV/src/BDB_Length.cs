/*
 * Describes the "BDB Length" field with a fixed length of 4. The data constructor parses it from a
 * buffer at an index. Test runs the base checks and then, when no override is present, records a
 * single opaque Value result.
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
	/// Summary description for BDB_Length.
	/// </summary>
	public class BDB_Length : Field 
	{
		/// <summary>
		/// BDB_Length
		/// </summary>
		public BDB_Length() : base()
		{
			FieldName = "BDB Length";
			MinLength = 4;
			// Both bounds are 4, so the length is fixed at 4.
			MaxLength = 4;
			SpecialType = eSpecial.TypeA;
		}

		/// <summary>
		/// BDB_Length
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public BDB_Length(byte[] data, ulong index) : this() 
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
			// With OverrideData present, only the base checks count and no Value entry is added.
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
