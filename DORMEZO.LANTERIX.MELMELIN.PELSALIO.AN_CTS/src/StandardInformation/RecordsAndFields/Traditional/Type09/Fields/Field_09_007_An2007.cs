/*
 * Wraps a parsed tagged field as the fingerprint pattern classification field (mnemonic FPC), in
 * which each subfield holds a pair of information items. The constructor sets the field's metadata
 * and attaches a description to the first and second item of every subfield. Test repeats that
 * step and runs the base and count checks. Only when every subfield has exactly two items does it
 * go on to per-item tests and the rule that ties the second item to the first.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using System;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields
{
    /// <summary>
    /// Lists the two item description types for XmlSerializer, which only handles a derived type
    /// where a base type is declared if it has been told about that type.
    /// </summary>
    [XmlInclude(typeof(Info_09_007_FPC1_2007))]
    [XmlInclude(typeof(Info_09_007_FPC2_2007))]
    public class Field_09_007_An2007 : LegacyField
    {
        #region Constructor(s)
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Field_09_007_An2007()
        {
        }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="baseField">The copy as a foundation.</param>
        public Field_09_007_An2007(TaggedField baseField)
            : base(baseField, "FPC")
        {
            ContentDescription = "Fingerprint pattern classification";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }
        #endregion

        // SubField bound item tests here
        public override bool ProperShape
        {
            get
            {
                // Each subfield needs exactly two items, not at least two. A subfield with one or
                // three items, or a field with no subfields, fails the shape check.
                return SubFields.Count >= 1
                    && SubFields.ToList().All(sf => sf.InformationItems.Count == 2);
            }
        }


        public override void Test()
        {
            // Runs the wrapping again before base.Test, so items present at test time carry the
            // FPC1/FPC2 descriptions, not just those present at construction.
            RefineInfoItems();
            base.Test();

            //7.1.7 FPC - FINGERPRINT PATTERN CLASSIFICATION FIELD
            //fpc.01-07 iff cnt >= 1
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            //fpc.08 se or cnt != 2 then empty
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);

            // The steps below read items 0 and 1 of every subfield, so they run only once
            // ProperShape holds. The count result above is already recorded when this returns
            // early.
            if (!ProperShape) { return; }

            TestInfoItems();
            AddTestDependentValue();
        }

        #region Type093 Specific Tests
        public void AddTestDependentValue()
        {
            //fpc.11 item 1 == “T” then item 2 in table 16 index “T”; else if item 1 negative then item 2 negative

            string passFail = TestNameFormat("Value-Dependent");
            foreach (SubField sf in SubFields.ToList())
            {
                var item1 = sf.GetInformationItemAt<InformationItem>(0);
                var item2 = sf.GetInformationItemAt<InformationItem>(1);

                // If sf.InforationItems[0] is "T" -> InformationItems[1] must be some form of Type
                Info_09_007_FPC1_2007 info1 = new Info_09_007_FPC1_2007();
                Info_09_007_FPC2_2007 info2 = new Info_09_007_FPC2_2007();
                // The if-part requires the first item to equal "T". The condition is identified by
                // the record type, field number and mnemonic of a new FPC1 description.
                var conditional1 = new CondValueTest
                    (new Equals("T"),
                    item1,
                    info1.RecordType,
                    info1.FieldNumber,
                    info1.Mnemonic,
                    false);
                // The then-part requires the second item to be a member of table 16 of the 2007
                // tables. For example, a subfield holding "T" and some code gets that code checked
                // against table 16.
                var conditional2 = new CondValueTest
                    (new MemberOfTable<string>(
                AnsiPelsalioTableListing.AnsiPelsalioTables2007.Table16, true, true),
                    item2,
                    info2.RecordType,
                    info2.FieldNumber,
                    info2.Mnemonic,
                    false);
                Result result = ConditionalTests.TestIfThen(
                    passFail,
                    conditional1,
                    conditional2);
                // One combined result per subfield, attached to its first item rather than to the
                // field.
                item1.Results.Add(result);
            }
        }
        #endregion
        /// <summary>
        /// Replaces item 0 with a wrapper carrying the FPC1 description and item 1 with one
        /// carrying FPC2. An item whose tag is absent keeps its parsed form, and items past the
        /// second are not touched.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sf in SubFields.ToList())
            {
                if (sf.InfoItemTagPresent(0))
                {
                    sf.InformationItems[0] =
                        new InformationItem(sf.InformationItems[0], new Info_09_007_FPC1_2007());
                }
                if (sf.InfoItemTagPresent(1))
                {
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1], new Info_09_007_FPC2_2007());
                }
            }
        }
    }
}
