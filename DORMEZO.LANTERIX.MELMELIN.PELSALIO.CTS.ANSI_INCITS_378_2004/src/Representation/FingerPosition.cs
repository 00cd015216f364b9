/*
 * Checks the one-byte finger position of a finger view. After the base checks, and unless
 * OverrideData is set, Test adds a single result requiring a value from 0 to 10 inclusive. AutoFix
 * and GetTemplate are not overridden here.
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
    public class FingerPosition : Field
    {
        #region Constructors

        public FingerPosition()
        {
            FieldName = "Finger Position";
            MinLength = 1;
            MaxLength = 1;
			SpecialType = eSpecial.None;
        }
		
        public FingerPosition(Byte[] data, UInt64 index) : this()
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
			// Both ends are inclusive, so 0 and 10 pass and 11 fails.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,					//Level
				"Assertion 14: Value",			//Message Prefix
                Data,							//Value
				(UInt32)0,						//Inclusive Minimum
				(UInt32)10,						//Inclusive Maximum
				true							//Specification Constraint
			);
		}

		#endregion

	}//end class
}//end namespace
