/*
 * Describes the mandatory GCF item, field 307 of record type 9, as a two-letter code drawn from
 * the general pattern classification table in AnsiPelsalioTables2011. The SUB and WDR descriptions
 * share field 307 with it and read sibling tables of the same listing, but those two are marked
 * Dependent. Every getter returns a constant or a freshly made constraint.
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
    /// ANSI/PELSALIO MELMELIN 2011 Update: 9.307 GCF Field
    /// </summary>
    public class Info_09_307_GCF_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Exactly two letters are required, so a one- or three-letter code fails this rule
                // whatever the table holds.
                return new CharacterConstraints(2, 2, new Alphabetic());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // Mandatory, while SUB and WDR under the same field number are Dependent.
                return PELSALIO.Library_AN.Enumerations.eCondition.Mandatory;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "general class";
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
                return "GCF";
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
                // Membership is tested against the general table only. Subclass and whorl-delta
                // codes live in separate tables used by the sibling descriptions.
                return new ValueConstraints(eValueType.String,
                                        new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesGeneral));
            }

        }
    }
}
