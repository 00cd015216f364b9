/*
 * Describes one entry for field 12 of a type 9 record, mnemonic MRC1, as a mandatory numeric field
 * typed as NonNegativeInteger and tested with GreaterThan. The MRC2 and MRC5 classes return the
 * same FieldNumber and RecordType, so only Mnemonic and ContentDescription tell the three apart.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_012_MRC1_2007 : ValueDescriptions
    {
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get {
                return new CharacterConstraints(1, null, new Numeric());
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
                // The escaped quotes make the double-quote characters part of the returned text,
                // so the value is the phrase index number wrapped in quotes.
                return "\"index number\"";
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
                // This also returns MRC1 with the quote characters around it, so a comparison
                // against the bare text MRC1 would not match this value.
                return "\"MRC1\"";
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
                // GreaterThan gets the threshold "1" as a string along with a true flag whose
                // meaning GreaterThan defines.
                return new ValueConstraints(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType.NonNegativeInteger, new GreaterThan("1",true));
            }
        }

    }
}
