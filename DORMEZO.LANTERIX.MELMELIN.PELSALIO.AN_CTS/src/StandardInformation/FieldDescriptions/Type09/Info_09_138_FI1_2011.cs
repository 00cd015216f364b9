/*
 * Describes the FI1 filler item of record type 9, field 138. It is mandatory, exactly one Numeric
 * character, and checked with an Equals test instead of a range. Each getter builds its constraint
 * object anew, so nothing is shared between calls.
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
    public class Info_09_138_FI1_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 1, which fits the single-character value "0" that the Equals
                // test compares against.
                return new CharacterConstraints((uint)1, (uint)1, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Filler 1"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)138; }
        }
        public override string Mnemonic
        {
            get { return "FI1"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The Equals test is built from the string "0" and the flag false, while the value
                // type remains String.
                return new ValueConstraints(eValueType.String,
                    new Equals("0", false));
            }
        }

        #endregion

        #endregion
    }
}
