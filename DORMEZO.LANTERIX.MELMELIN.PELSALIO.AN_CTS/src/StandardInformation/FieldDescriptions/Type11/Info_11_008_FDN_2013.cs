/*
 * Describes the FDN field of record type 11, field number 8, as read-only metadata. Its format,
 * value type and value test match the A2D description; the two differ only in mnemonic and content
 * description. Each getter builds a new object on every read.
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
    public class Info_11_008_FDN_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // At least one Unicode character; the second bound is null.
            get { return new CharacterConstraints(1, null, new Unicode()); }
        }

        public override eCondition CondCode
        {
            // Optional, the same condition code as A2D.
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Radio Transmission Format Description"; }
        }

        public override uint FieldNumber
        {
            get { return 8; }
        }

        public override string Mnemonic
        {
            get { return "FDN"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value is typed as a string with an Opaque value test.
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
    }
}
