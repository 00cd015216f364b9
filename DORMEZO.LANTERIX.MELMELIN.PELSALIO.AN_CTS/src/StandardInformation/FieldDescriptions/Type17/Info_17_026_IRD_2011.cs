/*
 * Gives the rules for record type 17, field 26, mnemonic IRD: an optional positive integer of 2 to
 * 4 digits, bounded by 10 and 9999. A second class, Info_17_026_IRD_2013, inherits everything and
 * replaces only the value constraint, changing the two boolean range arguments.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// Iris Diameter
    /// </summary>
    public class Info_17_026_IRD_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The digit count lines up with the range: 10 is the smallest two-digit number and
            // 9999 the largest four-digit one. So "9" and "10000" both fail by length.
            get { return new CharacterConstraints(2, 4, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("10", "9999", true, true)); }
        }

        public override string Mnemonic
        {
            get { return "IRD"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Iris Diameter"; }
        }

        public override uint FieldNumber
        {
            get { return 26; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }

    /// <summary>
    /// Overrides only ValueConstraints, so the mnemonic, format, condition code, field 26 and
    /// record type 17 all come from the 2011 class.
    /// </summary>
    public class Info_17_026_IRD_2013 : Info_17_026_IRD_2011
    {
        public override ValueConstraints ValueConstraints
        {
            // Same bounds of 10 and 9999 as the 2011 version, but the trailing arguments are
            // false, false here instead of true, true.
            get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("10", "9999", false, false)); }
        }
    }
}
