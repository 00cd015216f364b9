/*
 * Gives an audit log information item the IID value description and reports its value check as not
 * fully tested. The copy constructor wraps an existing item with a fresh description. Test runs
 * the base checks, then adds the result of ValueTest, which runs TestValue and overwrites that
 * result's state and message.
 */
using System.Xml.Serialization;
using Cts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DataVals = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using Info = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using Lib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.InfoItems
{
    ///<summary>
    /// Audit Log - Information Item ID
    ///</summary>
    [XmlInclude(typeof(DataVals.FieldDescriptions.Type98.Info_98_900_IID_2011))]
    public class InfoItem_98_900_IID_An2011 : Cts.Classes.Traditional.Tagged.InformationItem
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public InfoItem_98_900_IID_An2011()
        {
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="baseInfoItem">InformationItem</param>
        public InfoItem_98_900_IID_An2011(Cts.Classes.Traditional.Tagged.InformationItem baseInfoItem)
            : base(baseInfoItem, new DataVals.FieldDescriptions.Type98.Info_98_900_IID_2011())
        {
        }

        /// <summary>
        /// Each read builds a new description instance rather than returning a stored one.
        /// </summary>
        public override DataVals.ValueDescriptions ValueDescriptions
        {
            get
            {
                return new DataVals.FieldDescriptions.Type98.Info_98_900_IID_2011();
            }
        }

        public override void Test()
        {
            base.Test();
            
            // The value result is added after the base checks, so it follows them in Results.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// Tests the value of the InfoItem
        /// </summary>
        /// <returns>Result of the value test, marked as not fully tested</returns> 
        public Lib.Classes.Result ValueTest()
        {
            Lib.Classes.Result r = TestValue();
            // Whatever TestValue concluded, pass or fail, is replaced here, so this item never
            // reports a plain pass or failure for its value.
            r.Results = Lib.Enumerations.eResult.ResultsNotFullyTested;
            // The message from TestValue is dropped in favour of this fixed explanation.
            r.Message = "The value is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";
            return r;
        }
    }
}
