using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

#pragma warning disable RECS0001
#pragma warning disable 1591

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems
{
    /// <summary>
    /// Represents the allowed values and attributes for the MT2 DNA sequence information item.
    /// This is a specific Information Item including value tests for the 2013 version
    /// </summary>
    [XmlInclude(typeof(Info_18_017_MT2_2013))]
    public class InfoItem_18_017_MT2_An2013 : InfoItem_18_017_MT2_An2011
    {
        #region Constructor

        /// <summary>
        /// Represents an Information Item for the MT2 DNA sequence values and attributes
        /// Including value tests for the 2013 version
        /// </summary>
        public InfoItem_18_017_MT2_An2013()
        {
        }

        /// <summary>
        /// Represents an Information Item for the MT2 DNA sequence values and attributes
        /// Including value tests for the 2013 version
        /// </summary>
        /// <param name="baseInfoItem">Base Information Item to use as a starting point</param>
        public InfoItem_18_017_MT2_An2013(IInformationItem baseInfoItem)
            : base(baseInfoItem)
        {
            // Swaps the inherited 2011 value descriptions for the 2013 ones. The parameterless
            // constructor skips this step, so that path relies on the overridden property instead.
            SetValueDescriptions( new Info_18_017_MT2_2013() );
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Value Descriptions for the field's value
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            // A new description object is built on every read, so callers never share or change
            // one instance. Keep it the same type as the one set in the constructor.
            get { return new Info_18_017_MT2_2013(); }
        } 
        #endregion

        /// <summary>
        /// Overrides the inherited check so the 2013 table is used in place of the base class's
        /// lookup.
        /// </summary>
        protected override void AddTestStringValue(string testName, string fldVal) {
            // Each character of the value is checked against the 2013 IUPAC DNA code table. The
            // result is added to the inherited Results list, so a failing value is recorded there
            // and the check goes on.
            base.Results.Add(TestStringValue(testName, fldVal, AnsiPelsalioTables2013.TableIupacDnaCodes));
        }
    }
}
#pragma warning restore 1591
#pragma warning restore RECS0001
