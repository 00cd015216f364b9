/*
 * Describes the segment polygon, mnemonic SGP, under field 302 of record type 9, as an optional
 * entry that uses the Complex value test. Each overridden ValueDescriptions property returns a
 * constant or a new object, with no stored state and no required call order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_302_SGP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses the identical character format of the ROP polygon under field 300: up to
                // 1188 characters, with NumericSpecial given ',' and '-'.
                return new CharacterConstraints(1, 1188, new NumericSpecial((byte)',', (byte)'-'));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses Complex again, as in ROP, rather than a range or table, and keeps the
                // PositiveInteger type alongside it.
                return new ValueConstraints(eValueType.PositiveInteger, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "SGP";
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
                return "segment polygon";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Same field number 302 as FGP, FSM and OCF.
                return 302;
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
