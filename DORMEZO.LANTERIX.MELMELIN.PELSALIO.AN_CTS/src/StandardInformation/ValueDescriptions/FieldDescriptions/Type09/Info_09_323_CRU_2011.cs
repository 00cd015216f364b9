/*
 * Describes the CRU subfield of field 323 in record type 9 for the 2011 rules. The text may be one
 * to three digits, and its value must be an integer from 0 to 999 inclusive. Each getter returns a
 * constant or builds a new constraint object on every read, so nothing is stored on the instance
 * and no call order matters.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_323_CRU_2011 : ValueDescriptions
    {
        public Info_09_323_CRU_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three digits cover the whole range: "0" needs one and "999" needs three, while
                // "1000" fails on length.
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Unlike the MNRC and MXRC ranges, which start at 1, this range includes 0, so "0"
                // is accepted. The value type is Integer, but the digit-only character format
                // already keeps negative text out.
                return new ValueConstraints(eValueType.Integer,
                    new InclusiveRange("0", "999"));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "CRU";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // Optional, while the CPM, PXC and PYC subfields of field 323 are Mandatory.
                return eCondition.Optional;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Radius of Position Uncertainty";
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
