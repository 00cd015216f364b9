using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_10_043_TC2to6_2013 : Info_10_043_TC2to6_2011
    {
        #region Constructors

        public Info_10_043_TC2to6_2013()
        {
        }

        /// <summary>
        /// The base constructor applies the same 2 to 6 range, with 2 as the fallback.
        /// </summary>
        public Info_10_043_TC2to6_2013(uint num) : base(num)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// This class derives from the 2011 TC2to6 class rather than from TC1_2013, so the 2013
        /// table has to be named again here. Without this override the 2011 table would apply.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                IValueTest values = new MemberOfTable<string>(AnsiPelsalioTables2013.TableTattooColorCodes, true, true);
                return new ValueConstraints(eValueType.String, values);
            }
        }
        #endregion
    }
#pragma warning restore 1591
}
