/*
 * Describes one field as read-only metadata: record 22, field 103, mnemonic RIIT, optional, with a
 * Unicode character rule and an Opaque string value rule. Each getter returns a fixed answer, so
 * the class keeps no state and its properties can be read in any order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_22_103_RIIT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Each read builds a new CharacterConstraints; 1 and null are passed where fixed-width
            // fields such as DFO pass two equal numbers.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }

        public override string Mnemonic
        {
            get { return "RIIT"; }
        }

        public override eCondition CondCode
        {
            // Optional, unlike the mandatory RIS description that shares record 22, field 103.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Radiograph Image Information Text"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override uint FieldNumber
        {
            get { return 103; }
        }
    }
}
