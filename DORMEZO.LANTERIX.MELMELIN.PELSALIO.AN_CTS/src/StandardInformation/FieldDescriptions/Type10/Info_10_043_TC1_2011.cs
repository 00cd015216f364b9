using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#pragma warning disable 1591
    /// <summary>
    /// Describes the first tattoo colour code of Type-10 field 43, checked against the 2011 colour
    /// table. The 2013 and TC2 to TC6 classes derive from it and inherit every member they do not
    /// override.
    /// </summary>
    public class Info_10_043_TC1_2011 : ValueDescriptions
    {
        #region Properties
        // 7.09.109 Type-10 Record, 043 TC{n} Tattoo Color, Category 6, C = M
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Three to seven alphabetic characters. A two-letter or eight-letter value fails
                // this rule whatever the colour table holds.
                return new CharacterConstraints(3, 7, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                IValueTest values = new MemberOfTable<string>(AnsiPelsalioTables2011.TableTattooColorCodes, true, true);
                return new ValueConstraints(eValueType.String, values);
            }
        }

        public override string Mnemonic
        {
            get
            {
                // The TC2 to TC6 subclass replaces this with a numbered mnemonic.
                return @"TC1";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Only the first colour code is required. The TC2to6 subclass overrides this to
                // Optional.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return @"Tattoo Color Code 1";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 43;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
