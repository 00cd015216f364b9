/*
 * Gives two descriptions of field 352, mnemonic LPM, in record type 9. The base class requires a
 * value found in the 2011 latent-processing-method code table, and the derived class swaps only
 * that table for the 2013 set. All other properties of the derived class are inherited unchanged,
 * so a change to the base class's character rule, condition, number or mnemonic also changes the
 * derived one.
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
    public class Info_09_352_LPM_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Exactly three alphanumeric characters, since both counts are 3.
            get { return new CharacterConstraints(3, 3, new Alphanumeric()); }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "EFS Latent Processing Method"; }
        }

        public override uint FieldNumber
        {
            get { return 352; }
        }

        public override string Mnemonic
        {
            get { return "LPM"; }
        }

        public override uint RecordType
        {
            get { return 9; }
        }

        public override ValueConstraints ValueConstraints
        {
            // The value must be a string that appears in the 2011 table. The two true flags are
            // passed to MemberOfTable as given.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForMethodsOfLatentProcessing, true, true)); }
        }
    }

    /// <summary>
    /// Overrides ValueConstraints alone, so a value is checked against the 2013 table while still
    /// being held to the three-character alphanumeric format set in the base class.
    /// </summary>
    public class Info_09_352_LPM_2013 : Info_09_352_LPM_2011
    {
        public override ValueConstraints ValueConstraints
        {
            // Same test shape as the base, differing only in the table source; each read returns a
            // new ValueConstraints.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableEfsCodesForMethodsOfLatentProcessing, true, true)); }
        }
    }
}
