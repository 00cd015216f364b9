/*
 * Describes the ROI vertical offset, mnemonic EVO, under field 300 of record type 9, as an
 * optional positive integer in digits. The overrides of the ValueDescriptions properties return
 * constants or fresh constraint objects, so reads keep no state and need no particular order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_300_EVO_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows 1 to 5 numeric characters. "50000" is 5 characters long, the widest value
                // the range below allows.
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "50000", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EVO";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional like EHO, its horizontal counterpart, while EHI and EWI are mandatory.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "ROI vertical offset";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Shares 300 with the other ROI entries, and the Mnemonic "EVO" distinguishes this
                // description.
                return 300;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        #endregion
    }
}
