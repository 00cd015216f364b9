/*
 * Checks the one-byte finger quality against a fixed set of accepted values under PIV assertion
 * 30. Test adds that membership result after the base checks, unless OverrideData is set.
 * GetTemplate writes 20, the first value in the set.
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
    public class FingerQuality : Field
    {
        #region Constructors

        public FingerQuality()
        {
            FieldName = "Finger Quality";
            MinLength = 1;
            MaxLength = 1;
			SpecialType = eSpecial.None;
        }
		
        public FingerQuality(Byte[] data, UInt64 index) : this()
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
				ANSI_INCITS_378.GetPIVFormattedAssertion(30));
			
			// Only these seven values pass; a value between them, such as 50, fails even though it
			// lies inside the set's span.
			UInt32[] values = new UInt32[]{20, 40, 60, 80, 100, 254, 255};
            return AssertTest.MemberOf
            (
                eLevel.L1,				//Level
                message,					//Message Prefix
                Data,						//Value
                values,						//Acceptable Values
                true						//Specification Constraint
            );
		}

		#endregion
		
		#region AutoFix & GetTemplate
		/// <summary>
		/// Recommended value of 20
		/// </summary>
		public override void GetTemplate()
		{
			// A single byte, matching the one-byte length, holding a value from the accepted set.
			Data = new Byte[]{20};
		}
		#endregion

	}//end class
}//end namespace
