/*
 * Describes field 11 of a type 9 record, mnemonic RDG, as a mandatory numeric field. Unlike the
 * Opaque fields in this folder, its value constraint is an InclusiveRange test, built from the
 * strings "0" and "1" and two false flags, on a String-typed value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_011_RDG_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // 1 is passed as both numeric arguments, the same pattern that CRP follows with 8.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get {
                return "Minutiae ridge count indicator";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 11;
            }
        }

        public override string Mnemonic
        {
            get {
                return "RDG";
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
                // The bounds are given as strings, not numbers, and a new ValueConstraints and
                // InclusiveRange pair is created on each read; InclusiveRange sets what the two
                // false arguments mean.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new InclusiveRange("0", "1", false, false));
            }
        }

    }
}
