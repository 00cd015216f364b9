/*
 * Describes field 126 of a type 9 record, mnemonic CPI, as a mandatory field whose character
 * format is built from 8, 8 and a Hexadecimal character type, with an Opaque test on a
 * String-typed value. As in the other descriptions here, each getter returns a constant or a newly
 * built object, so nothing is cached or shared between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_126_CPI_2011 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // The only change from the CRP and DLT formats is Hexadecimal in place of Numeric;
                // the two arguments of 8 are the same.
                return new CharacterConstraints(8, 8, new Hexadecimal());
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
                return "CBEFF product identifier";
            }
        }

        public override uint FieldNumber
        {
            get {
                return 126;
            }
        }

        public override string Mnemonic
        {
            get {
                return "CPI";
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
                // Only an Opaque test is supplied, the same one CRP, DLT and MIN use, rather than
                // a range or list test.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}
