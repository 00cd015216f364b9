/*
 * Describes the optional DCLD entry of record type 12, field 6. It supplies the character rules,
 * the value rules and the identifying metadata that the ValueDescriptions base exposes for this
 * entry. Every getter builds and returns a new object, so each read gets a fresh constraint
 * instance and no state is shared between calls.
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
    public class Info_12_006_DCLD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // At least one Unicode character is required, and null is passed as the maximum,
                // so no upper length bound is set here.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is typed as a string and tested with Opaque, not with a member list or
                // the Complex test used by the date entries.
                return new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
            }
        }
        /// <summary>
        /// DCLD is what tells this class apart, since record 12 and field 6 below are shared by
        /// every class in this folder.
        /// </summary>
        public override string Mnemonic { get { return "DCLD"; } }
        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }
        public override string ContentDescription { get { return "Subject Collection Location Description"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}
