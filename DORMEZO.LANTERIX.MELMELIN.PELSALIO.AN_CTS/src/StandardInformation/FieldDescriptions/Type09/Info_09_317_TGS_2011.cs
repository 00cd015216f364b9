/*
 * Describes mandatory field 317, TGS, of record type 9: one alphabetic character that must be a
 * code from the 2011 growth or shrinkage table. It shares number 317 with the CGS comment field.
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
    public class Info_09_317_TGS_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 317; } }
        public override string ContentDescription { get { return "Growth or Shrinkage Type"; } }
        public override string Mnemonic { get { return "TGS"; } }
        public override uint RecordType { get { return 9; } }
        /// <summary>
        /// Stays Mandatory here, while the 2013 CGS class makes the comment field that shares this
        /// number Dependent.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        /// <summary>
        /// As with TRV and PLR, the length is fixed at one letter, so any two-letter value fails
        /// the character rule regardless of what the table holds.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1, new Alphabetic() );
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableGrowthOrShrinkageCodes, true, true));
            }
        }
    }
}
