/*
 * Defines a fixed-size field named "BDB Format Type". Construction sets its name, its length
 * bounds and TypeA, and the data constructor fills Data by parsing a buffer at an offset. Test
 * runs the base checks first, then adds one entry-level Value result unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields
{
	/// <summary>
	/// Summary description for BDB_FormatType.
	/// </summary>
	public class BDB_FormatType : Field 
	{
		/// <summary>
		/// BDB_FormatType
		/// </summary>
		public BDB_FormatType() : base()
		{
			FieldName = "BDB Format Type";
			MinLength = 2;
			// MinLength equals MaxLength, so only a length of exactly 2 is allowed.
			MaxLength = 2;
			SpecialType = eSpecial.TypeA;
		}

		/// <summary>
		/// BDB_FormatType
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public BDB_FormatType(byte[] data, ulong index) : this() 
		{
			// Chaining to this() means the name and the 2-length bounds are already set when Parse
			// runs.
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
			return AssertTest.Opaque(eLevel.Entry, "Value", "");
		}
		#endregion
	}
}
