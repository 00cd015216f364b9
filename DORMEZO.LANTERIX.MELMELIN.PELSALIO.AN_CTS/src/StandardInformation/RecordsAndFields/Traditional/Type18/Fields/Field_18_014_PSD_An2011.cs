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
    /// 18.014 -PSD - Print Scan Date
    /// </summary>
    [XmlInclude(typeof(Info_18_014_PSD_2011))]
    public class Field_18_014_PSD_An2011 : ValueTaggedField
    {
        /// <summary>
        ///   default contructor
        /// </summary>
        public Field_18_014_PSD_An2011() { }

        /// <summary>
        ///   convert from base class
        /// </summary>
        /// <param name = "baseField">base class to convert </param>
        public Field_18_014_PSD_An2011(TaggedField baseField)
            : base(baseField, new Info_18_014_PSD_2011())
        {
        }

        /// <summary>
        /// check to see if this field is compliant
        /// </summary>
        public override void Test()
        {
            // Base checks must stay ahead of the date check to keep the order of Results. This
            // override adds exactly one extra result per call, the valid UTC date outcome, without
            // looking at what the common checks reported.
            base.Test();
            // testcase 18-14
            this.Results.Add(ValueContainerTester.TestValidUtcDate(this, ""));
        }
    }
}
