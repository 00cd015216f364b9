/*
 * Describes the WDR item, field 307 of record type 9, as a single letter taken from the
 * whorl-delta relationship table of AnsiPelsalioTables2011. Like SUB it is Dependent, and like the
 * other items of field 307 it pairs a String value type with a table membership test. The getters
 * keep no state and return new constraint objects each time they are read.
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
    /// ANSI/PELSALIO MELMELIN 2011 Update: 9.307 WDR Field
    /// </summary>
    public class Info_09_307_WDR_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
         public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
         {
             get
             {
                 // Exactly one alphabetic character is allowed, unlike the two-letter GCF and SUB
                 // codes in the same field.
                 return new CharacterConstraints(1, 1, new Alphabetic());
             }

         }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                // Dependent, the same condition as SUB; the getter only reports it and applies no
                // rule itself.
                return PELSALIO.Library_AN.Enumerations.eCondition.Dependent;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "whorl-delta relationship";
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
                return "WDR";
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
                // Membership is checked against the whorl-delta table alone. Codes from the
                // general or subclass tables do not pass unless they are also listed there.
                return new ValueConstraints(eValueType.String,
                                        new MemberOfTable<string>(AnsiPelsalioTables2011.TablePatternClassificationCodesWhorlDeltaRelationship));
            }

        }
    }
}
