/*
 * Holds a type-10 field of quality scores with one to nine subfields of three items each. The
 * constructor types those items when the shape allows. Test reports the count results before it
 * tests the typed items.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems.QualityMetric;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_024 : TaggedField
    {
        public Field_10_024()
            : base()
        { }

        public Field_10_024(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Subject Quality Scores";
            this.Mnemonic = "SQS";
            this.CondCode = eCondition.Dependent;

            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.RefineInfoItems();
        }

        #region ANSI/PELSALIO-MELMELIN-2011 Parameters

        //ANSI/PELSALIO-MELMELIN 1-2011 Update 2013, Section 4.2.Z.10.24, UID: [10.024]
        public override bool ProperShape
        {
            get
            {
                // Allowed subfield counts run from 1 to 9 inclusive.
                if (this.SubFields.Count < 1 || this.SubFields.Count > 9)
                    return false;

                // Each subfield needs exactly three items because refinement assigns items 0, 1
                // and 2.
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
            // A misshaped field keeps its untyped items, which avoids out-of-range indexing in the
            // loop below.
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

            this.Results.Add(FieldLevelTests.SubFieldCountRange(this, (ushort)1, (ushort)9));

            // This runs before the shape gate, so a subfield with the wrong item count is still
            // examined.
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 3);

            // The item-level tests rely on the typed items that refinement set, and refinement
            // only ran for a valid shape.
            if (!this.ProperShape)
                return;

            this.TestInfoItems();
        }

        #endregion
    }
}
