/*
 * Describes record 98, field 900 under mnemonic AGT: a mandatory Unicode string of 1 to 200
 * characters with an Opaque value rule. Field 900 is shared in this set by AGT, EVR, EVT, IID and
 * OLD, so the mnemonic, not the field number, separates them.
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

    public class Info_98_900_AGT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Same character rule as EVR, (1, 200, Unicode); each read creates a new
            // CharacterConstraints object.
            get { return new CharacterConstraints(1, 200, new Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "AGT"; }
        }

        public override eCondition CondCode
        {
            // Mandatory, whereas EVR and OLD under the same field number are optional.
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Agent"; }
        }

        public override uint FieldNumber
        {
            get { return 900; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }
    }
}
