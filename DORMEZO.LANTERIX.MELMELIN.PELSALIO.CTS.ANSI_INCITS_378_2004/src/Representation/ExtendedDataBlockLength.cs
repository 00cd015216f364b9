/*
 * Defines the two-byte field that closes a representation; its check expects the value zero.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class ExtendedDataBlockLength : Binary.Classes.Field
    {
        #region Constructor
        public ExtendedDataBlockLength()
        {
            FieldName = "Extended Data Block Length";
            MinLength = 2;
            MaxLength = 2;
            // SpecialType is ExtendedDataAreaLength rather than Dependant, which sets this field
            // apart from the other representation fields.
            SpecialType = eSpecial.ExtendedDataAreaLength;
        }

        public ExtendedDataBlockLength(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        /// <summary>
        /// Assertion 36: Valid Value
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            string Assertion = String.Format("{0}: Value", ANSI_INCITS_378.GetPIVFormattedAssertion(36));
            // The expected value 0x0000u is zero, which is the value Assertion 36 requires of this
            // length.
            return Library.AssertTest.Equal(eLevel.L1, Assertion, Data, 0x0000u);
        }

    }
}
