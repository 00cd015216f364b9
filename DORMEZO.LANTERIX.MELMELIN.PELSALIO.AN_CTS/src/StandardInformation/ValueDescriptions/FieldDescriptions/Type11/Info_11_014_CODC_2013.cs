/*
 * Describes CODC, the optional codec code in Type 11 field 14. A value uses Numeric characters
 * with 2U as the second constraint argument and is typed NonNegativeInteger. It must be found in
 * the 2013 codec type code table through a MemberOfTable<uint> test, which is built the same way
 * as the container code check in CONC.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_014_CODC_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 2U, new CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Each read builds a new ValueConstraints and MemberOfTable around the table that
                // TableCodecTypeCodes returns.
                return new ValueConstraints.ValueConstraints(
                    Enumerations.eValueType.NonNegativeInteger,
                    new ValueConstraints.ValueTests.MemberOfTable<uint>(
                        StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableCodecTypeCodes
                        , true, true));
            }
        }

        public override string Mnemonic
        {
            get { return "CODC"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Codec Code"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }
    }
}
