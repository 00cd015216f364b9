/*
 * Supplies the record 22, field 103 description under mnemonic RIS: a mandatory string of digits
 * plus one extra byte, whose value must pass a table check against
 * AnsiAda_1058.ListOfSection12_6Codes. Every getter returns a constant or a freshly built object,
 * so nothing is shared between reads.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public class Info_22_103_RIS_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The numbers 3 and 30 are passed as given; the byte array handed to NumericSpecial
            // adds a single byte to the numeric set and is rebuilt on every read.
            get { return new CharacterConstraints(3, 30, new NumericSpecial(new byte[] { 46 })); }
        }

        public override ValueConstraints ValueConstraints
        {
            // The two true flags go straight to MemberOfTable; the table is read each time this
            // getter runs.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiAda_1058.ListOfSection12_6Codes, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "RIS"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Radiograph Image Series"; }
        }

        public override uint RecordType
        {
            get { return 22; }
        }

        public override uint FieldNumber
        {
            get { return 103; }
        }
    }
}
