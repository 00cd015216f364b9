using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{

    #region Version2011TableDeclaration

    /// <summary>Versions of 9.350-FIE</summary>
    [XmlInclude(typeof(Info_09_350_FIE_2011))]

    #endregion

    #region Version2011ClassDeclaration

    /// <summary>
    /// FIE - One or more friction edges found in FDETL prior to the current transaction
    /// </summary>
    public class InfoItem_09_350_FIE_An2011 : InformationItem
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public InfoItem_09_350_FIE_An2011()
        { }

        /// <summary>
        /// Creates a new instance of this class based on a BaseInfoItem.
        /// </summary>
        /// <param name="baseInfoItem"></param>
        public InfoItem_09_350_FIE_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_09_350_FIE_2011())
        { }

        #endregion Public Constructors

        #region Public Properties

        /* Notes for all InfoItem classes
         * 
         * 1.  This class has no Content class.
         * 
         * */

        // This structure avoids a memory leak that comes from
        // always having a reference to an instantiated Field description
        // instead instantiated only when the value is used

        /// <summary>
        /// Gets a Field description to match the version of this instance.
        /// </summary>
        /// <remarks>Every concrete InfoItem class must implement this.</remarks>
        public override ValueDescriptions ValueDescriptions
        {
            // Each read constructs a new description, so no two reads share an instance; hold it
            // in a local when it is used more than once.
            get { return new Info_09_350_FIE_2011(); }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Performs specific tests on this object.
        /// </summary>
        /// <remarks>
        /// All tests used by all InfoItem classes must be encapsulated in 
        /// this method.  Additional tests can be applied to the InfoItem
        /// by adding a virtual test to the /Fields/General class and
        /// setting it in the InfoItem subclass.
        /// 
        /// Only the results returned by this object are included in the 
        /// XML report.
        /// </remarks>
        public override void Test()
        {
            base.Test();

            // This field has only the list check; unlike the polygon fields, no vertex test
            // follows.
            this.Results.Add(ValueTest());
        }


        /// <summary>
        /// Ensures that the value is ALL or a comma separated list of Type-9 field numbers
        /// </summary>
        public Result ValueTest()
        {
            string testname = TestNameFormat("Value");
            string fieldValueString = GetValueString();
            // The result starts as SUCCESS, and only a failed pattern match below turns it into
            // FAILURE; no other outcome is possible.
            eResult witnessTestResult = eResult.Ok;

            // The whole acceptance rule lives in Type9FieldRange. The explanation below restates
            // it in words and must be updated by hand if the pattern changes.
            bool re = new RegExDataFormatTests().Type9FieldRange(fieldValueString);
            if (!re) witnessTestResult = eResult.Error;
            // The explanation is built for both outcomes, so a passing result also carries the
            // rule text, with the value quoted in parentheses, e.g. "(ALL)".
            string explanation = string.Format("The value present ({0}) must equal the string value (ALL) or contain a list" +
                " of field values from 9.300 to 9.373 separated by commas.", fieldValueString);
            // The result is always reported at FIELD level, whichever way the match went.
            return new Result(eLevel.L1, testname, witnessTestResult, explanation);
        }

        #endregion Public Methods
    }

    #endregion Version2011ClassDeclaration

}
