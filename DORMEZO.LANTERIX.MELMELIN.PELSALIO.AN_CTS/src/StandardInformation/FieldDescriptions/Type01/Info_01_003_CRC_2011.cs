/*
 * Describes the Type-01 value with mnemonic CRC by overriding each ValueDescriptions member with a
 * fixed answer. It reports a Numeric character format, a positive-integer value limited by an
 * inclusive range from 1 to 999, a mandatory condition, and field 3 of record type 1. No member
 * keeps state, so callers can read them in any order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
    /// <summary>
    /// This class creates an object that encapsulates the Expected Value Details associated
    /// with Type-01 Record Information Item Number (1.003) CRC.
    /// </summary>

    public class Info_01_003_CRC_2011 : ValueDescriptions
    {
        #region Character Format

        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new CharacterConstraints is built on every read, so a caller that changes the
                // object it receives does not affect later reads; 1 and 3 are paired with the
                // Numeric character type.
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        #endregion

        #region Value Constraints

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range ends are passed as strings rather than numbers. The upper end 999 has
                // three digits, the same as the 3 given to the character format above.
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "999", false, false));
            }
        }

        #endregion

        #region Mnemonic

        public override string Mnemonic
        {
            get { return "CRC"; }
        }

        #endregion

        #region Condition Code

        public override eCondition CondCode
        {
            // Mandatory, like FRC and IDC, which share this field number.
            get { return eCondition.Mandatory; }
        }

        #endregion

        #region Content Description

        public override string ContentDescription
        {
            get { return "Content Record Count"; }
        }

        #endregion

        #region Field Number

        public override uint FieldNumber
        {
            // FRC and IDC also report field 3 of record type 1, so only Mnemonic tells these three
            // descriptions apart.
            get { return 3; }
        }

        #endregion

        #region Record Type

        public override uint RecordType
        {
            get { return 1; }
        }

        #endregion

        #region APPLICATION SPECIFIC VALUES

        #endregion
    }
}
