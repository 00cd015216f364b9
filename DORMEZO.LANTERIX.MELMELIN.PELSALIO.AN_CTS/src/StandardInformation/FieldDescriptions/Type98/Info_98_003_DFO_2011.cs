/*
 * Describes record 98, field 3 under mnemonic DFO as a mandatory value of exactly four hexadecimal
 * characters, typed as hexadecimal. Each getter is a constant or a fresh object, so the class
 * holds no state and needs no call order.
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

    public class Info_98_003_DFO_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The equal numbers 4 and 4 give a fixed width, so a four-character hex string fits
            // while three or five characters do not.
            get { return new CharacterConstraints(4, 4, new Hexadecimal()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Unlike the string-typed fields in this set, the value type is Hexadecimal, matching
            // the character type above.
            get { return new ValueConstraints(eValueType.Hexadecimal, new Opaque()); }
        }

        public override string Mnemonic
        {
            // Mnemonic and field number 3 together identify this description within record 98.
            get { return "DFO"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "IA Data Format Owner"; }
        }

        public override uint RecordType
        {
            get { return 98; }
        }

        public override uint FieldNumber
        {
            get { return 3; }
        }
    }
}
