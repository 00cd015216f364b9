/*
 * Describes the direction entry, mnemonic EOD, under field 301 of record type 9, as a mandatory
 * signed integer. The overrides of the ValueDescriptions properties return constants or fresh
 * constraint objects, keeping no state between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_301_EOD_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Four characters with '-' allowed fit the widest values of the range below.
                // "-179" is exactly 4 characters, and "180" is 3.
                return new CharacterConstraints(1, 4, new NumericSpecial((byte)'-'));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses Integer rather than PositiveInteger because the lower limit "-179" is
                // negative. The range from -179 through 180 spans 360 whole values.
                return new ValueConstraints(eValueType.Integer, new InclusiveRange("-179", "180", false, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "EOD";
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
                return "direction";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Shares 301 with EUC, and Mnemonic tells the two apart.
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
