/*
 * Defines a field of 1 to 9 subfields with exactly two information items each, and replaces those
 * items with typed wrappers: PDF for the first and FIC for the second. RefineInfoItems runs from
 * the copying constructor and again at the start of Test, so an object made with the parameterless
 * constructor still gets typed items before testing. The XmlInclude attributes let XmlSerializer
 * handle the PDF and FIC subtypes stored in the item lists.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    [XmlInclude(typeof(PDF))]
    [XmlInclude(typeof(FIC))]
    public class Field_13_014 : Field
    {
        public Field_13_014()
        {
        }

        public Field_13_014(Field baseField) : base(baseField)
        {
            Name = "Search Position Descriptors";
            Abbreviation = "SPD";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Any subfield with other than two items fails the shape; e.g. three subfields
                // with 2, 2 and 3 items gives false.
                return SubFields.Count >= 1 &&
                    SubFields.Count <= 9 &&
                    SubFields.All(s => s.InformationItems.Count == 2);
            }
        }

        void RefineInfoItems()
        {
            // Without this guard, indexing items 0 and 1 would throw when a subfield has fewer
            // than two items.
            if (!ProperShape)
                return;

            foreach (var sub in SubFields)
            {
                // Running this twice rewraps an existing PDF, which copies the same data again.
                sub.InformationItems[0] = new PDF(sub.InformationItems[0]);
                sub.InformationItems[1] = new FIC(sub.InformationItems[1]);
            }
        }

        public override void Test()
        {
            RefineInfoItems();
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 9));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 2);
            if (!ProperShape)
                return;
            TestInfoItems();
        }

        public class PDF : InformationItem
        {
            public PDF()
            {
            }

            /// <summary>
            /// Takes over the wrapped item's data, results, parent record type and field number,
            /// then sets its own mnemonic, description and mandatory condition.
            /// </summary>
            public PDF(IInformationItem item)
            {
                Mnemonic = "PDF";
                Description = "probable decimal finger position code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                base.Test();
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // Allowed codes are 0 to 10, 16 and 17; e.g. "12" passes the numeric and length
                // checks but fails this membership test.
                uint[] permissibleVals = new uint[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 16, 17 };
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, permissibleVals));
            }
        }
    }
}
