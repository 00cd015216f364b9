/*
 * Describes the DTER entry of record 12, field 6: Unicode text of at least one character with no
 * upper bound, typed as a string under the Opaque test. The condition is Dependent, and as
 * elsewhere each getter returns new objects on every read.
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
    public class Info_12_006_DTER_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A null maximum leaves the length open-ended. An empty value still fails, because
                // the minimum is 1.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque applies no member list or Complex check, so any string that passes the
                // character rules goes through.
                return new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
            }
        }
        public override string Mnemonic { get { return "DTER"; } }
        public override eCondition CondCode
        {
            get
            {
                // Dependent like DRBD and DRDE, so presence is decided by rules outside this class
                // rather than by a fixed Optional or Mandatory code.
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription { get { return "Subject - Death Time Estimate Rationale Text"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}
