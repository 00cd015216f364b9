/*
 * Splits a two-byte minutia word into a type in its top two bits and an X coordinate in the lower
 * fourteen. After the base checks, and unless OverrideData is set, Test checks only the type,
 * which must be 0 to 2. X is public but not tested here.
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
    public class MinutiaTypeandXLocation : Field
    {
        #region Constructors

        public MinutiaTypeandXLocation()
        {
            FieldName = "Minutia Type and X Location";
            MinLength = 2;
            MaxLength = 2;
			SpecialType = eSpecial.None;
        }
		
        public MinutiaTypeandXLocation(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Properties

		/// <summary>
		/// Shifts right 14 bits, so 0x4123 gives 1.
		/// </summary>
		private UInt32 MinutiaType { get { return NumericValue >> 14; } }
        /// <summary>
        /// Clears bits 14 and 15, so 0x4123 gives 0x0123.
        /// </summary>
        public UInt32 X { get { return NumericValue & 0xffff3fff; } }
		
		#endregion

		#region Tests

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
			{
				return;
			}

			Results.Add(MinutiaTypeValue());
		}

		private Result MinutiaTypeValue()
		{
			// Two bits can hold 0 to 3, so only a type of 3 fails this range.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,					//Level
				"Assertion 19: Minutia Type Value",			//Message Prefix
                MinutiaType,							//Value
				(UInt32)0,						//Inclusive Minimum
				(UInt32)2,						//Inclusive Maximum
				false							//Specification Constraint
			);
		}

		#endregion

	}//end class
}//end namespace
