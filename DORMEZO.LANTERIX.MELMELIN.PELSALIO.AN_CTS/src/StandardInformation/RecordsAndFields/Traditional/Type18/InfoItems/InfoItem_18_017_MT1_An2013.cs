/*
 * Adapts the 2011 MT1 item of Type-18 field 017 to the 2013 edition by attaching the 2013 value
 * descriptions and checking string values against the 2013 table of IUPAC DNA codes.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems
{
    [XmlInclude(typeof(Info_18_017_MT1_2013))]
    public class InfoItem_18_017_MT1_An2013 : InfoItem_18_017_MT1_An2011
    {
        public InfoItem_18_017_MT1_An2013()
            : base()
        {
        }

        public InfoItem_18_017_MT1_An2013(IInformationItem baseInfoItem)
            : base(baseInfoItem)
        {
            // The 2013 descriptions are set after the base constructor, which runs first.
            SetValueDescriptions(new Info_18_017_MT1_2013());
        }

        /// <summary>
        /// Each read returns a new description object rather than the one stored by the
        /// constructor.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_18_017_MT1_2013(); } }

        protected override void AddTestStringValue(string testName, string fldVal)
        {
            // Values are checked against the 2013 table, and the result is added to this item's
            // results.
            Results.Add(TestStringValue(testName, fldVal, AnsiPelsalioTables2013.TableIupacDnaCodes));
        }
    }
}
