/*
 * Checks the one-byte minutia count, which must lie in 0 to 128 inclusive under PIV assertion 31.
 * Test adds that one result after the base checks, unless OverrideData is set. GetTemplate writes
 * a count of 1.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class NumberofMinutia : Field
    {
        #region Constructors

        public NumberofMinutia()
        {
            FieldName = "Number of Minutia";
            MinLength = 1;
            MaxLength = 1;
			SpecialType = eSpecial.None;
        }
		
        public NumberofMinutia(Byte[] data, UInt64 index) : this()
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
			String message = String.Format("{0}: Value", 
				ANSI_INCITS_378.GetPIVFormattedAssertion(31));
			
			// A count of zero passes, while 129 and above fail, though the byte itself could hold
			// up to 255.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,				//Level
				message,					//Message Prefix
                Data,						//Value
				(UInt32)0,					//Inclusive Minimum
				(UInt32)128,				//Inclusive Maximum
				true						//Specification Constraint
			);
		}

		#endregion
		#region AutoFix & GetTemplate
		
		/// <summary>
		/// Recommended value of 1
		/// </summary>
		public override void GetTemplate()
		{
			// One byte, like the field, holding 1.
			Byte[] data = new Byte[1];
			data[0] = 1;
			
			// The template count of 1 lies inside the tested range.
			Data = data;
		}
		
		#endregion

	}//end class
}//end namespace
