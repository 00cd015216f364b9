/*
 * Splits a single byte into a view number in its high four bits and an impression type in its low
 * four. After the base checks, and unless OverrideData is set, Test adds two results. The view
 * number must be 0 under PIV assertion 28, and the impression type must be 0 or 2 under assertion
 * 29. Both calls pass false as their last argument.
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
    public class ViewNumberandImpressionType : Field
    {
        #region Constructors

        public ViewNumberandImpressionType()
        {
            FieldName = "View Number and Impression Type";
            MinLength = 1;
            MaxLength = 1;
			SpecialType = eSpecial.None;
        }
		
        public ViewNumberandImpressionType(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Properties

		/// <summary>
		/// Shifts right 4 bits, so 0x12 gives 1, which fails ViewNumberValue.
		/// </summary>
		private UInt32 ViewNumber { get { return NumericValue >> 4; } }
        /// <summary>
        /// The mask clears bits 4 to 7: 0x12 gives 2, which ImpressionTypeValue accepts, while 0x01
        /// gives 1, which it rejects.
        /// </summary>
        private UInt32 ImpressionType { get { return NumericValue & 0xffffff0f; } }
		
		#endregion

		#region Tests

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
			{
				return;
			}

			Results.Add(ViewNumberValue());
			Results.Add(ImpressionTypeValue());
		}

		private Result ViewNumberValue()
		{
			String message = String.Format("{0}: View Number Value", 
				ANSI_INCITS_378.GetPIVFormattedAssertion(28));
			
			return AssertTest.Equal
			(
				eLevel.L1,				//Level
				message,					//Message Prefix
				(UInt32)ViewNumber,			//Value
				(UInt32)0x0,				//Specification Constraint
				false						//Stop on Fail
			);
		}

		private Result ImpressionTypeValue()
		{
			String message = String.Format("{0}: Impression Type Value", 
				ANSI_INCITS_378.GetPIVFormattedAssertion(29));
			
			// Only 0 and 2 pass; 1 and every value from 3 to 15 fail.
			UInt32[] values = new UInt32[]{0, 2};
			return AssertTest.MemberOf
			(
				eLevel.L1,				//Level
				message,					//Message Prefix
				ImpressionType,				//Value
				values,						//Acceptable Values
				false						//Specification Constraint
			);
		}

		#endregion

	}//end class
}//end namespace
