/*
 * Checks one subfield that holds a ridge wavelength map, using the RidgeWavelengthMap
 * regular-expression test. Test runs the parent checks and then adds one Error-level result that
 * echoes the raw value.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    using System.Linq;
    using System.Xml.Serialization;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.StandardInformation.ValueDescriptions;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
    using AN_CTS.Tests;
    using Library.Classes;
    using Library.Enumerations;

    [XmlInclude(typeof (Info_09_312_RWM_2011))]
    public class SubField_09_312_RWM_An2011 : ValueSubField
    {
        public SubField_09_312_RWM_An2011()
        {
        }

        /// <summary>
        /// idx is the subfield's position within its parent field.
        /// </summary>
        public SubField_09_312_RWM_An2011(SubField baseSf, uint idx)
            : base(baseSf, idx, new Info_09_312_RWM_2011())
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
            // Only a full pattern match passes, so an empty or partly matching value gives Fail.
            eResult result = new RegExTests().RidgeWavelengthMap(value) ? eResult.Pass : eResult.Fail;
            string comment =
                string.Format(
                    "The value present ({0}) must represent a series 2-character decimal values from 01 through 99 or XX for unknown values.",
                    value);
            return new Result(eLevel.Error, name, result, comment);
        }
    }
}
