/*
 * Describes record 98, field 6 under mnemonic DCD as a mandatory string of exactly 15 characters
 * drawn from digits plus one extra byte, checked by a Complex value rule. It also overrides
 * AllowLeadingZeros to true. All members are constant getters or fresh objects.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_98_006_DCD_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The 15, 15 pair fixes the width; the one-byte array extends the numeric set for
            // NumericSpecial and is rebuilt on each read.
            get { return new CharacterConstraints(15, 15, new NumericSpecial(new byte[] { 90 })); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Complex is the same value rule used by IID.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }

        public override string Mnemonic
        {
            get { return "DCD"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "IA Data Creation Date"; }
        }

        public override uint FieldNumber
        {
            get { return 6; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }

        public override bool AllowLeadingZeros
        {
            // Set to true here, as also in HDV and BTY 2011; the other descriptions in this set
            // leave it to the base class.
            get { return true; }
        }
    }
}
