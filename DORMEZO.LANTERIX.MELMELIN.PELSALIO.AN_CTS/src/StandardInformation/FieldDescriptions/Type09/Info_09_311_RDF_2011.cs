/*
 * Describes mandatory field 311, RDF, of record type 9: exactly three alphanumeric characters
 * whose value must be listed in the 2011 ridge flow map data format table.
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
    public class Info_09_311_RDF_2011 : ValueDescriptions
    {
        /// <summary>
        /// SFQ also uses number 311, and the field 309 description also uses mnemonic RDF, so
        /// neither value alone singles out this class among the shown descriptions.
        /// </summary>
        public override uint FieldNumber { get { return 311; } }
        public override string ContentDescription { get { return "Ridge Flow Data Format"; } }
        public override string Mnemonic { get { return "RDF"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Mandatory; } }
        /// <summary>
        /// The field 309 RDF allows letters only, but this format also accepts digits. The table
        /// check then limits the value to the listed codes.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(3, 3, new Alphanumeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableRidgeFlowMapDataRepresentationFormatOptions, true, true));
            }
        }
    }
}
