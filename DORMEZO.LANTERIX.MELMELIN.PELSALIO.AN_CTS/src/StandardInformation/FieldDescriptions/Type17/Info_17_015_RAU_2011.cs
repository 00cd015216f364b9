/*
 * Gives the rules for record type 17, field 15, mnemonic RAU: a hexadecimal value of one to four
 * characters, bounded by 0000 and FFFF. It is marked Dependent instead of Optional. Apart from
 * mnemonic, description, condition code and field number, its rules match the RAE description.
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
    /// RAU - Rotation Uncertainty
    /// </summary>
    public class Info_17_015_RAU_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // A value such as "3C" fits the one-to-four hex digit rule. An empty string falls
            // under the minimum of one, and "12345" goes over the maximum of four.
            get { return new CharacterConstraints(1, 4, new Hexadecimal()); }
        }

        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.Hexadecimal, new InclusiveRange("0000", "FFFF")); }
        }

        public override string Mnemonic
        {
            get { return "RAU"; }
        }

        public override eCondition CondCode
        {
            // Dependent appears only here among these Type17 classes. The class names no other
            // field, so what the value depends on rests with the code that reads CondCode.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Rotation Uncertainty"; }
        }

        public override uint FieldNumber
        {
            get { return 15; }
        }

        public override uint RecordType
        {
            get { return 17; }
        }
    }
}
