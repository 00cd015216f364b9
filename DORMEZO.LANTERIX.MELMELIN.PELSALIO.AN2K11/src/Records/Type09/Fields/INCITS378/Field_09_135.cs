/*
 * Defines an INCITS 378 friction ridge quality field whose condition is Unknown. Once the shape
 * holds, each subfield's three generic items are replaced by QVU, QAV and QAP items. The
 * constructor refines the items straight away, so later item tests see the typed subclasses. Test
 * adds the base results, then a subfield-count result, and then runs the item-level tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
    public class Field_09_135 : Field
    {
        #region constructors

        public Field_09_135 ()
        {
        }

        public Field_09_135 (Field baseField) : base (baseField)
        {
            Name = "M1 Friction Ridge Quality Data";
            Abbreviation = "FQD";
            Condition = eCondition.Unknown;

            RefineInfoItems ();
        }

        #endregion

        #region methods

        /// <summary>
        /// The shape needs 1 to 9 subfields, each with exactly 3 information items.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 && SubFields.Count <= 9)
                {
                    foreach (SubField sf in SubFields)
                    {
                        // A single subfield with a different count makes the whole field improper.
                        // For example, item counts of 3, 3 and 4 give false.
                        if (sf.InformationItems.Count != 3)
                            return false;
                    }

                    return true;
                }

                // Zero subfields, or ten or more, fail here without any item being inspected.
                return false;
            }
        }

        private void RefineInfoItems ()
        {
            // When the shape check fails, every item stays generic.
            if (ProperShape == false)
                return;

            // Each subfield maps to QVU, QAV and QAP by position. This relies on ProperShape
            // having confirmed three items per subfield.
            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new QVU (sf.InformationItems[0]);
                sf.InformationItems[1] = new QAV (sf.InformationItems[1]);
                sf.InformationItems[2] = new QAP (sf.InformationItems[2]);
            }
        }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();

            // This count result is recorded whether or not the shape held.
            Results.Add (FieldLevelTests.SubFieldCountRange (this, 1, 9));
            TestInfoItems ();
        }
        #endregion
    }
}
