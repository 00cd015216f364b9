/*
 * Describes the MTD subfield of field 331 in record type 9 for the 2011 rules: a whole-number
 * angle from 0 to 359. The text may be one to three digits, and its value must then fall inside
 * that inclusive range. The getters return constants or build new constraint objects on each read,
 * so no state is shared between calls.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_331_MTD_2011 : ValueDescriptions
    {
        public Info_09_331_MTD_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three digits fit the largest allowed value, "359", and the digit-only format
                // rules out a minus sign, so negative text never reaches the range check.
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Both bounds are included: 0 and 359 are accepted, while 360 is three digits
                // long, passes the character check, and is rejected by this range. The value type
                // is NonNegativeInteger, which lets 0 through where the PositiveInteger subfields
                // start at 1.
                return new ValueConstraints(eValueType.NonNegativeInteger,
                    new InclusiveRange("0", "359"));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "MTD";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, so this subfield is required.
                return eCondition.Mandatory;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Theta Degrees";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 331;
            }
        }

        // OVERRIDE ValueDescriptions.RecordType
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
