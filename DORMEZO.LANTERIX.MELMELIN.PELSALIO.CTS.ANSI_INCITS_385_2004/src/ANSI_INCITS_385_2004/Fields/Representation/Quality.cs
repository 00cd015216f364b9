using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>Quality</c>.
    /// </summary>
    public class Quality : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>Quality</c> to initialize CTS record.
        /// </summary>
        public Quality()
        {
            // Quality takes two bytes. Value accepts 0 through 100 inclusive.
            FieldName = "Quality";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>Quality</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public Quality(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Tests

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run first.
            base.Test();

            // An override skips the range check.
            if (OverrideData != null) 
                return;

            // Values above 100 fail this check.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // Profile assertion 27 governs this field.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(27);

            // Both ends of the range are inclusive, so 0 and 100 pass and 101 fails.
            return AssertTest.InclusiveRange(
                eLevel.L1,
                assertion,
                Data,
                0u,
                100u,
                true);
        }
        #endregion
    }
}
