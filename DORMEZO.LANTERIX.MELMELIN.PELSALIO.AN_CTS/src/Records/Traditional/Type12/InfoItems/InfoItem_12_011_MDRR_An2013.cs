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
    /// STANDARD: Section A.5.10.1  Table
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_011_MDRR_2013))]
    public class InfoItem_12_011_MDRR_An2013 : InformationItem
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. It passes no value description to the base,
        /// but ValueDescriptions below still returns one.
        /// </summary>
        public InfoItem_12_011_MDRR_An2013() : base() { }


        /// <summary>
        /// Copy Constructor
        /// </summary>
        public InfoItem_12_011_MDRR_An2013(InformationItem baseInfoItem) : base(baseInfoItem, new Info_12_011_MDRR_2013()) { }


        /// <summary>
        /// Returns a newly built description on every read, so two reads never yield the same
        /// object.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_011_MDRR_2013();
            }
        }


        public override void Test()
        {
            base.Test();
            // Adds the date offset check after the inherited checks, so its result always follows
            // theirs in Results.
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }
    }
}
