using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions.PopulateDescriptionsExceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12
{
    /// <summary>
    /// Free-text death age estimate, Dependent like the other estimate fields in field 6.
    /// </summary>
    public class Info_12_006_DEAT_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Same rule as the rationale text: a minimum of one character, a null maximum for
                // unlimited length, and any Unicode character.
                return new CharacterConstraints.CharacterConstraints(1, null, new Unicode());
            }
        }
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
            }
        }
        public override string Mnemonic { get { return "DEAT"; } }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription { get { return "Subject - Death Age Estimate Text"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}
