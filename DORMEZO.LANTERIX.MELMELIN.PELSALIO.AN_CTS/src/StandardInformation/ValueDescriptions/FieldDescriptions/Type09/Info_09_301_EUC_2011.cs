/*
 * Describes the uncertainty entry, mnemonic EUC, under field 301 of record type 9, as an optional
 * non-negative integer. Each overridden ValueDescriptions property returns a constant or a newly
 * created constraint object, so nothing is shared between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_301_EUC_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows up to 3 numeric characters, enough for the upper limit "180". It uses
                // plain Numeric, without the '-' that EOD adds under the same field.
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses NonNegativeInteger with a lower limit of "0", so zero is inside the range.
                // The field 300 ROI entries start at "1" instead.
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "180", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EUC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "uncertainty";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 301;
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
