/*
 * Wraps an existing information item with a fixed value description and adds one local date-time
 * check to the inherited tests.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems
{
    /// <summary>
    /// Registers the description type with XmlSerializer so an instance of it can be written and
    /// read back through this item.
    /// </summary>
    [XmlInclude(typeof(Info_11_026_TST_2013))]
    public class InfoItem_11_026_TST_An2013 : InformationItem
    {
        /// <summary>
        /// Kept for XmlSerializer, which needs a public parameterless constructor.
        /// </summary>
        public InfoItem_11_026_TST_An2013() { }

        /// <summary>
        /// Copies the given item's content and attaches a new description instance.
        /// </summary>
        public InfoItem_11_026_TST_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_11_026_TST_2013()) { }

        /// <summary>
        /// Builds a new description object on every read instead of caching one.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_11_026_TST_2013();
            }
        }

        public override void Test()
        {
            base.Test();

            // Added after base.Test, so this result follows the inherited results in Results.
            Results.Add(TraditionalCts.ValueContainerTester.TestValidLocalDateTime(this, ""));
        }
    }
}
