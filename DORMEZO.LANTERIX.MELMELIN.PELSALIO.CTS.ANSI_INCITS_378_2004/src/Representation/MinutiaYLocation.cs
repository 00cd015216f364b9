/*
 * Splits a two-byte minutia word into two reserved top bits and a Y coordinate in the lower
 * fourteen. After the base checks, and unless OverrideData is set, Test adds one equality result
 * requiring the reserved bits to be zero. Y is public and not checked here.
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
    public class MinutiaYLocation : Field
    {
        #region Constructors

        public MinutiaYLocation()
        {
            FieldName = "Minutia Y Location";
            MinLength = 2;
            MaxLength = 2;
			SpecialType = eSpecial.None;
        }
		
        public MinutiaYLocation(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Properties

		/// <summary>
		/// Shifts right 14 bits, so 0xC123 gives 3, which fails the reserved check.
		/// </summary>
		private UInt32 Reserved { get { return NumericValue >> 14; } }
        /// <summary>
        /// Uses the same mask as X in MinutiaTypeandXLocation, so 0xC123 gives 0x0123.
        /// </summary>
        public UInt32 Y { get { return NumericValue & 0xffff3fff; } }
		
		#endregion

		#region Tests

		public override void Test()
		{
			base.Test();

			if (OverrideData != null)
			{
				return;
			}

			Results.Add(ReservedValue());
		}

		private Result ReservedValue()
		{
			return AssertTest.Equal
			(
				eLevel.L1,				//Level
				"Reserved Value",			//Message Prefix
                Reserved,					//Value
				(UInt32)0,					//Specification Constraint
				false						//Stop on Fail
			);
		}

		#endregion

	}//end class
}//end namespace
