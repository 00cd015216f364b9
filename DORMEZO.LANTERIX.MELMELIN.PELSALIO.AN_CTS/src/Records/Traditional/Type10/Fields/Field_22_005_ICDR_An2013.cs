/*
 * Defines a value-tagged field whose allowed values come from the Info_22_005_ICDR_2013
 * descriptions. Its test adds a date-offset check after the inherited tests, and both constructors
 * only defer to the base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_22_005_ICDR_2013))]
    public class Field_22_005_ICDR_An2013 : ValueTaggedField
    {
        #region Constructors

        public Field_22_005_ICDR_An2013() : base() { }

        public Field_22_005_ICDR_An2013(TaggedField baseField)
            : base(baseField) { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// A new descriptions object is built on every read, so callers should not expect to get
        /// the same instance twice.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_22_005_ICDR_2013(); }
        }

        #endregion Properties

        #region Test

        public override void Test()
        {
            base.Test();

            Results.Add(TestDate());
        }

        /// <summary>
        /// Virtual so a derived field can swap in a different date check; Test adds whatever result
        /// this returns.
        /// </summary>
        protected virtual DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestDate()
        {
            return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.ValueTests().AddTestValidDateOffset(this);
        }

        #endregion Test
    }
}
