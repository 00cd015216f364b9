namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

    /// <summary>
    /// Information Items that are based on a defined field from the {0} version of the traditional standard.
    /// </summary>
    /// <remarks>Dependent on EFS Profile.</remarks>
    [XmlInclude(typeof(Info_09_901_ULA_2011))]
    public class SubField_09_901_ULA_An2011 : ValueSubField
    {
        /// <summary>
        /// Standard Constructor for Unit Test purposes.
        /// </summary>
        public SubField_09_901_ULA_An2011()
        {
        }

        /// <summary>
        /// Base Constructor.
        /// </summary>
        /// <param name="baseInfoItem">Non-Specific Subfield to derive from.</param>
        /// <param name="idx">Index of Subfield in parent.</param>
        public SubField_09_901_ULA_An2011(ISubField baseInfoItem, uint idx)
            : base(baseInfoItem, idx, new Info_09_901_ULA_2011())
        {
        }

        /// <summary>
        /// Specification Dependent Testing
        /// </summary>
        public override void Test()
        {
            // Shared subfield checks run before the workstation format check.
            base.Test();
            this.Results.Add(this.ValueTest());

        }
        public Result ValueTest()
        {
            string testName = this.TestNameFormat("Value");
            string valueStr = this.GetValueString(false);
            // The format rules live in the common tester, which builds the Result itself from the
            // value and the test name.
            return CommonANTests.TestUniversalLatentWorkstationFormat(valueStr, testName);
        }
    }
}
