/*
 * Describes field 11.010 as a single-value field described by VRD, whose value must pass a local
 * date-time check in addition to the inherited tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_010_VRD_2013))]
    public class Field_11_010_An2013 : ValueTaggedField // 11.010
    {
        public Field_11_010_An2013()
        {
        }

        public Field_11_010_An2013(TaggedField baseField)
            : base(baseField)
        {
        }

        /// <summary>
        /// A new description instance is returned on every access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_11_010_VRD_2013();

        public override void Test()
        {
            base.Test();
            // This adds the date check after the inherited tests. Unlike 11.009, there is no
            // separate overridable method for it.
            Results.Add(ValueContainerTester.TestValidLocalDateTime(this, ""));
        }
    } // Field_11_010_An2013
} // namespace
