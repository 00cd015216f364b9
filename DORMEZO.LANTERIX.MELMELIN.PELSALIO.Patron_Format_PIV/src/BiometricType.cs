/*
 * Models the "Biometric Type" field, whose length is fixed at 3. It is built empty or parsed from
 * a buffer at an index. Test appends an entry-level Value result to Results after base.Test,
 * skipping it when OverrideData is non-null.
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
	/// Summary description for BiometricType.
	/// </summary>
	public class BiometricType : Field 
	{
		/// <summary>
		/// BiometricType
		/// </summary>
		public BiometricType() : base()
		{
			FieldName = "Biometric Type";
			MinLength = 3;
			// Equal minimum and maximum pin the length to 3.
			MaxLength = 3;
			SpecialType = eSpecial.TypeA;
		}

		/// <summary>
		/// BiometricType
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public BiometricType(byte[] data, ulong index) : this() 
		{
			// this() runs before the body, so FieldName and the 3-length bounds exist before Parse
			// reads at index.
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
