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
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard PXC Field
    /// </summary>
    public class Info_09_323_PXC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Up to five characters that are digits or character code 45, so a value such as "-9999"
        /// fits in exactly five.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 5, new NumericSpecial(new byte[] { 45 })); } }

        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Optional; } }

        public override string ContentDescription { get { return "X Coordinate"; } }

        public override uint FieldNumber { get { return 323; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "PXC"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// The 2011 maximum is 10000; the 2013 range raises it to 50000 and drops the two flags,
        /// keeping the lower bound of -9999.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.Decimal, new InclusiveRange("-9999", "10000", true, false)); } }
    }

    /// <summary>
    /// Complete field description of the Type-09 2013 ANSI/PELSALIO Standard PXC Field
    /// </summary>
    public class Info_09_323_PXC_2013 : Info_09_323_PXC_2011
    {
        /// <summary>
        /// The 2011 maximum of 10000 raised to 50000, with the default range behaviour instead of the two flags.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.Decimal, new InclusiveRange("-9999", "50000")); } }
    }
}
