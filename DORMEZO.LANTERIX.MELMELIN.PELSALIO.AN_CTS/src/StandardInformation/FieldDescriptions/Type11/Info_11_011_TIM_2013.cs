/*
 * Describes the TIM field of record type 11, field number 11, as read-only metadata. Its condition
 * code is Dependent, and its value is a positive integer bounded by both digit count and range.
 * Each getter returns a newly built object on every read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_011_TIM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // From 1 to 11 numeric characters, three fewer than CBY and TSM allow.
            get { return new CharacterConstraints(1, 11, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Voice Recording Time"; }
        }

        public override uint FieldNumber
        {
            get { return 11; }
        }

        public override string Mnemonic
        {
            get { return "TIM"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The upper bound is eleven nines, which equals the largest 11-digit number, so the
            // range adds only the lower bound: "0" fits the format but falls below the bound of 1.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999999999", false, false)); }
        }
    }
}
