/*
 * Describes the M1M item of record type 9, field 137: mandatory, one numeric character, and a
 * String value between "0" and "2". Five other classes here share record type 9 and field 137;
 * among them only the mnemonic, description and constraint values differ.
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
    public class Info_09_137_M1M_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 1, which is enough for every value from "0" to "2".
                return new CharacterConstraints((uint)1, (uint)1, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Minutia Type"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)137; }
        }
        public override string Mnemonic
        {
            get { return "M1M"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Like FGP, the bounds are strings under eValueType.String, here "0" and "2", with
                // both flags false.
                return new ValueConstraints(eValueType.String,
                    new InclusiveRange("0", "2", false, false));
            }
        }

        #endregion

        #endregion
    }
}
