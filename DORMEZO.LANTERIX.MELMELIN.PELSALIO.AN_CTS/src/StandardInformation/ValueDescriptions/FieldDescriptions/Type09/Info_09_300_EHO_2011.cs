/*
 * Describes the ROI horizontal offset, mnemonic EHO, under field 300 of record type 9, as an
 * optional positive integer in digits. The overridden ValueDescriptions properties return
 * constants and newly built constraint objects. No state is shared between reads, and no call
 * order is needed.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_300_EHO_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 5, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the same "1" to "50000" range and 5-digit bound as EHI, EVO and EWI. A
                // value of 0 lies below the lower limit "1".
                return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "50000", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EHO";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, unlike the mandatory ROI height and width entries under the same field
                // number.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "ROI horizontal offset";
            }
        }

        public override uint FieldNumber
        {
            get
            {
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
