using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Errors.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type12.InfoItems
{
    /// <summary>
    /// STANDARD: Section A.5.10.2 Table
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_012_SDRR_2013))]
    public class InfoItem_12_012_SDRR_An2013 : InformationItem
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. No value description is passed here, but
        /// ValueDescriptions below still supplies one.
        /// </summary>
        public InfoItem_12_012_SDRR_An2013() : base() { }


        /// <summary>
        /// Copy Constructor
        /// </summary>
        public InfoItem_12_012_SDRR_An2013(InformationItem baseInfoItem) : base(baseInfoItem, new Info_12_012_SDRR_2013()) { }

        /// <summary>
        /// Builds a new description object on every read, so two reads never return the same
        /// instance.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_012_SDRR_2013();
            }
        }


        public override void Test()
        {
            base.Test();
            // The date offset check is appended after the base checks, so its result follows
            // theirs in Results.
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }
    }
}
