/*
 * Represents the 4-length "Reserved" field, parsed from a buffer at an index. Its Test runs the
 * base checks, then asks AssertTest.Equal to check Data against 0u. That check is skipped when
 * OverrideData is set.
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
	/// Summary description for Reserved.
	/// </summary>
	public class Reserved : Field
	{
		/// <summary>
		/// Reserved
		/// </summary>
		public Reserved() : base()
		{
			FieldName = "Reserved";
			MinLength = 4;
			// MaxLength matches MinLength, so exactly 4 is expected.
			MaxLength = 4;
			SpecialType = eSpecial.TypeA;
		}

		/// <summary>
		/// Reserved
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public Reserved(byte[] data, ulong index) : this() 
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
			// Data is checked against 0u; the true and null arguments are passed to
			// AssertTest.Equal as given.
			return AssertTest.Equal(eLevel.Entry, "Value", Data, 0u, true, null);
		}
		#endregion
	}
}
