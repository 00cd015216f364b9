/*
 * A Type-12 information item whose value must be a valid local date, described by
 * Info_12_006_DLCD_2013. The copy constructor attaches that description to an already parsed item
 * before Test runs.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Errors.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems
{
    /// <summary>
    /// STANDARD: Section A.5.8.1 Table 
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_006_DLCD_2013))]
    public class InfoItem_12_006_DLCD_An2013 : InformationItem
    {
        /// <summary>
        /// Public parameterless constructor, as XmlSerializer requires for this type.
        /// </summary>
        public InfoItem_12_006_DLCD_An2013() : base() { }


        /// <summary>
        /// Copy Constructor
        /// </summary>
        public InfoItem_12_006_DLCD_An2013(InformationItem baseInfoItem) : base(baseInfoItem, new Info_12_006_DLCD_2013()) { }


        /// <summary>
        /// Each read returns a newly constructed description rather than a cached one.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_006_DLCD_2013();
            }
        }


        public override void Test()
        {
            base.Test();
            // Adds one local-date result after the base checks, named through
            // TestNameFormat("Value") so it can be told apart in Results.
            Results.Add(ValueContainerTester.TestValidLocalDate(this, TestNameFormat("Value")));
        }
    }
}
