/*
 * Describes one subfield of record type 12, field 6: a free-text death age estimate whose presence
 * is Dependent. Each property overrides a ValueDescriptions member, and every getter holds no
 * state and builds a new constraint object on each read, so callers never share an instance.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Free-text death age estimate, Dependent like the other estimate fields in field 6.
    /// </summary>
    public class Info_12_006_DEAT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same rule as the rationale text: a minimum of one character, a null maximum for
                // unlimited length, and any Unicode character.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        /// <summary>
        /// Uses an Opaque value test rather than the MemberOf list of the coded fields or the
        /// Complex test of the date fields.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
            }
        }
        /// <summary>
        /// Together with RecordType 12 and FieldNumber 6, which the other field 6 classes also
        /// return, this mnemonic is what tells DEAT apart from them.
        /// </summary>
        public override string Mnemonic { get { return "DEAT"; } }
        public override eCondition CondCode
        {
            get
            {
                // Dependent rather than Optional, so whether it may appear rests on a condition
                // judged outside this class.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription { get { return "Subject - Death Age Estimate Text"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}
