/*
 * Gives an optional Type 13 field the name Latent Quality Metric, made of 1 to 9 subfields of four
 * items each. RefineInfoItems wraps every subfield's items as FRMP, QVU, QAV and QAP. FRMP gets
 * its list of allowed values from two joined ranges. Test repeats the wrapping before the base
 * checks, so a field built with the parameterless constructor also gets typed items. It then
 * records count checks and runs the item checks.
 */
using QualityMetric = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    [XmlInclude(typeof(FRMP))]
    public class Field_13_024 : Field
    {
        public Field_13_024() { }
        public Field_13_024(Field baseField)
            : base(baseField)
        {
            Name = "Latent Quality Metric";
            Abbreviation = "LQM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            get
            {
                // Any subfield without exactly four items rejects the whole field, even when the
                // count lies between 1 and 9.
                if (SubFields.Count >= 1 && SubFields.Count <= 9)
                {
                    foreach (SubField sf in SubFields)
                        if (sf.InformationItems.Count != 4)
                            return false;
                    return true;
                }
                else
                    return false;
            }
        }
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;
            foreach (var subField in SubFields)
            {
                // A new list is built for each subfield, so no FRMP shares its list with another.
                List<uint> LQMfgPr = new List<uint>();
                LQMfgPr.AddRange(ListUtilities.GetListFromRange(0,38));
                LQMfgPr.AddRange(ListUtilities.GetListFromRange(40,50));

                subField.InformationItems[0] = new FRMP(subField.InformationItems[0], LQMfgPr);
                subField.InformationItems[1] = new QualityMetric.QVU(subField.InformationItems[1]);
                subField.InformationItems[2] = new QualityMetric.QAV(subField.InformationItems[2]);
                subField.InformationItems[3] = new QualityMetric.QAP(subField.InformationItems[3]);
            }
        }
        public override void Test()
        {
            // When called again, this wraps the items already wrapped by the constructor. When the
            // field came from the parameterless constructor, this is the first wrapping.
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);
            if (!ProperShape)
                return;
            TestInfoItems();
        }
    }
}
