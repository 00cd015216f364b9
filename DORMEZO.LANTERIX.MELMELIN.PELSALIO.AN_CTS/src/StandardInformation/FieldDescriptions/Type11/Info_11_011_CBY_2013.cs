/*
 * Describes the CBY field of record type 11 as read-only metadata for validation. It shares field
 * number 11 with the TIM and TSM descriptions and, like them, pairs a digit-count limit with a
 * numeric range. Each getter returns a new object on every read.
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
    public class Info_11_011_CBY_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // From 1 to 14 numeric characters.
            get { return new CharacterConstraints(1, 14, new Numeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Compressed Bytes"; }
        }

        public override uint FieldNumber
        {
            get { return 11; }
        }

        public override string Mnemonic
        {
            get { return "CBY"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The range bounds are strings; the upper bound is fourteen nines, the largest number
            // that fits the 14-digit format, so any digit string passing CharFormat fails the
            // range only when its value is 0 (for example "0" or "00").
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "99999999999999", false, false)); }
        }
    }
}
