/*
 * Checks the two-byte record length in the header against the inclusive range 26 to 1574. Test
 * adds this one range result after the base checks, unless OverrideData is set. GetTemplate and
 * AutoFix both produce the same two bytes, 0x00 then 54.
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
    public class RecordLength : Field
    {
        #region Constructors

        public RecordLength()
        {
            FieldName = "Record Length";
            MinLength = 2;
            MaxLength = 2;
			SpecialType = eSpecial.RecordLength;
        }
		
        public RecordLength(Byte[] data, UInt64 index) : this()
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
		}

		private Result Value()
		{
			// Both bounds are inclusive, so 26 and 1574 pass while 25 and 1575 fail; the fixed
			// value 54 lies inside.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,					//Level
				"Assertions 3.1 & 3.2: Value",	//Message Prefix
                Data,							//Value
                (UInt32)26,						//Inclusive Minimum
                (UInt32)1574,					//Inclusive Maximum
				true							//Specification Constraint
			);
		}

		#endregion
		
		#region AutoFix & GetTemplate

		/// <summary>
		/// Recommended value of 54
		/// </summary>
		public override void GetTemplate()
		{
			AutoFix();
		}
		
		/// <summary>
		/// Recommended value of 54
		/// </summary>
		public override void AutoFix()
		{
			// New arrays are zero-filled, so byte 0 stays 0 and only byte 1 is set; read high byte
			// first, this is 54.
			Byte[] data = new Byte[2];
            data[1] = 54;
			
			Data = data;		
		}
		#endregion

	}//end class
}//end namespace
