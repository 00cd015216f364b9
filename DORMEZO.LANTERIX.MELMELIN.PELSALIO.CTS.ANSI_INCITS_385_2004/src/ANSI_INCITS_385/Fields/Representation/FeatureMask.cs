/*
 * Checks a three-byte numeric bit mask with three separate results: a range check, a check tying
 * bit 0 to the other bits, and a recommendation-level warning driven by PupilOrIrisNotVisible.
 * Test adds them in that fixed order after base.Test, and skips all three when OverrideData is
 * set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class FeatureMask : Field
    {
        #region Constructors
        public FeatureMask()
            : base()
        {
            FieldName = "Feature Mask";
            MinLength = 3;
            MaxLength = 3;
            SpecialType = eSpecial.Numeric;
        }

        public FeatureMask(Byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        public Boolean PupilOrIrisNotVisible
        {
            get
            {
                // Only bit 5 and the top eight bits count. A value of 0x21 gives 0x20 and returns
                // true, while 0x01 gives 0 and returns false.
                UInt32 value = this.NumericValue & 0xFF000020;
                if ((value != 0))
                    return true;
                return false;
            }
        }

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
            Results.Add(PropertiesAreSpecified());
            Results.Add(TestForBlinkFlag());
        }

        #region Assertions
        public Result TestForBlinkFlag()
        {
            String assertion = String.Format("{0} : {1}", ANSI_INCITS_385.GetBaseFormatAssertion("5.5.6"), "Is Blink Flag Set for Full Frontal Image Type?");
            eResult returnValue = eResult.PASS;
            // When the property is true, the result becomes WARNING instead of PASS, at
            // eLevel.Recommendation rather than Standard.
            if (this.PupilOrIrisNotVisible)
            {
                returnValue = eResult.WARNING;
            }
            return new Result(eLevel.Recommendation, assertion, returnValue, "");
        }

        private Result Value()
        {
            String assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.6");
            // Any mask above 0xFFF fails, for example 0x1000.
            return AssertTest.LessThanEqual(eLevel.Standard, assertion, Data, 0x00000FFFu, true);
        }

        private Result PropertiesAreSpecified()
        {
            String assertion = String.Format("{0}: {1}", ANSI_INCITS_385.GetBaseFormatAssertion("5.5.6"), "Are Properties Specified Without Flag Set?");
            // Bit 0 decides the case. When it is clear, the whole mask must be 0, so 4 fails and 0
            // passes. When it is set, as in 5, the result passes without further checks.
            UInt32 test = base.NumericValue % 2;
            if (test == 0)
            {
                return AssertTest.Equal(eLevel.Standard, assertion, NumericValue, 0);
            }
            else
            {
                return new Result(eLevel.Standard, assertion, eResult.PASS, "");
            }
        }
        #endregion
    }
}
