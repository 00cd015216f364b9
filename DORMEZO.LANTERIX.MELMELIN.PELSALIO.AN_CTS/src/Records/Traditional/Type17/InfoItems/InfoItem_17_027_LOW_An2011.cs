/*
 * Checks the LOW information item of Type-17 field 27. It runs the base tests and then appends one
 * Value result. That result passes only for an unsigned integer value that satisfies a GreaterThan
 * constraint built from "500" and true and is a multiple of 10.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.InfoItems
{
    using Classes.Traditional.Tagged;
    using Conditionals;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using StandardInformation.ValueDescriptions;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
    using StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type17;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using System.Xml.Serialization;

    [XmlInclude(typeof(Info_17_027_LOW_2011))]
    public class InfoItem_17_027_LOW_An2011 : InformationItem
    {
        #region Constructors
        public InfoItem_17_027_LOW_An2011() { }
        /// <summary>
        /// The base constructor receives the existing item together with a new Info_17_027_LOW_2011
        /// description.
        /// </summary>
        public InfoItem_17_027_LOW_An2011(InformationItem baseInfoItem) : base(baseInfoItem, new Info_17_027_LOW_2011()) { }
        /// <summary>
        /// Each read returns a new description instance. Nothing is cached between calls.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_17_027_LOW_2011(); } }
        #endregion
        #region Methods
        public override void Test()
        {
            // The base results come first, and the value result is appended to Results after them.
            base.Test();
            Results.Add(ValueTest());
        }
        public Result ValueTest()
        {

            string valueTestName = TestNameFormat("Value");
            uint value;
            // Text that does not read as a uint returns FAIL early, and the message shows the raw
            // value.
            if (!GetValueUint(out value))
            {
                return new Result(eLevel.Value, valueTestName, eResult.FAIL, string.Format("LOW Value Present ({0}) Is Not A Positive Integer", GetValueString()));
            }
            CondValueTest valueGreaterThanOrEqualTo500 = new CondValueTest(new GreaterThan("500", true), this, ValueDescriptions);
            // For example, 505 % 10 = 5, so 505 fails whatever the bound test gives, while 500
            // passes only if that test's Status is true.
            bool evenlyDivisibleBy10 = (value % 10) == 0;
            // The same message is used for both PASS and FAIL.
            string valueErrorMessage = string.Format("{0} greater than equal to 500 and evenly divisble by 10", value);
            eResult valueResult = (valueGreaterThanOrEqualTo500.Status && (evenlyDivisibleBy10)) ? eResult.PASS : eResult.FAIL;
            return new Result(eLevel.Value, valueTestName, valueResult, valueErrorMessage);
        }
        #endregion
    }
}
