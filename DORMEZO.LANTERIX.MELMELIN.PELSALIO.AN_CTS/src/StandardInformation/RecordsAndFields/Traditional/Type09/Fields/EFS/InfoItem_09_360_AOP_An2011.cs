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

    /// <summary>Versions of 9.360-AOP</summary>
    [XmlInclude(typeof(Info_09_360_AOP_2011))]

    #endregion

    #region Version2011ClassDeclaration

    /// <summary>
    /// AOP - Amputation or other condition (patterns present, nonstandard pattern)
    /// </summary>
    public class InfoItem_09_360_AOP_An2011 : InformationItem
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public InfoItem_09_360_AOP_An2011()
        { }

        /// <summary>
        /// Creates a new instance of this class based on a BaseInfoItem.
        /// </summary>
        /// <param name="baseInfoItem"></param>
        public InfoItem_09_360_AOP_An2011(IInformationItem baseInfoItem)
            : base(baseInfoItem, new Info_09_360_AOP_2011())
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
            // Each read builds a new description object, so two reads never return the same
            // instance; keep the result in a local if it is needed more than once.
            get { return new Info_09_360_AOP_2011(); }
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
            // The inherited InformationItem tests run before the checks specific to this field.
            base.Test();

            // ValueTest only returns its Result, and it reaches the report only through this Add;
            // a direct caller of ValueTest must add the Result itself.
            this.Results.Add(ValueTest());

            // This runs even when the format test failed, because the Result above is not
            // inspected. It returns nothing, so no Result is added here for it.
            VerticesUnique();
        }

        /// <summary>
        /// Ensures that the value is a polygon in comma and dash format
        /// </summary>
        public Result ValueTest()
        {
            // This checks the format only; duplicate vertices are tested separately by
            // VerticesUnique.
            return ValueContainerTester.TestPolygonFormatCommaAndDash(this, 3, "");
        }

        /// <summary>
        /// Ensures that the individual polygons have no duplicate pixel locations
        /// </summary>
        public void VerticesUnique()
        {
            // The tester receives the whole item rather than the value string, and gives back
            // nothing for Test to add.
            ValueContainerTester.TestType9VerticesUnique(this);
        }

        #endregion Public Methods
    }

    #endregion Version2011ClassDeclaration

}
