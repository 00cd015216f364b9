/*
 * Describes the A2D field of record type 11, field number 8, as read-only metadata. It shares that
 * field number with the AQC, AQSC and FDN descriptions, and the mnemonic distinguishes them. Each
 * getter builds its result anew on every read.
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
    public class Info_11_008_A2D_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // At least one Unicode character; the second bound is null rather than a number.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            // Optional, where AQC under the same field number is Mandatory and AQSC is Dependent.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Analog to Digital Conversion Description"; }
        }

        public override uint FieldNumber
        {
            get { return 8; }
        }

        public override string Mnemonic
        {
            get { return "A2D"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value is a string with an Opaque value test.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
