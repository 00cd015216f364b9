/*
 * Describes optional field 355, mnemonic CLS, of record type 9 as a one- or two-character
 * alphanumeric code checked against the 2011 latent-substrate code table. It shares field number
 * 355 with OSD, a free-text field, so the mnemonic is what separates the code from the text.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_355_CLS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Counts 1 and 2, so codes of one or two characters fit the format and a
            // three-character value does not.
            get { return new CharacterConstraints(1, 2, new Alphanumeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Code"; }
        }

        public override uint FieldNumber
        {
            get { return 355; }
        }

        public override string Mnemonic
        {
            get { return "CLS"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // String membership test on the 2011 substrate table. The value stays a string rather
            // than a number, even when it consists of digits.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForLatentSubstrates, true, true)); }
        }
    }
}
