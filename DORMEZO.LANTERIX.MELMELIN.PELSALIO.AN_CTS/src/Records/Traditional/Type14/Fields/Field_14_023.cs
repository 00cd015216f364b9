/*
 * Turns a generic tagged field into a checked field described as segmentation quality metric. The
 * copying constructor sets its description, mnemonic, optional condition and subfield structure,
 * then swaps each subfield's four generic information items for typed ones. ProperShape gates both
 * that swap and the per-item tests, so items are retyped and tested only when there are one to
 * five subfields of exactly four items each. Test reruns the swap before the base and count
 * checks, so the typed items exist by the time TestInfoItems runs.
 */
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems.QualityMetric;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    [XmlInclude(typeof (FRQP))]
    public class Field_14_023 : TaggedField
    {
        #region Objects / IDisposable / Cloneable

        public Field_14_023()
        {
        }

        public Field_14_023(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Segmentation Quality Metric";
            Mnemonic = "SQM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Runs last so that ProperShape sees the subfields set up by the base constructor; a
            // malformed field keeps its generic items.
            RefineInfoItems();
        }

        #endregion

        #region Public

        public override bool ProperShape
        {
            get
            {
                // Example: three subfields of four items each pass; six subfields, or any subfield
                // with three items, make the shape improper.
                if (SubFields.Count < 1 || SubFields.Count > 5) {
                    return false;
                }
                return SubFields.All(sf => sf.InformationItems.Count == 4);
            }
        }

        #endregion

        #region Helper Methods

        private void RefineInfoItems()
        {
            if (!ProperShape) {
                return;
            }

            foreach (SubField sf in SubFields) {
                // Position 0 becomes FRQP, 1 QVU, 2 QAV and 3 QAP; indexes 0 to 3 exist here only
                // because ProperShape required four items in every subfield.
                sf.InformationItems[0] = new FRQP(sf.InformationItems[0]);
                sf.InformationItems[1] = new QVU(sf.InformationItems[1]);
                sf.InformationItems[2] = new QAV(sf.InformationItems[2]);
                sf.InformationItems[3] = new QAP(sf.InformationItems[3]);
            }
        }

        #endregion
        #region Test

        public override void Test()
        {
            RefineInfoItems();
            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 4);

            // Stops before the per-item tests when the counts are off, because those tests would
            // address positions that may not exist or were never retyped.
            if (!ProperShape) {
                return;
            }

            TestInfoItems();
        }

        #endregion

        public class FRQP : InformationItem
        {
            public FRQP(){}
            public FRQP(InformationItem item)
            {
                Mnemonic = "FRQP";
                ContentDescription = "friction ridge segment quality position";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }
            #region Test
            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // Allowed values are the list ListUtilities builds from 1 and 10, extended with 16
                // and 17, so a value such as 12 fails membership even though it passes the numeric
                // and length checks.
                var list = ListUtilities.GetListFromRange(1u, 10u);
                list.AddRange(new uint[] {16, 17});
                // The result of this call is added to Results, like the checks above.
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, list.ToArray()));
            }
            #endregion
        }
    }
}
