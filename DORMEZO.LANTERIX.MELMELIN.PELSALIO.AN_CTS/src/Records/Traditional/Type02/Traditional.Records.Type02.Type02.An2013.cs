/*
 * Variant of record type 2 that keeps the base field refinement and test sequence but changes the
 * record-level checks: the mandatory-field and not-present checks are emptied, and field
 * occurrence counts go through the detailed tester with fields 1 and 2 required.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type02
{
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_02_001_LEN_2011))]
    public class Type02_An2013 : Type02
    {
        public Type02_An2013()
        {
        }

        public Type02_An2013(byte[] input) : base(input)
        {
        }

        public override TaggedField Refine(TaggedField field)
        {
            //currently handled in base class
            return base.Refine(field);
        }

        /// <summary>
        /// These empty overrides suppress the base checks, because the base Test still calls both
        /// of them.
        /// </summary>
        protected override void MandatoryFields()
        {
        }

        protected override void FieldsNotPresent()
        {
        }

        protected override void FieldOccurrences()
        {
            // The cast throws InvalidCastException if the configured record-level tester is not a
            // RecordLevelTests_An2013; the remaining lists are passed as null.
            var required = new List<uint> { 1,2 };
            ((RecordLevelTests_An2013)Classes.Traditional.TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this, required, null, null, null , null, null);
        }
    }
}
