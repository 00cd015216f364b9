/*
 * Describes the MNRC subfield of field 322 in record type 9 for the 2011 rules. The getters return
 * constants or new constraint objects, so nothing is shared between reads. Two checks apply in
 * turn: the text may hold only one or two digits, and the number it spells must be a positive
 * integer from 1 to 99. It shares its field and record numbers with the MXRC, CIX and DIX
 * descriptions, so its mnemonic is what sets it apart from them.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_322_MNRC_2011 : ValueDescriptions
    {
        public Info_09_322_MNRC_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Two digits are enough for the upper bound, "99"; a digit-only format also rules
                // out a sign, so negative text fails here.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The range bounds are passed as strings. "0" has one digit and passes the
                // character format, but it falls below the lower bound of 1 and is rejected here.
                return new ValueConstraints(eValueType.PositiveInteger,
                    new InclusiveRange("1", "99"));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "MNRC";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // This subfield is Mandatory, while the MXRC subfield of the same field is
                // Optional.
                return eCondition.Mandatory;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Min Ridge Count";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 322;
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
