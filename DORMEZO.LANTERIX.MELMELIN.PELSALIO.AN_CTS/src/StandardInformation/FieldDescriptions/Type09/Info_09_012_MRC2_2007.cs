/*
 * Describes a second entry for field 12 of a type 9 record, mnemonic MRC2, as a mandatory numeric
 * field that allows leading zeros and applies a Complex test to a String-typed value. It has the
 * same field and record numbers as MRC1 and MRC5 but differs from them in its format and value
 * test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_012_MRC2_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // Passes 11 and 13 as the two numeric arguments; this is the only description in
                // this folder where both are set and they differ.
                return new CharacterConstraints(11, 13, new Numeric());
            }
        }

        public override bool AllowLeadingZeros
        {
            get {
                // Overridden to true, as in CRP and DLT, while MRC1, which has the same field
                // number, does not override it.
                return true;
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
                return "\"x, y, and theta values\"";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 12;
            }
        }

        public override string Mnemonic
        {
            get {
                return "\"MRC2\"";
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
                // MRC5 uses the same Complex test.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Complex());
            }
        }

    }
}
