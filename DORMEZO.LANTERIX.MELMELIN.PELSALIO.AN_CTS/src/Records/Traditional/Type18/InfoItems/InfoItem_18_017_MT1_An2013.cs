/*
 * Carries the MT1 item forward to 2013 by swapping in the 2013 description and the 2013 code table
 * while reusing the inherited character walk.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems
{
    [XmlInclude(typeof(Info_18_017_MT1_2013))]
    public class InfoItem_18_017_MT1_An2013 : InfoItem_18_017_MT1_An2011
    {
        public InfoItem_18_017_MT1_An2013()
        {
        }

        /// <summary>
        /// The base constructor installs the 2011 description first; SetValueDescriptions runs
        /// after it and replaces it with the 2013 one.
        /// </summary>
        public InfoItem_18_017_MT1_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem)
        {
            SetValueDescriptions(new Info_18_017_MT1_2013());
        }

        /// <summary>
        /// Also supplies the title used in the inherited rule message, so that message takes its
        /// title from the 2013 description.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_18_017_MT1_2013(); }
        }

        /// <summary>
        /// The inherited Test calls this override, so validation uses the 2013 table.
        /// </summary>
        protected override void AddTestStringValue(string testName, string fldVal)
        {
            Results.Add(TestStringValue(testName, fldVal, AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableIupacDnaCodes));
        }
    }
}
