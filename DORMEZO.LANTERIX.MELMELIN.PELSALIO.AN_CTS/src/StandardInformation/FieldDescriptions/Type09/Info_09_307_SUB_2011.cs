/*
 * Describes the SUB item, field 307 of record type 9, as a two-letter code taken from the subclass
 * table of AnsiPelsalioTables2011. Its condition is Dependent rather than Mandatory or Optional,
 * and the getters hold no rule about what it depends on. All other members return constants, and
 * the constraint objects are built anew on each read.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// page 49, LANSiA 4.2
    /// ANSI/PELSALIO MELMELIN 2011 Update: 9.307 SUB Field
    /// </summary>
    public class Info_09_307_SUB_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // This is the same two-letter length as GCF, so subclass codes must also be
                // exactly two alphabetic characters.
                return new CharacterConstraints(2, 2, new Alphabetic());
            }
        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // The condition is only reported here; deciding when the item is required rests
                // with whatever reads CondCode.
                return PELSALIO.Library_AN.Enumerations.eCondition.Dependent;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "subclass";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 307;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "SUB";
            }

        }
        public override uint RecordType
        {
            get
            {
                return 9;
            }

        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only members of the subclass table pass. A code that is valid for GCF is
                // accepted here only if it also appears in this table.
                return new ValueConstraints(eValueType.String,
                                        new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesSubclass));
            }

        }
    }
}
