/*
 * Describes the mandatory original system name code, field 7 of record type 12. CharFormat sets
 * the length and alphabetic rule, while the allowed values come from a code table. The static
 * using brings the members of the table listing into scope, so AnsiPelsalioTables2013 can be named
 * without qualification.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// Mandatory original system name code, the only description here in field 7 of record type 12.
    /// </summary>
    public class Info_12_007_OSNC_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {                
                // Three to six letters, inclusive. A value containing digits fails the alphabetic
                // rule even if it appears in the table.
                return new CharacterConstraints(
                    3,
                    6,
                    new Alphabetic_An2K13()
                );
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The members are the table's TableData rather than an inline list, so editing
                // that table changes what passes here. A table entry shorter than 3 or longer than
                // 6 letters would still fail CharFormat.
                return new ValueConstraints(
                    eValueType.String,
                    new MemberOf(
                        AnsiPelsalioTables2013.TableDentalSystemCodes.TableData,
                        false
                    )
                );
            }
        }
        public override string Mnemonic { get { return "OSNC"; } }
        public override eCondition CondCode
        {
            // Mandatory, like the subject status code and unlike the Optional and Dependent field
            // 6 subfields.
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription { get { return "Original System Name Code"; } }
        public override uint RecordType { get { return 12; } }
        /// <summary>
        /// FieldNumber 7 sets this apart from the field 6 descriptions, which also return
        /// RecordType 12.
        /// </summary>
        public override uint FieldNumber { get { return 7; } }
    }
}
