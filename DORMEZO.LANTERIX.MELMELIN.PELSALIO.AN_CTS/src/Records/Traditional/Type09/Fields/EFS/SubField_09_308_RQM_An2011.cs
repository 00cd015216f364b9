/*
 * Checks one subfield that holds a series of ridge quality codes. Test runs the parent checks and
 * then adds one Error-level result. The value passes if it matches either the compressed or the
 * uncompressed ridge-quality pattern in RegExTests.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.StandardInformation.ValueDescriptions;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
    using AN_CTS.Tests;
    using Library.Classes;
    using Library.Enumerations;

    [XmlInclude(typeof (Info_09_308_RQM_2011))]
    public class SubField_09_308_RQM_An2011 : ValueSubField
    {
        public SubField_09_308_RQM_An2011()
        {
        }

        /// <summary>
        /// idx is the subfield's position, which the parent field supplies when it builds the typed
        /// subfields.
        /// </summary>
        public SubField_09_308_RQM_An2011(SubField baseSf, uint idx)
            : base(baseSf, idx, new Info_09_308_RQM_2011())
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
            RegExTests rt = new RegExTests();
            // The uncompressed pattern is tried first. Worked example: 0000355 becomes 4AD2F,
            // because four 0s give 4A, one 3 gives D and two 5s give 2F.
            eResult result = rt.MinutiaRidgeQualityCodesCompressed(value) || rt.MinutiaRidgeQualityCodesUncompressed(value)
                                 ? eResult.Pass
                                 : eResult.Fail;
            string comment =
                string.Format(
                    "The value present ({0}) must represent a series of ridge quality codes. " +
                    "This can be uncompressed (represented by a series of values 0 through 5) " +
                    "or compressed, where values 0 through 5 are mapped to values A through F respectively, " +
                    "and repeated values are prefixed with the decimal count. Ex:0000355 in compressed format is 4AD2F.",
                    value);
            // The explanatory comment is attached whatever the outcome, with the raw value filled
            // in.
            return new Result(eLevel.Error, name, result, comment);
        }
    }
}
