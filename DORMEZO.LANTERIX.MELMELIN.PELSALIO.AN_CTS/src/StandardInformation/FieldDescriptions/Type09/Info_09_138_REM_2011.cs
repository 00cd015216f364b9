/*
 * Supplies fixed validation limits for subfield REM of field 138 in type 9 records. Each getter
 * either returns a constant or builds a new object, so callers may read the properties in any
 * order and share no state. A value has to meet both the one-digit numeric format from CharFormat
 * and the 0 to 2 range from ValueConstraints. For example, "1" passes both, "3" passes the format
 * but not the range, and "12" fails the format.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Describes subfield REM of field 138.
    /// </summary>
    public class Info_09_138_REM_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // A single numeric character is allowed, so only 0, 1 and 2 can then pass the
                // range.
                return new CharacterConstraints((uint)1, (uint)1, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Ridge Count Extraction Mehtod"; }
        }
        /// <summary>
        /// Field number 138 is shared with CMI, FI1, FI2, NMN and NRC, so this value only
        /// identifies the subfield when read together with Mnemonic.
        /// </summary>
        public override uint FieldNumber
        {
            get { return (uint)138; }
        }
        public override string Mnemonic
        {
            get { return "REM"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        /// <summary>
        /// Unlike CMI and NMN in the same field, the value type here is String rather than
        /// NonNegativeInteger.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The digits 3 through 9 fit one character but fail here. These limits match M1M
                // in field 137.
                return new ValueConstraints(eValueType.String,
                    new InclusiveRange("0", "2", false, false));
            }
        }

        #endregion

        #endregion
    }
}
