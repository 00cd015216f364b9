using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

    /// <summary>
    /// 373 - Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    /// <remarks>Dependent on EFS Profile.</remarks>
    [XmlInclude(typeof(Info_09_373_RPS_2011))]
    public class SubField_09_373_RPS_An2011 : ValueSubField
    {
        /// <summary>
        /// Standard Constructor for Unit Test purposes.
        /// </summary>
        public SubField_09_373_RPS_An2011()
        {
        }

        /// <summary>
        /// Base Constructor.
        /// </summary>
        /// <param name="baseInfoItem">Non-Specific Subfield to derive from.</param>
        /// <param name="idx">Index of Subfield in parent.</param>
        public SubField_09_373_RPS_An2011(ISubField baseInfoItem, uint idx) : base(baseInfoItem, idx)
        {
            // The value descriptions are assigned after the base constructor runs, so the 2013
            // subclass can replace them in its own constructor.
            this.ValueDescriptions = new Info_09_373_RPS_2011();
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            base.Test();
            this.Results.Add(this.ValueTest());
            // The vertex uniqueness check adds its own results, so its return value is not added
            // here.
            this.VerticesUnique();
        }

        public Result ValueTest()
        {
            // Checks that the polygon is written as comma-separated pairs joined by dashes; the 2
            // and the empty string are passed through to the shared tester unchanged.
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 2, "");
        }

        public void VerticesUnique()
        {
            ValueContainerTester.TestType9VerticesUnique(this);
        }
    }

    /// <summary>
    /// 373 - Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    /// <remarks>Dependent on EFS Profile.</remarks>
    [XmlInclude(typeof(Info_09_373_RPS_2013))]
    public class SubField_09_373_RPS_An2013 : SubField_09_373_RPS_An2011
    {
        /// <summary>
        /// Standard Constructor for Unit Test purposes.
        /// </summary>
        public SubField_09_373_RPS_An2013()
        {
        }

        /// <summary>
        /// Base Constructor.
        /// </summary>
        /// <param name="baseInfoItem">Non-Specific Subfield to derive from.</param>
        /// <param name="idx">Index of Subfield in parent.</param>
        public SubField_09_373_RPS_An2013(ISubField baseInfoItem, uint idx)
            : base(baseInfoItem, idx)
        {
            // This overwrites the 2011 descriptions set by the base constructor, because that
            // constructor runs first. All the tests are inherited from the 2011 class.
            this.ValueDescriptions = new Info_09_373_RPS_2013();
        }
    }
}
