/*
 * Describes a third entry for field 12 of a type 9 record as a dependent field. Its characters are
 * checked by AlphanumericSpecial with a comma allowed as well, and its String value uses a Complex
 * test. The class name says MRC5, but Mnemonic returns RCD in quotes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_012_MRC5_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                // The comma is cast from a char literal and passed in a one-byte array as the
                // extra character for AlphanumericSpecial.
                return new CharacterConstraints(1, null, new AlphanumericSpecial(new byte[] { (byte)',' }));
            }
        }

        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get {
                // Dependent, while the MRC1 and MRC2 entries for the same field are Mandatory.
                return eCondition.Dependent;
            }
        }

        public override string ContentDescription
        {
            get {
                return "\"ridge count data\"";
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
                // The returned text holds the quote characters around RCD, in the same style as
                // MRC1 and MRC2.
                return "\"RCD\"";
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
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.String, new Complex());
            }
        }

    }
}
