/*
 * Checks the Type-19 plantar quality-metric field, whose subfields each hold four information
 * items. When the field is properly shaped, RefineInfoItems replaces each item in place with a
 * typed wrapper: first the position limited to a 60-to-79 list, then QVU, QAV and QAP. Refinement
 * runs in the copying constructor and again at the start of Test, so the per-item tests run on
 * typed items.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// Each instance of the subfield provides a friction ridge position value and a quality metric, along with a vendor identification and vendor quality score for the friction ridge data encoded in field 19.901.
    /// </summary>
    [XmlInclude(typeof(Common.InfoItems.QualityMetric.QVU))]
    [XmlInclude(typeof(Common.InfoItems.QualityMetric.QAP))]
    [XmlInclude(typeof(Common.InfoItems.QualityMetric.QAV))]
    [XmlInclude(typeof(Common.InfoItems.FRMP))]
    public class Field_19_024 : TaggedField
    {
        public Field_19_024() : base() { }
        public Field_19_024(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Friction Ridge - Plantar Print Quality Metric";
            Mnemonic = "FQM";
            CondCode = eCondition.Unknown;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Three subfields of four items each pass. Ten subfields, no subfields, or any
                // subfield with three items make the shape improper, and the items stay untyped.
                if (SubFields.Count > 0 && SubFields.Count <= 9)
                {
                    foreach (SubField sf in SubFields)
                    {
                        if (sf.InformationItems.Count != 4) return false;
                    }

                    return true;
                }
                else return false;
            }
        }

        private void RefineInfoItems()
        {
            if (ProperShape == false) return;

            // Each FRMP gets this list, so its Test checks membership in it rather than in its
            // default table.
            List<uint> valid = ListUtilities.GetListFromRange(60, 79);

            //Refine information types 
            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new Common.InfoItems.FRMP(sf.InformationItems[0], valid);
                sf.InformationItems[1] = new Common.InfoItems.QualityMetric.QVU(sf.InformationItems[1]);
                sf.InformationItems[2] = new Common.InfoItems.QualityMetric.QAV(sf.InformationItems[2]);
                sf.InformationItems[3] = new Common.InfoItems.QualityMetric.QAP(sf.InformationItems[3]);
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            // The 1-to-9 subfield count is recorded even when ProperShape failed and refinement
            // was skipped.
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            TestInfoItems();
        }
    }
}
