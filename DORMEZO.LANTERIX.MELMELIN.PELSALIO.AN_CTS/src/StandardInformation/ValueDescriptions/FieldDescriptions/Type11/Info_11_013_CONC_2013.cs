/*
 * Describes CONC, the Container Code of Type 11 field 13. A value uses Numeric characters with 2U
 * as the second constraint argument and is typed NonNegativeInteger. It must match an entry of the
 * 2013 audio-visual container code table through a MemberOfTable<uint> test.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_013_CONC_2013 : ValueDescriptions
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
                // TableAudioVisualContainerCodes returns. The two true arguments are the same pair
                // that CODC passes with its codec table.
                return new ValueConstraints.ValueConstraints(
                    Enumerations.eValueType.NonNegativeInteger,
                    new ValueConstraints.ValueTests.MemberOfTable<uint>(
                        StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableAudioVisualContainerCodes
                        , true, true));
            }
        }

        public override string Mnemonic
        {
            get { return "CONC"; }
        }

        public override Enumerations.eCondition CondCode
        {
            // This is the only Mandatory condition among the Type 11 descriptions here.
            get { return Enumerations.eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Container Code"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 13; }
        }
    }
}
