/*
 * Checks the one-byte quality of a minutia. After the base checks, and unless OverrideData is set,
 * Test adds a single result requiring a value from 0 to 100 inclusive. AutoFix and GetTemplate are
 * not overridden here.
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
    public class MinutiaQuality : Field
    {
        #region Constructors

        public MinutiaQuality()
        {
            FieldName = "Minutia Quality";
            MinLength = 1;
            MaxLength = 1;
			SpecialType = eSpecial.None;
        }
		
        public MinutiaQuality(Byte[] data, UInt64 index) : this()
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
			// A byte can hold up to 255, so 101 through 255 are the values this check rejects.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,				//Level
				"Assertion 24: Value",		//Message Prefix
                Data,						//Value
				(UInt32)0,					//Inclusive Minimum
				(UInt32)100,				//Inclusive Maximum
				true						//Specification Constraint
			);
		}

		#endregion

	}//end class
}//end namespace
