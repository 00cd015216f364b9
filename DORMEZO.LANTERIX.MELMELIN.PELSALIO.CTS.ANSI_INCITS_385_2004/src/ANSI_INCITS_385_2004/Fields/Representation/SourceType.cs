using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.ANSI_INCITS_385;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    /// <summary>
    /// Class <c>SourceType</c>.
    /// </summary>
    public class SourceType : Field
    {
        #region Constructors and Destructors

        /// <summary>
        /// <c>Constructor</c> for <c>SourceType</c> to initialize CTS record.
        /// </summary>
        public SourceType()
        {
            // Source type takes one byte. The template writes 0x02, one of the two values the
            // profile allows.
            FieldName = "Source Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.None;
        }

        /// <summary>
        /// <c>Constructor</c> for <c>SourceType</c> to initialize field with parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public SourceType(byte[] data, ulong index = 0) : this() { Data = Parse(data, index); }
        #endregion

        #region Tests

        /// <inheritdoc/>
        public override void GetTemplate()
        {
            // The template must stay inside the allowed set in Value, or generated records fail.
            Data = [0x02];
        }

        /// <inheritdoc/>
        public override void Test()
        {
            // The base checks always run before the override test.
            base.Test();

            // An override skips the allowed-set check.
            if (OverrideData != null) 
                return;

            // The result passes only for 0x02 or 0x06.
            Results.Add(Value());
        }

        /// <summary>
        /// 	<c>Value</c> method ensures the field value is correct.
        /// </summary>
        /// <returns><cref see="Result"/> object to the <cref see="AssertTest.Method(eLevel, string, byte[], ValueType, bool, int?)"/> equality test.</returns>
        public Result Value()
        {
            // Profile assertion 25 governs this field.
            string assertion = ANSI_INCITS_385.GetPIVFormattedAssertion(25);

            // Exactly two values are accepted here. A byte such as 0x03 fails even though the base
            // standard lists other source types.
            var allowable = new uint[] { 0x02, 0x06 };
            
            return AssertTest.MemberOf(
                eLevel.L1,
                assertion,
                Data,
                allowable,
                true);
        }
        #endregion
    }
}
