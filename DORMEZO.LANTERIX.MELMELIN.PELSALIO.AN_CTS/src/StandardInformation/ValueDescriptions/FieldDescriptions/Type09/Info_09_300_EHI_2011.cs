/*
 * Describes the ROI height entry, mnemonic EHI, under field 300 of record type 9, as a mandatory
 * positive integer written in digits. It overrides the ValueDescriptions properties with constants
 * and fresh constraint objects and keeps no state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_300_EHI_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows up to 5 numeric characters. The upper range limit "50000" has exactly 5
                // digits, so the length bound fits every in-range value. A value such as 99999
                // also fits the length bound, so the range test below is what excludes it.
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
                return "EHI";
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
                return "ROI height";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field number 300 is also returned by EHO, EVO, EWI and ROP, so Mnemonic is what
                // tells these descriptions apart.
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
