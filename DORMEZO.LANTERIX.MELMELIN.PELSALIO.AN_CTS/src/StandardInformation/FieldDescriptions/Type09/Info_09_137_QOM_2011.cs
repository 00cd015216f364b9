/*
 * Describes the QOM item of record type 9, field 137, a mandatory quality value. The class is
 * stateless. Its CharFormat and ValueConstraints getters build new constraint objects on each
 * call, from constants only.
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
    public class Info_09_137_QOM_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three characters are needed because the top of the range, "100", has three
                // digits.
                return new CharacterConstraints((uint)1, (uint)3, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Quality Of Minutia"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)137; }
        }
        public override string Mnemonic
        {
            get { return "QOM"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Like MAV and M1M, the value is typed String. Its bounds are "0" and "100", with
                // both flags false.
                return new ValueConstraints(eValueType.String,
                    new InclusiveRange("0", "100", false, false));
            }
        }

        #endregion

        #endregion
    }
}
