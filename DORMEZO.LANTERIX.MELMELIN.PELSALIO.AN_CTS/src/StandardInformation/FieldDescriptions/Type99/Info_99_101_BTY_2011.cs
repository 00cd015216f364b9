/*
 * Describes record 99, field 101 under mnemonic BTY: a mandatory eight-digit string whose value
 * must appear in AnsiPelsalioTables2011.TableCbeffBiometricType. Info_99_101_BTY_2013 inherits
 * from this class and keeps its mnemonic, condition, record, field number and leading-zero
 * setting, so edits to those here also reach the 2013 description unless it overrides them.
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

    public class Info_99_101_BTY_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Fixed width 8, digits only; the 2013 subclass swaps Numeric for Hexadecimal.
            get { return new CharacterConstraints(8, 8, new Numeric()); }
        }

        public override ValueConstraints ValueConstraints
        {
            // Lookup against the 2011 table; the flags true, true are passed through as in RIS.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableCbeffBiometricType, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "BTY"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Biometric Type"; }
        }

        public override uint RecordType
        {
            get { return 99; }
        }

        public override uint FieldNumber
        {
            get { return 101; }
        }

        public override bool AllowLeadingZeros
        {
            // True, and inherited unchanged by the 2013 description.
            get { return true; }
        }
    }
}
