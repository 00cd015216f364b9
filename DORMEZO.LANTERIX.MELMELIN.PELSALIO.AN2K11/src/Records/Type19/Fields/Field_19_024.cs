/*
 * Validates a repeating Type-19 field whose subfields each hold four information items. In the
 * constructor and again at the start of Test, RefineInfoItems replaces each subfield's four items
 * with FRMP, QVU, QAV and QAP objects, but only when ProperShape holds. Test then runs the base
 * checks, records the subfield-count result and calls TestInfoItems. The XmlInclude attributes let
 * XmlSerializer handle those four item types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    [XmlInclude(typeof(QAV))]
    [XmlInclude(typeof(QVU))]
    [XmlInclude(typeof(FRMP))]
    [XmlInclude(typeof(QAP))]
    public class Field_19_024 : Classes.Tagged.Field
    {
        public Field_19_024()
            : base()
        { }

        public Field_19_024(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Friction Ridge - Plantar Print Quality Metric";
            Abbreviation = "FQM";
            Condition = eCondition.Unknown;

            RefineInfoItems();
        }

        /// <summary>
        /// Three subfields of four items each pass. Ten subfields, zero subfields, or any subfield
        /// with three or five items fail.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count>=1 && SubFields.Count<=9)
                {
                    foreach (SubField sf in SubFields)
                    {
                        if (sf.InformationItems.Count!=4)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Runs in the constructor and again in Test. Each pass builds new objects from whatever
        /// items sit in the four slots at that moment.
        /// </summary>
        private void RefineInfoItems()
        {
            // Indexing slots 0 to 3 is only valid once every subfield is known to have four items,
            // so a malformed field keeps its generic items.
            if (!ProperShape)
            {
                return;
            }

            // Built once and shared by every FRMP created below.
            List<uint> validInfoItemTags = ListUtilities.GetListFromRange(60, 79);

            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new FRMP(sf.InformationItems[0], validInfoItemTags);
                sf.InformationItems[1] = new QVU(sf.InformationItems[1]);
                sf.InformationItems[2] = new QAV(sf.InformationItems[2]);
                sf.InformationItems[3] = new QAP(sf.InformationItems[3]);
            }

        }

        public override void Test()
        {
            // Refining here means TestInfoItems sees typed items even if SubFields changed after
            // construction. If the shape is wrong, the items stay generic.
            RefineInfoItems();
            base.Test();

            // Records whether the subfield count lies from 1 to 9.
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            TestInfoItems();

        }
    }
}
