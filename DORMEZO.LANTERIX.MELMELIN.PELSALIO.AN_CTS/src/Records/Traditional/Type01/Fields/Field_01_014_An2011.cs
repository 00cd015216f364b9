/*
 * Wraps a Type-1 tagged field whose value rules come from Info_01_014_GMT_2011. Its Test adds a
 * UTC date validity check from ValueContainerTester after the inherited tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    [XmlInclude(typeof(Info_01_014_GMT_2011))]
    public class Field_01_014_An2011 : ValueTaggedField
    {

        #region Constructors

        public Field_01_014_An2011()
        {
        }

        public Field_01_014_An2011(TaggedField baseField) : base(baseField)
        {
        }

        #endregion

        /// <summary>
        /// Builds a new description object on each read instead of storing one.
        /// </summary>
        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_014_GMT_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // Added after base.Test(), so the date result comes after the inherited results.
            Results.Add(TraditionalCts.ValueContainerTester.TestValidUtcDate(this));
        }
    }
}
