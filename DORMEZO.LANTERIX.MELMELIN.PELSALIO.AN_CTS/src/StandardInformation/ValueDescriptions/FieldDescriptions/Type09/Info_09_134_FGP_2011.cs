/*
 * Describes record type 9, field 134 (mnemonic FGP) as a mandatory non-negative integer. The value
 * has one or two Numeric characters and must fall within an inclusive range of 0 to 10. The
 * getters return constants or new objects on each read and keep no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_134_FGP_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 2, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // "0" and "10" pass at the two edges of the range. "11" still fits the two-character
            // Numeric format but fails the range test.
            get { return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "10")); }
        }
        public override string Mnemonic
        {
            get { return "FGP"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "M1 Friction Ridge Generalized Position"; }
        }
        public override uint FieldNumber
        {
            get { return 134; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
