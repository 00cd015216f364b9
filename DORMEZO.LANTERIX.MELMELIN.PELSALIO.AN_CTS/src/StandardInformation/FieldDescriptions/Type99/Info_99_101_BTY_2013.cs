/*
 * Extends the 2011 BTY description for record 99, field 101, changing only two things: characters
 * become hexadecimal and the lookup table moves to AnsiPelsalioTables2013. Mnemonic, mandatory
 * condition, record and field numbers and AllowLeadingZeros = true come unchanged from
 * Info_99_101_BTY_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type99
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    public  class Info_99_101_BTY_2013 : Info_99_101_BTY_2011
    {
        public override CharacterConstraints CharFormat
        {
            // Still 8 and 8, but hexadecimal letters are now accepted alongside digits.
            get { return new CharacterConstraints(8, 8, new Hexadecimal()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Same flags as the base class; only the table source differs.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableCbeffBiometricType, true, true)); }
        }
    }
}
