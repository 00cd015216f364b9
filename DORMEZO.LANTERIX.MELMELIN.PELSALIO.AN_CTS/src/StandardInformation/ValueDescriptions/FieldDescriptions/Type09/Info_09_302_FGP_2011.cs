/*
 * Describes the friction ridge generalized position, mnemonic FGP, under field 302 of record type
 * 9, as a mandatory code. The value test draws its allowed codes from TableFingerPositionCodes in
 * AnsiPelsalioTables2011, so this description depends on that table listing. The other properties
 * are constants.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_302_FGP_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows one or two numeric characters, so a code written here has at most two
                // digits.
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MemberOfTable is typed on uint to match the NonNegativeInteger value type. The
                // two true flags are the same ones the OCF and GCF table lookups pass.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFingerPositionCodes, true, true));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "FGP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, while the other field 302 entries shown (FSM, OCF and SGP) are
                // optional.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "friction ridge generalized position";
            }
        }

        public override uint FieldNumber
        {
            get
            {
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
