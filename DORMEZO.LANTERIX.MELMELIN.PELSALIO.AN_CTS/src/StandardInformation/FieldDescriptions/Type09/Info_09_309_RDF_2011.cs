/*
 * Describes mandatory field 309, RDF, of record type 9: exactly three alphabetic characters that
 * must also appear in the 2011 ridge quality map data format table. The static using brings
 * AnsiPelsalioTables2011 into scope for that lookup.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_309_RDF_2011 : ValueDescriptions
    {
        /// <summary>
        /// GSZ also uses number 309, and the field 311 description also uses mnemonic RDF, so only
        /// the pair of number and mnemonic separates this class from those two.
        /// </summary>
        public override uint FieldNumber { get { return 309; } }
        public override string ContentDescription { get { return "ridge quality data format"; } }
        public override string Mnemonic { get { return "RDF"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Mandatory; } }
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(3, 3, new Alphabetic());
            }
        }
        /// <summary>
        /// The table check comes on top of the character rule, so a three-letter code missing from
        /// the table still fails. The two boolean arguments are passed the same way as in the other
        /// table-backed fields shown here.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableRidgeQualityMapDataRepresentationFormatOptions, true, true));
            }
        }
    }
}
