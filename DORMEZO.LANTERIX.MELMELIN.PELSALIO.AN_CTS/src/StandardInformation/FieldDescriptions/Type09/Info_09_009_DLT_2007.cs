/*
 * Describes field 9 of a type 9 record, mnemonic DLT, with the same format, leading-zero,
 * condition and value settings as the CRP description of field 8. Only the description text, field
 * number and mnemonic differ, and every member is a read-only override with no backing field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_009_DLT_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Returns a fresh CharacterConstraints on each read, with 8 as both numeric
                // arguments and a Numeric character type, the same as field 8.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }

        public override bool AllowLeadingZeros
        {
            get {
                // Overridden to true here; descriptions that leave this out, such as MIN, get
                // whatever value the base class returns.
                return true;
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                return eCondition.Dependent;
            }
        }

        public override string ContentDescription
        {
            get {
                return "Delta(s) position";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 9;
            }
        }

        public override string Mnemonic
        {
            get {
                return "DLT";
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
                // The value is typed as String and given an Opaque test, the same pairing that CRP
                // and MIN use.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }

    }
}
