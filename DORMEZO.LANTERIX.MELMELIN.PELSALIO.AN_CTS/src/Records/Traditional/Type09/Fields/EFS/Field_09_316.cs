/*
 * Models a repeating quality-metric field in a type-9 record. The constructor copies a parsed
 * tagged field and labels it. When the shape is valid, it replaces each subfield's three raw items
 * with QVU, QAV and QAP items. ProperShape controls that refinement, and Test runs the base tests,
 * a subfield-count check and then the per-item tests.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems.QualityMetric;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_316 : TaggedField
    {
        public Field_09_316()
            : base()
        { }

        public Field_09_316(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Friction Ridge Quality Metric";
            this.Mnemonic = "FQM";
            this.CondCode = eCondition.Unknown;
            this.RefineInfoItems();
        }

        #region ANSI/PELSALIO-MELMELIN-2011 Parameters

        //ANSI/PELSALIO-MELMELIN 1-2011 Update 2013, Section 4.2.Z.09.316, UID: [09.316]
        public override bool ProperShape
        {
            get
            {
                // A valid field has between 1 and 9 subfields inclusive, so 0 or 10 subfields fail
                // here.
                if (this.SubFields.Count < 1 || this.SubFields.Count > 9)
                    return false;

                // Every subfield must hold exactly three items, because refinement indexes items
                // 0, 1 and 2 without its own bounds checks.
                foreach (SubField s in this.SubFields)
                    if (s.InformationItems.Count != 3)
                        return false;

                return true;
            }
        }

        #endregion

        #region Refinement Methods

        private void RefineInfoItems()
        {
            // Returning early on a bad shape keeps the index assignments below from running past a
            // short subfield, so those fields keep their untyped items.
            if (!this.ProperShape)
                return;
            
            foreach (SubField s in this.SubFields)
            {
                s.InformationItems[0] = new QVU(s.InformationItems[0]);
                s.InformationItems[1] = new QAV(s.InformationItems[1]);
                s.InformationItems[2] = new QAP(s.InformationItems[2]);
            }
        }

        #endregion

        #region Test Methods

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SubFieldCountRange(this, (ushort)1, (ushort)9);

            this.TestInfoItems();
        }

        #endregion
    }
}
