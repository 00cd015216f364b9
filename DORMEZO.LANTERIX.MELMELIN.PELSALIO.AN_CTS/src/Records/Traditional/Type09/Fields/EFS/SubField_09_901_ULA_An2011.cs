/*
 * Checks one Universal Latent Annotation subfield. Test runs the parent checks and then adds a
 * result built entirely by CommonANTests from the value and a formatted test name.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.StandardInformation.ValueDescriptions;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
    using AN_CTS.Tests;
    using Library.Classes;

    [XmlInclude(typeof (Info_09_901_ULA_2011))]
    public class SubField_09_901_ULA_An2011 : ValueSubField
    {
        public SubField_09_901_ULA_An2011()
        {
        }

        /// <summary>
        /// idx is the position the parent field gives while converting its subfields.
        /// </summary>
        public SubField_09_901_ULA_An2011(SubField baseInfoItem, uint idx)
            : base(baseInfoItem, idx, new Info_09_901_ULA_2011())
        {
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        public Result ValueTest()
        {
            string name = TestNameFormat("Value");
            string value = GetValueString();
            // The level, outcome and note all come from CommonANTests.
            return CommonANTests.TestUniversalLatentWorkstationFormat(value, name);
        }
    }
}
