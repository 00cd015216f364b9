/*
 * Gives the rules for record type 17, field 14, mnemonic RAE: an optional hexadecimal value of one
 * to four characters, bounded by 0000 and FFFF. Each property returns a constant or a freshly
 * built constraint, so the class keeps no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints;

    /// <summary>
    /// RAE - Rotation Angle of Eye
    /// </summary>
    public class Info_17_014_RAE_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Between one and four hex digits. So "0", "1A" and "FFFF" meet the length rule, while
            // a five-digit value such as "10000" does not.
            get { return new CharacterConstraints(1, 4, new Hexadecimal()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // FFFF is the largest four-digit hexadecimal value (65535), so the range bound and the
            // four-character limit share the same ceiling. Both bounds are written with four
            // digits even though shorter values are allowed.
            get { return new ValueConstraints(eValueType.Hexadecimal, new InclusiveRange("0000", "FFFF")); }
        }

        public override string Mnemonic
        {
            get { return "RAE"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Rotation Angle of Eye"; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
