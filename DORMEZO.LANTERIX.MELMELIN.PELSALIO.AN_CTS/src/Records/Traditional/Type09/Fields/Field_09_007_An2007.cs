using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    /// <summary>
    ///     --09.007 Fingerprint Pattern Classification--
    ///     Required when the image directly referenced is at 9.14.10 CLASSIFICATION ANALYSIS and
    ///     Optional at any other time. Beginning in 2016, this field will be prohibited at /9.14.10/ and
    ///     optional elsewhere.
    /// </summary>
    [XmlInclude(typeof(Info_09_007_FPC1_2007))]
    [XmlInclude(typeof(Info_09_007_FPC2_2007))]
    public class Field_09_007_An2007 : LegacyField
    {
        /// <summary>
        ///     Empty constructor
        /// </summary>
		public Field_09_007_An2007()
        {
        }

        public Field_09_007_An2007(TaggedField baseField)
            : base(baseField, "FPC")
        {
            ContentDescription = "Fingerprint pattern classification";
            // Dependent: whether the field is required depends on the referenced image, which this
            // class does not check.
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count < 1) return false;

                foreach (var subField in SubFields)
                {
                    // Each subfield needs exactly two items, not a minimum. A third item makes the
                    // whole field misshapen.
                    if (subField.InformationItems.Count != 2)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        ///     Assigns the info item value descriptions
        /// </summary>
        private void RefineInfoItems()
        {
            // Refine each subfield
            foreach (var sf in SubFields)
            {
                // Only present items are wrapped: item 0 with FPC1 and item 1 with FPC2.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    sf.InformationItems[0] =
                         new InformationItem(sf.InformationItems[0], new Info_09_007_FPC1_2007());
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1], new Info_09_007_FPC2_2007());
            }
        }

        /// <summary>
        /// The empty constructor skips refinement, so Test repeats it before TestInfoItems needs
        /// the descriptions.
        /// </summary>
        public override void Test()
        {
            // Assign value descriptions
            RefineInfoItems();

            base.Test();

            // has at least 1 subfield
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // All subfields have 2 info items
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // test value descriptions for limits
            if (!ProperShape) return;

            // test all info items and their valuedescriptions
            TestInfoItems();

            // test that the pattern class is from the table when the classification type is T
            AddTestDependentValue();
        }

        /// <summary>
        /// For each subfield: if item 0 equals "T", item 1 must be a member of Table16. Any other
        /// classification type passes the item 1 check unconditionally. Results go to item 0, under
        /// one test name shared by all subfields.
        /// </summary>
        public void AddTestDependentValue()
        {
            // create unique test name
            var testName = TestNameFormat("Value-Dependent");

            // for each subfield in this field,
            foreach (var subField in SubFields)
            {
                // get the 2 items
                var fpc1 = SubFieldUtilities.GetInformationItemAt(subField, 0);
                // Reached from Test, ProperShape has already ensured both items exist in every
                // subfield.
                var fpc2 = SubFieldUtilities.GetInformationItemAt(subField, 1);

                // Generate dependent condition: if classification type is T then pattern class is from the table
                var fpc1Plain = new Info_09_007_FPC1_2007();
                // These fresh description instances only supply the record type, field number and
                // mnemonic labels for the conditional tests.
                var fpc2Values = new Info_09_007_FPC2_2007();

                // The left side is the if-condition on the classification type, and the right side
                // is the table check on the pattern class.
                var testLeft = new CondValueTest(new Equals("T", false),
                    fpc1, fpc1Plain.RecordType, fpc1Plain.FieldNumber, fpc1Plain.Mnemonic);
                var testRight = new CondValueTest(new MemberOfTable<string>(
                        AnsiPelsalioTableListing.AnsiPelsalioTables2007.Table16, true, true),
                    fpc2, fpc2Values.RecordType, fpc2Values.FieldNumber, fpc2Values.Mnemonic);


                // add result
                fpc1.Results.Add(ConditionalTests.TestIfThen(testName,
                    testLeft,
                    testRight
                ));
            }
        }
    }
}
