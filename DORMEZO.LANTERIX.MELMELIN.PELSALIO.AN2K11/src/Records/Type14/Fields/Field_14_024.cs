using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    #region Deserialization Helpers

    /// <summary>
    /// Needed in order to deserialize derived InfoItems
    /// </summary>
    [XmlInclude(typeof(QVU)), XmlInclude(typeof(FRMP)), XmlInclude(typeof(QAP)), XmlInclude(typeof(QAV))]

    #endregion

    /// <summary>
    /// This repeatable field is CONDITIONAL and SHALL contain the Quality Metric value. 
    /// If both Quality and Confidence may be reported, three repeats shall be present. The first 
    /// repeat shall be the Quality value, the second repeat shall be the Confidence value, and the third 
    /// repeat shall be the comparison score.  Overlapping usage will require system documentation.
    ///  14.024    Fingerprint Quality Metric
    /// </summary>
    public class Field_14_024 : Field
    {
        #region Constructors

        public Field_14_024()
            : base()
        {

        }

        public Field_14_024(Field baseField)
            : base(baseField)
        {
            Name = "Fingerprint Quality Metric";
            Abbreviation = "FQM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion


        /// <summary>
        /// Between 1 and 5 subfields, each holding 4 information items.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // From 1 to 5 subfields, each with exactly 4 items; any other layout blocks
                // refinement and item tests.
                return (SubFields.Count >= 1 && SubFields.Count <= 5 
                     && SubFields.All(sf => sf.InformationItems.Count == 4));
            }
        }

        private void RefineInfoItems()
        {
            // Cannot refine - invalid shape
            if (!ProperShape) return;

            // InformationItem[0] = Finger Number
            // InformationItem[1] = Quality Metric Value
            // InformationItem[2] = Quality Metric Algorithm Vendor Id
            // InformationItem[3] = Quality Metric Algorithm Vendor Product Id

            List<uint> validFingerNumbers = ListUtilities.GetListFromRange(1, 10);
            // Valid finger numbers are 1 to 10 plus 16 and 17, built once per refinement and
            // shared by every subfield.
            validFingerNumbers.AddRange(new uint[] { 16, 17 });

            foreach (SubField sf in SubFields)
            {
                // Positions are fixed: finger number, quality value, vendor id, then product id;
                // swapping the order would run the wrong checks on each item.
                sf.InformationItems[0] = new FRMP(sf.InformationItems[0], validFingerNumbers);
                sf.InformationItems[1] = new QVU(sf.InformationItems[1]);
                sf.InformationItems[2] = new QAV(sf.InformationItems[2]);
                sf.InformationItems[3] = new QAP(sf.InformationItems[3]);
            }
        }

        public override void Test()
        {
            // Refined again before testing so item types match the current content.
            RefineInfoItems();

            base.Test();

            // Counting results are added even for a bad shape so the failure is reported before
            // returning.
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));

            // Tests for Info Item Counts and Char Type
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);

            // Invalid Record Structure
            if (!ProperShape) return;

            // Item tests run only after the shape check passes, because the wrappers exist only
            // then.
            TestInfoItems();
        }
    }
}
