using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

#pragma warning disable 1591
    // ReSharper disable InconsistentNaming
    public class Info_10_044_ITX_2013 : Info_10_044_ITX_2011
    {
        #region Properties

        /// <summary>
        /// The length and alphabetic rule are inherited unchanged from 2011. Only the permitted
        /// values move to the 2013 image transform table.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                IValueTest values = new MemberOfTable<string>(AnsiPelsalioTables2013.TableImageTransformValues, true, true);
                return new ValueConstraints(eValueType.String, values);
            }
        }

        #endregion
    }
#pragma warning restore 1591
}
