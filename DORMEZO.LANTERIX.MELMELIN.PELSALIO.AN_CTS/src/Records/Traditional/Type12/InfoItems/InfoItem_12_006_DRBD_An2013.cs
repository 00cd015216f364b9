/*
 * A Type-12 information item whose value is checked as a date offset, described by
 * Info_12_006_DRBD_2013. The copy constructor joins a parsed item with that description so the
 * check can run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Errors.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems
{
    /// <summary>
    /// STANDARD: Section A.5.8.1 Table 
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DRBD_2013))]
    public class InfoItem_12_006_DRBD_An2013 : InformationItem
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create this type.
        /// </summary>
        public InfoItem_12_006_DRBD_An2013() : base() { }


        /// <summary>
        /// Copy Constructor
        /// </summary>
        public InfoItem_12_006_DRBD_An2013(InformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DRBD_2013()) { }


        /// <summary>
        /// Returns a fresh Info_12_006_DRBD_2013 on each access; nothing is cached.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_006_DRBD_2013();
            }
        }


        public override void Test()
        {
            base.Test();
            // After the base checks, one date-offset result is added. No test name is passed here,
            // unlike the local-date items.
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }
    }
}
