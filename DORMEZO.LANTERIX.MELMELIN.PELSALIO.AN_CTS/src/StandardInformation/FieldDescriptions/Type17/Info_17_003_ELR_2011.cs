/*
 * Gives the rules for record type 17, field 3, mnemonic ELR: a mandatory single numeric character
 * whose value must be 0, 1 or 2. Each property returns a constant or builds a new constraint
 * object, so the class holds no state and every read gives a fresh instance.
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
    /// ELR - Eye Label
    /// </summary>
    public class Info_17_003_ELR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // One character, digits only, so a two-digit entry such as "10" breaks the length
            // bound even though it is numeric.
            get { return new CharacterConstraints(1, 1, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The Numeric format alone would allow the digits 0 to 9, and this list narrows
                // them to three codes. For example, "3" passes the format but is not a member.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                                            new MemberOf(new System.Collections.Generic.List<string>
                                                             {"0", "1", "2"}));
            }
        }

        public override string Mnemonic
        {
            get { return "ELR"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Eye Label"; }
        }

        public override uint FieldNumber
        {
            get { return 3; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
