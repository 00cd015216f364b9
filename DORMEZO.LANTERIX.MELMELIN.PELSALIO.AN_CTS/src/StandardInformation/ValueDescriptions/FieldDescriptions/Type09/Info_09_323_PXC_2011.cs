/*
 * Describes the PXC subfield of field 323 in record type 9 for the 2011 rules. The text may use
 * digits and the minus sign, at most five characters, and the value must be an integer from -9999
 * to 10000. The getters return constants or freshly built constraints, so no state is shared.
 * Apart from the mnemonic and description, its constraints match those of the PYC subfield.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_323_PXC_2011 : ValueDescriptions
    {
        public Info_09_323_PXC_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Five characters, with the minus sign allowed, fit both ends of the range:
                // "-9999" and "10000" are each five long. -10000 would need six.
                return new CharacterConstraints(1, 5,
                    new NumericSpecial(new byte[] { (byte)'-' }));
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Worked bounds: -9999 and 10000 pass, while -10000 fails on length before this
                // range is reached, and 10001 is five characters long but lies above the upper
                // bound, so only this range rejects it. The third argument is passed as given.
                return new ValueConstraints(eValueType.Integer,
                    new InclusiveRange("-9999", "10000", true));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "PXC";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, like PYC, so both coordinates are required together.
                return eCondition.Mandatory;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "X Coordinate";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 323;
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
