/*
 * Checks the four-byte version number against a fixed byte sequence and separately reports when
 * those bytes appear in reversed order. AutoFix and GetTemplate both write the expected sequence.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2011.Fields.Header
{
	//RECORD-LEVEL VERSION NUMBER

	public class VersionNumber : Field
	{
		public VersionNumber()
		{
			FieldName = "Version Number";
			MinLength = 4;
			MaxLength = 4;
			SpecialType = eSpecial.OpaqueData;
		}

		public VersionNumber(byte[] data, ulong index)
			: this()
		{
			Data = Parse(data, index);
		}

		public override void Test()
		{
			base.Test();
			if (OverrideData != null)
				return;
			Results.Add(Value());
			// Both checks are added, so reversed input gives two failures: Value fails on the
			// mismatch and LittleEndian fails on the exact reversal.
			Results.Add(LittleEndian());
		}

		private Result Value()
		{
			var assertion = string.Format("{0}: Value is Expected", ISO_IEC_19794_2.GetFormattedAssertion(2));
			var compare = new byte[] { 0x30, 0x33, 0x30, 0x0 }; //[0][3][0][0]
			return AssertTest.Equal(eLevel.FieldLevel, assertion, Data, compare);
		}

		private Result LittleEndian()
		{
			var compare = new byte[] { 0x0, 0x30, 0x33, 0x30 }; //[0][0][3][0]
			// NotEqual passes for any bytes other than the exact reversal, so other wrong data
			// fails only the Value check.
			return AssertTest.NotEqual(eLevel.FieldLevel, "Value is not Little Endian", Data, compare);
		}

		public override void AutoFix()
		{
			Data = new byte[] { 0x30, 0x33, 0x30, 0x0 }; //[0][3][0][0]
		}

		public override void GetTemplate()
		{
			// A new template therefore holds exactly the bytes that Value expects, and it passes
			// both checks.
			AutoFix();
		}
	}
}
