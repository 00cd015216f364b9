using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// 18.013 SCD - SCAR Capture Date
    /// </summary>
    [XmlInclude(typeof(Info_18_013_SCD_2011))]
    public class Field_18_013_SCD_An2011 : ValueTaggedField
    {
        /// <summary>
        ///   default contructor
        /// </summary>
        public Field_18_013_SCD_An2011() { }

        /// <summary>
        ///   convert from base class
        /// </summary>
        /// <param name = "baseField">base class to convert </param>
        public Field_18_013_SCD_An2011(TaggedField baseField)
            : base(baseField, new Info_18_013_SCD_2011())
        {
        }

        /// <summary>
        /// check to see if this field is compliant
        /// </summary>
        public override void Test()
        {
            // The common field checks run first, so their outcomes come before the date result in
            // Results. The valid UTC date check is then added whatever those earlier checks found,
            // since this method does not stop on an earlier failure.
            base.Test();
            // testcase 18-13
            this.Results.Add(ValueContainerTester.TestValidUtcDate(this, ""));
        }
    }
}
