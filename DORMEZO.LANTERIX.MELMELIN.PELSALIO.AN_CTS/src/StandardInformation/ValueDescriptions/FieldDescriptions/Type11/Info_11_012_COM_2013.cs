/*
 * Describes Type 11 field 12, COM, as a comment of Unicode characters, with null as the second
 * constraint argument. The value is held as a String and checked only by an Opaque test. Each
 * getter returns a new object or a constant, so the class keeps no state.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_012_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, null, new CharacterConstraints.CharacterTypes.Unicode()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque()); }
        }

        public override string Mnemonic { get { return "COM"; } }

        /// <summary>
        /// Optional here, while the COM descriptions for fields 13 and 14 return Dependent.
        /// </summary>
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }

        public override string ContentDescription { get { return "Comment"; } }

        public override uint RecordType { get { return 11; } }

        public override uint FieldNumber { get { return 12; } }
    }
}
