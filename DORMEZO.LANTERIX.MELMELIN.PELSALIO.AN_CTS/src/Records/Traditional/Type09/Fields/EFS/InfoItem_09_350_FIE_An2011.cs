/*
 * Checks one Type-9 information item that names which fields it covers. The value must be ALL or a
 * comma-separated list of field numbers from 9.300 to 9.373. Test runs the parent checks and then
 * adds one result built here from a regular-expression test.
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

    [XmlInclude(typeof (Info_09_350_FIE_2011))]
    public class InfoItem_09_350_FIE_An2011 : InformationItem
    {
        public InfoItem_09_350_FIE_An2011()
        {
        }

        /// <summary>
        /// The supplied Info_09_350_FIE_2011 object becomes the item's value description.
        /// </summary>
        public InfoItem_09_350_FIE_An2011(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_09_350_FIE_2011())
        {
        }

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_09_350_FIE_2011(); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        /// <summary>
        /// Builds an Error-level result: the name comes from TestNameFormat, the outcome from
        /// RegExTests.Type9FieldRange, and the note echoes the raw value.
        /// </summary>
        public Result ValueTest()
        {
            string name = TestNameFormat("Value");
            string value = GetValueString();
            // Any value the pattern rejects, an empty one included, gives Fail.
            eResult res = new RegExTests().Type9FieldRange(value) ? eResult.Pass : eResult.Fail;
            string note =
                string.Format(
                    "The value present ({0}) must equal the string value (ALL) or contain a list of field values from 9.300 to 9.373 separated by commas.", value);
            // The note is attached whether the check passes or fails.
            return new Result(eLevel.Error, name, res, note);
        }
    }
}
