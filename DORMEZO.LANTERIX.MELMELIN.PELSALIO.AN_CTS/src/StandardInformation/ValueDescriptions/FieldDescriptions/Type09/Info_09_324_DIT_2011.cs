/*
 * Describes the DIT subfield of field 324 in record type 9 for the 2011 rules. The text must be
 * four to nine letters, and the value must then appear in a table of distinctive-feature types
 * from the 2011 table listing. The getters hold no state; each read returns a constant or a new
 * constraint object, and the value check depends on the contents of that table.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_09_324_DIT_2011 : ValueDescriptions
    {
        public Info_09_324_DIT_2011()
        {
        }

        // OVERRIDE ValueDescriptions.CharFormat
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Letters only, between 4 and 9 characters: a three-letter code or one containing
                // a digit fails here, before the table lookup.
                return new CharacterConstraints(4, 9, new Alphabetic());
            }
        }

        // OVERRIDE ValueDescriptions.ValueConstraints
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The accepted values come from a shared table rather than a list in this class,
                // so adding an accepted type means changing the table, not this class; the two
                // boolean arguments are passed as given.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsTypesOfDistinctiveFeatures, true, true));
            }
        }

        // OVERRIDE ValueDescriptions.Mnemonic
        public override string Mnemonic
        {
            get
            {
                return "DIT";
            }
        }

        // OVERRIDE ValueDescriptions.CondCode
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, so this subfield is required while DFC and DFP are Optional.
                return eCondition.Mandatory;
            }
        }

        // OVERRIDE ValueDescriptions.ContentDescription
        public override string ContentDescription
        {
            get
            {
                return "Distinctive Feature Type";
            }
        }

        // OVERRIDE ValueDescriptions.FieldNumber
        public override uint FieldNumber
        {
            get
            {
                return 324;
            }
        }

        // OVERRIDE ValueDescriptions.RecordType
        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
