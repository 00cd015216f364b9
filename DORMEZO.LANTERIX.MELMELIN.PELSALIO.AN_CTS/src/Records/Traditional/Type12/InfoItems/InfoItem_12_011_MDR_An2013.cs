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
    [System.Xml.Serialization.XmlInclude(typeof(Info_12_011_MDR_2013))]
    public class InfoItem_12_011_MDR_An2013 : InformationItem
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer. No value description is given to the base,
        /// but ValueDescriptions below always returns one.
        /// </summary>
        public InfoItem_12_011_MDR_An2013() : base() { }


        /// <summary>
        /// Copy Constructor
        /// </summary>
        public InfoItem_12_011_MDR_An2013(InformationItem baseInfoItem) : base(baseInfoItem, new Info_12_011_MDR_2013()) { }


        /// <summary>
        /// A new description object is created on each read, so reference comparison between reads
        /// never matches.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_12_011_MDR_2013();
            }
        }


        public override void Test()
        {
            base.Test();
            // Checks the value as a local date, named "Value" through TestNameFormat. It is
            // appended only after the base checks have run.
            Results.Add(ValueContainerTester.TestValidLocalDate(this, TestNameFormat("Value")));
        }
    }
}
