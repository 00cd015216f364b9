using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#pragma warning disable 1591
    /// <summary>
    /// Differs from the 2011 form only in its colour table. Length, mnemonic, condition, field
    /// number and record type are inherited.
    /// </summary>
    public class Info_10_043_TC1_2013 : Info_10_043_TC1_2011
    {
        #region Properties

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This has to name the 2013 table, otherwise the inherited 2011 table would apply.
                IValueTest values = new MemberOfTable<string>(AnsiPelsalioTables2013.TableTattooColorCodes, true, true);
                return new ValueConstraints(eValueType.String, values);
            }
        }

        #endregion
    }
#pragma warning restore 1591
}
