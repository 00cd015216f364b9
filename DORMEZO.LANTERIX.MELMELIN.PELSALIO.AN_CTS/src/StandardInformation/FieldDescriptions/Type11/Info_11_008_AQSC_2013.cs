/*
 * Describes the AQSC field of record type 11 as read-only metadata for validation. It is field
 * number 8 with condition Dependent and takes free string values. Each getter returns a freshly
 * built object, so nothing is cached or shared.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
    public class Info_11_008_AQSC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // At least one Unicode character, with null in place of the second bound.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            // Dependent, unlike AQC, which is Mandatory under the same field number.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Acquisition Special Characteristics"; }
        }

        public override uint FieldNumber
        {
            get { return 8; }
        }

        public override string Mnemonic
        {
            get { return "AQSC"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // No allowed list or range applies; the value test is an Opaque instance.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
