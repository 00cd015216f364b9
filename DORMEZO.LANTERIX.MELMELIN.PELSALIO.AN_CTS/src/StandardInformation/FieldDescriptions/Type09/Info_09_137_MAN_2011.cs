/*
 * Defines the MAN item of record type 9, field 137: a mandatory Minutia Index Number limited to
 * Numeric characters and a non-negative integer range. It has no fields. The CharFormat and
 * ValueConstraints getters each return a newly constructed object on every access.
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
    public class Info_09_137_MAN_2011 : ValueDescriptions
    {
        #region Properties

        #region Abstract Property Implementation

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the bounds 1 and 4. The upper one matches the four digits of the range's
                // upper limit, "9999".
                return new CharacterConstraints((uint)1, (uint)4, new Numeric());
            }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Minutia Index Number"; }
        }
        public override uint FieldNumber
        {
            get { return (uint)137; }
        }
        public override string Mnemonic
        {
            get { return "MAN"; }
        }
        public override uint RecordType
        {
            get { return (uint)9; }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This uses the same type and bounds as NOM and the field 138 index numbers CMI
                // and NMN: NonNegativeInteger from "1" to "9999".
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new InclusiveRange("1", "9999", false, false));
            }
        }

        #endregion

        #endregion
    }
}
