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
    /// Optional free-text description of the place where the subject was collected.
    /// </summary>
    public class Info_12_006_DCLD_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // A null maximum leaves the length unbounded. The minimum of 1 means an empty
                // value fails, even though any Unicode character is allowed.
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
