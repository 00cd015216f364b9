/*
 * Describes the sampling-rate subfield of record 11, field 14 for the base ValueDescriptions: a
 * length and character-type limit in CharFormat, a value type and range test in ValueConstraints,
 * and fixed identity values in the remaining getters. It returns the same record type and field
 * number as the NFMT description, so the Mnemonic is what tells the two apart. Each getter builds
 * a new object on every read, so no instance is shared between callers.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{

    /// <summary>
    /// Sampling rate of field 11.014, Optional.
    /// </summary>
    public class Info_11_014_SRTN_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Numeric characters only, one to nine of them; the minimum of one puts empty text
            // outside this format before the range test is reached.
            get { return new CharacterConstraints(1, 9U, new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Range is 0 to 100000000 inclusive. The upper bound has nine digits, exactly the
            // nine-character limit above, so raising it needs the length raised too.
            get { return new ValueConstraints(Library_AN.Values.eValueType.NonNegativeInteger, new ValueTests.InclusiveRange("0", "100000000", false, false)); }
        }

        public override string Mnemonic
        {
            // SRTN separates this entry from Info_11_014_NFMT_2013, which returns the same
            // RecordType and FieldNumber.
            get { return "SRTN"; }
        }

        public override Library_AN.Enumerations.eCondition CondCode
        {
            get { return Library_AN.Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Sampling Rate Number"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }
    }
}
