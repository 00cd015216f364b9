/*
 * Describes the mandatory PTY item of record type 11, field 35, a priority limited to one numeric
 * character. Field 35 also holds the SIL list description, so the two are told apart by mnemonic.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_035_PTY_2013 : ValueDescriptions
    {
        #region Variables/Constant

        #endregion

        #region Properties

        public override CharacterConstraints CharFormat
        {
            // A length of exactly 1 allows only one digit, so the '|' separator named in the range
            // below can never split the value into more than one entry.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Priority"; }
        }
        public override uint FieldNumber
        {
            get { return 35; }
        }
        public override string Mnemonic
        {
            get { return "PTY"; }
        }
        public override uint RecordType
        {
            get { return 11; }
        }
        public override ValueConstraints ValueConstraints
        {
            // Uses PositiveInteger with bounds "1" to "9": an input of 7 passes, while 0 is a
            // single digit that the range still rejects.
            get { return new ValueConstraints(eValueType.PositiveInteger, new ListInclusiveRange("1", "9", false, false, '|')); }
        }

        #endregion
    }

}
