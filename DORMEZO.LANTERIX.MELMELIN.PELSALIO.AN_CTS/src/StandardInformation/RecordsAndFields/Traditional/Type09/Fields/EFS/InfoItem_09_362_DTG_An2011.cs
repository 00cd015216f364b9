using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{

    #region Version2011TableDeclaration

    /// <summary>Versions of 9.362-DTG</summary>
    [XmlInclude(typeof(Info_09_362_DTG_2011))]

    #endregion

    #region Version2011ClassDeclaration

    /// <summary>
    /// DTG - Date and time of capture (see section 3.5.4.8)
    /// </summary>
    public class InfoItem_09_362_DTG_An2011 : InformationItem
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public InfoItem_09_362_DTG_An2011()
        { }

        /// <summary>
        /// Creates a new instance of this class based on a BaseInfoItem.
        /// </summary>
        /// <param name="baseInfoItem"></param>
        public InfoItem_09_362_DTG_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_09_362_DTG_2011())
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
            // A new description is built on every read, so callers always get a fresh object; read
            // it once into a local when it is used repeatedly.
            get { return new Info_09_362_DTG_2011(); }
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
            // The inherited InformationItem tests run before the date check.
            base.Test();

            // The date Result reaches the report only through this Add; calling ValueTest on its
            // own records nothing.
            this.Results.Add(ValueTest());
        }

        /// <summary>
        /// Ensures that the value is a valid UTC date
        /// </summary>
        public Result ValueTest()
        {
            // This uses the shared UTC date test, so a change to the accepted date rule belongs in
            // ValueContainerTester and affects every field that calls it.
            return ValueContainerTester.TestValidUtcDate(this, "");
        }

        #endregion Public Methods
    }

    #endregion Version2011ClassDeclaration

}
