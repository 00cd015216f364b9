/*
 * Describes the ROI polygon, mnemonic ROP, under field 300 of record type 9, as an optional entry.
 * Unlike the other ROI entries, it pairs its value type with a Complex test instead of a numeric
 * range. Each overridden property returns a constant or a newly built object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_300_ROP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows up to 1188 characters, with NumericSpecial given the comma and hyphen as
                // bytes. The SGP segment polygon under field 302 uses the identical format.
                return new CharacterConstraints(1, 1188, new NumericSpecial((byte)',', (byte)'-'));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // PositiveInteger is paired with Complex here, rather than with an InclusiveRange
                // as in EHI or EWI.
                return new ValueConstraints(eValueType.PositiveInteger, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ROP";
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
                return "ROI polygon";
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
