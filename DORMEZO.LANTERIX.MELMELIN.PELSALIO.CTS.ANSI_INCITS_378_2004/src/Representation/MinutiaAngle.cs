/*
 * Checks a one-byte minutia angle field. The constructors set a fixed length of one byte and can
 * parse it from a buffer at an index. Test runs the base checks first, then adds an inclusive
 * range check on the value unless override data is present.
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
    /// <summary>
    /// One-byte minutia angle.
    /// </summary>
    public class MinutiaAngle : Field
    {
        #region Constructors

        public MinutiaAngle()
        {
            FieldName = "Minutia Angle";
            MinLength = 1;
            MaxLength = 1;
			SpecialType = eSpecial.None;
        }
		
        /// <summary>
        /// The chained constructor runs first, so the field name and length limits are already set
        /// when Parse runs.
        /// </summary>
        public MinutiaAngle(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Tests

		public override void Test()
		{
			base.Test();

			// With override data set, the range check is skipped and only the base results remain.
			if (OverrideData != null)
			{
				return;
			}

			Results.Add(Value());
		}

		private Result Value()
		{
			// Accepts 0 through 179 inclusive. Anything from 180 upward fails.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,				//Level
				"Assertion 23: Value",		//Message Prefix
                Data,						//Value
				(UInt32)0,					//Inclusive Minimum
				(UInt32)179,				//Inclusive Maximum
				true						//Specification Constraint
			);
		}

		#endregion

	}//end class
}//end namespace
