/*
 * Checks the latent quality metric field: one to nine subfields, each a set of exactly four
 * information items. When the shape holds, RefineInfoItems replaces the four generic items in
 * every subfield with typed items. This happens at construction and again at the start of Test, so
 * TestInfoItems runs the checks of the typed items. Badly shaped fields get only the base and
 * count checks.
 */
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    /// <summary>
    /// Lets XmlSerializer recognise FRMP objects stored in the information item lists.
    /// </summary>
    [XmlInclude(typeof(FRMP))]
    public class Field_13_024 : TaggedField
    {
        public Field_13_024()
            : base()
        { }

        public Field_13_024(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Latent Quality Metric";
            Mnemonic = "LQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                ////There can only be up to 9 variable value sets.
                if (!(SubFields.Count >= 1 && SubFields.Count <= 9)) return false;

                ////Each subfield can only contain 4 information items.
                foreach (SubField s in SubFields)
                    if (!(s.InformationItems.Count == 4)) return false;
                
                return true;
            }
        }

        /// <summary>
        /// Returns early on a bad shape, because indexing items 0 to 3 would throw on a subfield
        /// with fewer than four items.
        /// </summary>
        private void RefineInfoItems()
        {
            if (!ProperShape) return;

            foreach (SubField s in SubFields)
            {
                // Order matters: item 0 becomes FRMP, then items 1, 2 and 3 become QVU, QAV and
                // QAP.
                s.InformationItems[0] = new FRMP(s.InformationItems[0]);
                s.InformationItems[1] = new QualityMetric.QVU(s.InformationItems[1]);
                s.InformationItems[2] = new QualityMetric.QAV(s.InformationItems[2]);
                s.InformationItems[3] = new QualityMetric.QAP(s.InformationItems[3]);
            }
        }

        public override void Test()
        {
            // Refining again here means subfields filled or replaced after construction still get
            // typed items before any test runs.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);

            // TestInfoItems runs only for 1 to 9 subfields of exactly four items each.
            if (!ProperShape) return;

            TestInfoItems();
        }
    }
}
