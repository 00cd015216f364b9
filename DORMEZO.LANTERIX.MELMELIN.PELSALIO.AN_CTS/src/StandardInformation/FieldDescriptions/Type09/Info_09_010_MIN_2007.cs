/*
 * Describes field 10 of a type 9 record, mnemonic MIN, as a mandatory numeric field whose value is
 * typed as String and given an Opaque test. Each property is a fixed override with no state.
 * AllowLeadingZeros is not overridden, so its value comes from ValueDescriptions.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_010_MIN_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Passes 1 as the first argument and null as the second, where CRP and DLT pass 8
                // for both, so the second argument is left unset for this field.
                return new CharacterConstraints(1, null, new Numeric());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                // Mandatory, in contrast to the Dependent condition of fields 8 and 9.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get {
                return "Number of minutiae";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 10;
            }
        }

        public override string Mnemonic
        {
            get {
                return "MIN";
            }
        }

        public override uint RecordType
        {
            get {
                return 9;
            }
        }



        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueConstraints ValueConstraints
        {
            get {
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }

    }
}
