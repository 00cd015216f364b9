/*
 * Describes record type 9, field 136 (mnemonic NOM) as a mandatory positive integer. The value has
 * one to four Numeric characters and must fall within an inclusive range of 1 to 9999. Every
 * member is a stateless read-only override of ValueDescriptions.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_136_NOM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 4, new Numeric()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // The range starts at 1, not 0. "0" fits the Numeric format but is rejected here,
            // while "9999" is both the longest allowed value and the upper bound.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1","9999")); }
        }
        public override string Mnemonic
        {
            get { return "NOM"; }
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
            get { return 136; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
