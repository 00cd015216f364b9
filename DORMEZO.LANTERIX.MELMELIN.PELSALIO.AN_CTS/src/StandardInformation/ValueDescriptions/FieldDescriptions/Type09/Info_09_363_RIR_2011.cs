/*
 * Describes two subitems of field 363 in record type 9: a small non-negative reference number and
 * a signed rotation value. Both classes are stateless overrides of ValueDescriptions whose getters
 * return constants or newly built constraint objects. They differ in that the rotation admits a
 * minus sign and a negative lower bound, while the reference uses digits only.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    /*
     * <p><strong>Mnemonic:</strong> RIR</p>
     * <p><strong>Content:</strong> Rotated IDC Reference</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 363</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_363_RIR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two characters cover the whole range of 0 to 99 checked below.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Values 0 through 99 pass, so both ends are valid. A value of 100 would need
                // three characters, which exceeds the format's limit.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "RIR";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Rotation IDC Reference";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 363;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }

    /*
     * <p><strong>Mnemonic:</strong> ROR</p>
     * <p><strong>Content:</strong> Relative Overall Rotation</p>
     * <p><strong>Condition:</strong> M: Mandatory</p>
     * <p><strong>Field Number:</strong> 363</p>
     * <p><strong>Record Type:</strong> 9</p>
     */
    public class Info_09_363_ROR_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Four characters are needed for the most negative value: -179 is a minus sign
                // plus three digits, while 180 needs only three. The minus sign is the only byte
                // passed to NumericSpecial here.
                return new CharacterConstraints(1, 4, new NumericSpecial(new byte[] { (byte) '-' }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses Integer rather than NonNegativeInteger, so negative values are accepted.
                // The range runs from -179 through 180, which is 360 whole values.
                return new ValueConstraints(eValueType.Integer, new InclusiveRange("-179", "180", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ROR";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Relative Overall Rotation";
            }
        }

        public override uint FieldNumber
        {
            // Both classes in this file return 363, so their mnemonics are what distinguish them.
            get
            {
                return 363;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
