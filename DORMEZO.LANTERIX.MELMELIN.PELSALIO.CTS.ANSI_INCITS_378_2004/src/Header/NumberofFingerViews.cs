/*
 * Checks the one-byte count of finger views in the header, which must be exactly 2. Test runs the
 * base checks and, unless OverrideData is set, adds one equality result tagged with PIV assertion
 * 24. AutoFix writes the single byte 2, and GetTemplate reuses AutoFix, so both the fixed value
 * and the template pass the test.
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
    public class NumberofFingerViews : Field
    {
        #region Constructors

        public NumberofFingerViews()
        {
            FieldName = "Number of Finger Views";
            MinLength = 1;
            MaxLength = 1;
			// Tagged NumberOfRepresentations, unlike the header fields here that use None.
			SpecialType = eSpecial.NumberOfRepresentations;
        }
		
        public NumberofFingerViews(Byte[] data, UInt64 index) : this()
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
				ANSI_INCITS_378.GetPIVFormattedAssertion(24));
			
			// A count of 1 or 3 fails; only 2 passes, and true is passed as the last argument.
			return AssertTest.Equal
			(
				eLevel.L1,				//Level
				message,					//Message Prefix
                Data,						//Value
                (UInt32)2,					//Specification Constraint
				true						//Stop on Fail
			);
		}

		#endregion
		
		#region AutoFix & GetTemplate
		
		/// <summary>
		/// Create a standard PIV NumberofFingerViews value.
		/// </summary>
		public override void AutoFix()
		{
			this.Data = new Byte[]{2};
		}
		
		/// <summary>
		/// Create a standard PIV NumberofFingerViews value.
		/// </summary>
		public override void GetTemplate()
		{
			// Delegating keeps the template and the fix identical, so changing AutoFix changes
			// both.
			AutoFix();
		}
		
		#endregion
	}//end class
}//end namespace
