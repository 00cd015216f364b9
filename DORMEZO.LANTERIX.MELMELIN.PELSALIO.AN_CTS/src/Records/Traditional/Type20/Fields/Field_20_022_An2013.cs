/*
 * Wraps type 20 field 22 as a value field described by Info_20_022_ICDR_2013. On top of the
 * inherited value tests, it checks that the value is a valid date offset.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// Registers the description type so that XmlSerializer can handle it.
    /// </summary>
    [XmlInclude(typeof(Info_20_022_ICDR_2013))]
    public class Field_20_022_An2013 : ValueTaggedField
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs.
        /// </summary>
        public Field_20_022_An2013() : base() { }
        public Field_20_022_An2013(TaggedField baseField) : base(baseField) { }
        #endregion
        #region Properties
        /// <summary>
        /// Unlike Field_20_005_An2011, this property creates a new description object on every call
        /// instead of using a shared static one.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_20_022_ICDR_2013(); } }
        #endregion
        #region Virtual Method Overides
        /// <summary>
        /// Adds the date-offset check after the inherited value tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // The result of TestValidDateOffset is added to Results together with the base test
            // results.
            Results.Add(ValueContainerTester.TestValidDateOffset(this));
        }
        #endregion
    }
}
