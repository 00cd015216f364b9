/*
 * Checks one subfield that holds ridge-flow angles. Test runs the parent checks and then adds one
 * Error-level result. The value passes if it matches the uncompressed hex-angle pattern or is
 * base-64 text that may also contain asterisks.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.StandardInformation.ValueDescriptions;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
    using AN_CTS.Tests;
    using Library.Classes;
    using Library.Enumerations;

    [XmlInclude(typeof (Info_09_310_RFM_2011))]
    public class SubField_09_310_RFM_An2011 : ValueSubField
    {
        public SubField_09_310_RFM_An2011()
        {
        }

        /// <summary>
        /// idx is the subfield's position within its parent field.
        /// </summary>
        public SubField_09_310_RFM_An2011(SubField baseSf, uint idx)
            : base(baseSf, idx, new Info_09_310_RFM_2011())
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
            // The list given to Base64 adds '*' as an allowed character, so unknown values written
            // as asterisks do not fail the base-64 branch.
            eResult result = rt.MinutiaRidgeFlowAnglesUncompressed(value) || rt.Base64(value, new List<char> { '*' })
                                 ? eResult.Pass
                                 : eResult.Fail;
            string comment =
                string.Format(
                    "The value present ({0}) must represent a series of angles for ridge flows. " +
                    "This can be uncompressed (represented by a series of hexadecimal values 00 through B3 or XX for unknown) " +
                    "or as base-64 containing asterisks for unknown values.",
                    value);
            // The result carries the raw value in its comment, whether the check passes or fails.
            return new Result(eLevel.Error, name, result, comment);
        }
    }
}
