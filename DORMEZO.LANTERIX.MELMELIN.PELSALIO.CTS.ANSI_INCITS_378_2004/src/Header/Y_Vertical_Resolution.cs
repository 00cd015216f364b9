/*
 * Checks the two-byte vertical resolution, which must equal 197 under PIV assertion 23. Test adds
 * that one result after the base checks, unless OverrideData is set. AutoFix builds the bytes 0x00
 * then 197, and GetTemplate calls AutoFix, so both produce the value the test expects.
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
    public class Y_Vertical_Resolution : Field
    {
        #region Constructors

        public Y_Vertical_Resolution()
        {
            FieldName = "Y (vertical) Resolution";
            MinLength = 2;
            MaxLength = 2;
			SpecialType = eSpecial.None;
        }
		
        public Y_Vertical_Resolution(Byte[] data, UInt64 index) : this()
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
			String message = String.Format("{0}: Valid Value", 
				ANSI_INCITS_378.GetPIVFormattedAssertion(23));
			
			// Compares the whole two-byte value, so 197 passes and any other value, such as 198,
			// fails.
			return AssertTest.Equal
			(
				eLevel.L1,			//Level
				message,				//Message Prefix
                Data,					//Value
                (UInt32)197,            //Specification Constraint
				true					//Stop on Fail
			);
		}

		#endregion
		
		#region AutoFix & GetTemplate

		/// <summary>
		/// Recommended value of 197
		/// </summary>
		public override void AutoFix()
		{
			// The array starts zero-filled and only index 1 is set, giving 197 when read high byte
			// first.
			Byte[] data = new Byte[2];
            data[1] = 197;
			
            this.Data = data;
		}

		/// <summary>
		/// Recommended value of 197
		/// </summary>
		public override void GetTemplate()
		{
			AutoFix();
		}
		
		#endregion

	}//end class
}//end namespace
