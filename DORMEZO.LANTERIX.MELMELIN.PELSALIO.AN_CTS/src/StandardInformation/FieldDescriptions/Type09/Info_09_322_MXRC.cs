using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using Values = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard MXRC Field
    /// </summary>
    public class Info_09_322_MXRC_2011 : ValueDescriptions
    {
        /// <summary>
        /// At most two digits, so no value above 99 can pass the character check.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 2, new Numeric()); } }

        /// <summary>
        /// Conditional rather than optional, unlike the minimum count in the same field.
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Dependent; } }

        public override string ContentDescription { get { return "Max Ridge Count"; } }

        public override uint FieldNumber { get { return 322; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "MXRC"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// The 2011 rule reads the value as hexadecimal, so "1" to "99" covers a wider number span
        /// than the same digits read as decimal.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.Hexadecimal, new InclusiveRange("1", "99")); } }
    }

    /// <summary>
    /// Complete field description of the Type-09 2013 ANSI/PELSALIO Standard MXRC Field
    /// </summary>
    public class Info_09_322_MXRC_2013 : Info_09_322_MXRC_2011
    {
        /// <summary>
        /// The 2013 edition reads the value as an integer and allows 0, which the 2011 range
        /// rejects.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.Integer, new InclusiveRange("0", "99")); } }
    }
}
