using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// Type 10 field 28, subject hair colour, with a fixed record type and field number.
    /// </summary>
    public class Info_10_028_SHC_2011 : ValueDescriptions
    {
        public Info_10_028_SHC_2011() { }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Minimum and maximum length are both 3, so a two-letter or four-letter value fails
            // the format.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(3, 3, new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Alphabetic()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The code must also be in the 2011 hair colour table. The 2013 subclass changes only
            // this table.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableHairColorCodes, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "SHC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Subject Hair Color"; }
        }

        public override uint FieldNumber
        {
            get { return 28; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
