/*
 * Checks the four-byte version field against one exact byte sequence and separately rejects that
 * sequence in reversed order. Test adds both results after the base checks, unless OverrideData is
 * set. AutoFix writes the expected bytes and GetTemplate calls AutoFix, so a fixed or template
 * field passes both checks.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class VersionNumber : Field
    {
        #region Constructors

        public VersionNumber()
        {
            FieldName = "Version Number";
            MinLength = 4;
            MaxLength = 4;
			SpecialType = eSpecial.None;
        }
		
        public VersionNumber(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Tests

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
			{
				return;
			}

			Results.Add(Value());
			Results.Add(NotLittleEndianValue());
		}

		/// <summary>
		/// Passes only when Data matches all four bytes in this order.
		/// </summary>
		private Result Value()
		{
            //0x20 0x32 0x30 0x00
			Byte[] values = new Byte[]{0x20, 0x32, 0x30, 0x00};
			return AssertTest.Equal
			(
				eLevel.L1,						//Level
				"Assertion 2: Value is Big Endian", //Message Prefix
                Data,								//Value
				values,								//Acceptable Values
				true								//Specification Constraint
			);
		}
		
		/// <summary>
		/// The rejected array is the expected one reversed, so data stored in the opposite byte
		/// order gets its own failing result besides the failure from Value.
		/// </summary>
		private Result NotLittleEndianValue()
		{
            //0x00 0x30 0x32 0x20
			Byte[] values = new Byte[]{0x00, 0x30, 0x32, 0x20};
			return AssertTest.NotEqual
			(
				eLevel.L1,						//Level
				"Value is not Little Endian",		//Message Prefix
                Data,					//Value
				values,						//Acceptable Values
				true						//Specification Constraint
			);
		}

		#endregion

		#region AutoFix & GetTemplate

		/// <summary>
		/// 0x20 0x32 0x30 0x00
		/// "ANSI_INCITS_378_" Version Number
		/// </summary>
		public override void GetTemplate()
		{
			AutoFix();
		}

		public override void AutoFix()
		{
			// Must stay byte-for-byte equal to the array in Value, or a fixed field would fail its
			// own test.
			Data = new Byte[]{0x20, 0x32, 0x30, 0x00};
		}
		
		#endregion

	}//end class
}//end namespace
