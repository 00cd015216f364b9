/*
 * Wraps a tagged Type 9 EFS field whose subfields each carry nine information items, and validates
 * it. The converting constructor copies the parsed field, sets its metadata, then replaces each
 * tagged item with a typed wrapper that carries its value description. Test runs the base checks
 * and records subfield and item counts. It stops there unless ProperShape holds. Only then are the
 * item values tested and the per-subfield rules added that tie the items at indices 2 to 6 to the
 * FME value at index 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Attributes.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// XmlInclude lists the derived item and description types so XmlSerializer can write and read
    /// the wrappers that RefineInfoItems puts in place of plain items.
    /// </summary>
    [XmlInclude(typeof(Info_09_350_EGN_2011))]
    [XmlInclude(typeof(Info_09_350_NTS_2011))]
    [XmlInclude(typeof(Info_09_350_FAV_2011))]
    [XmlInclude(typeof(InfoItem_09_350_FIE_An2011))]
    [XmlInclude(typeof(Info_09_350_FME_2011))]
    [XmlInclude(typeof(Info_09_350_ESN_2011))]
    [XmlInclude(typeof(InfoItem_09_350_EMT_An2011))]
    [XmlInclude(typeof(Info_09_350_FAL_2011))]
    [XmlInclude(typeof(Info_09_350_EAF_2011))]
    public class Field_09_350_MDF_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves ContentDescription, Mnemonic,
        /// Structure and CondCode unset and refines no items.
        /// </summary>
        public Field_09_350_MDF_An2011()
        {
        }


        /// <summary>
        /// Converts an already parsed generic tagged field into this typed field.
        /// </summary>
        public Field_09_350_MDF_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Method of Feature Detection";
            Mnemonic = "MFD";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Optional;

            // Runs after the base constructor has copied the subfields, which it walks and
            // rewrites in place.
            RefineInfoItems();
        }


        /// <summary>
        /// True only for 1 to 99 subfields that each hold exactly nine items; an empty field gives
        /// false, and so do two subfields with 9 and 8 items.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if ((SubFields.Count >= 1) && (SubFields.Count <= 99))
                {
                    foreach (SubField sub in SubFields)
                        if (sub.InformationItems.Count != 9)
                            return false;
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Each index from 0 to 8 is replaced only when the subfield reports a tag at that
        /// position, so an untagged item stays as parsed. Indices 0 and 7 use dedicated item
        /// subclasses; the others pair a plain InformationItem with a description object.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField sub in SubFields)
            {
                if (sub.InfoItemTagPresent(0))
                    sub.InformationItems[0] = new InfoItem_09_350_FIE_An2011(sub.InformationItems[0]);
                if (sub.InfoItemTagPresent(1))
                    sub.InformationItems[1] = new InformationItem(sub.InformationItems[1], new Info_09_350_FME_2011());
                if (sub.InfoItemTagPresent(2))
                    sub.InformationItems[2] = new InformationItem(sub.InformationItems[2], new Info_09_350_FAV_2011());
                if (sub.InfoItemTagPresent(3))
                    sub.InformationItems[3] = new InformationItem(sub.InformationItems[3], new Info_09_350_FAL_2011());
                if (sub.InfoItemTagPresent(4))
                    sub.InformationItems[4] = new InformationItem(sub.InformationItems[4], new Info_09_350_ESN_2011());
                if (sub.InfoItemTagPresent(5))
                    sub.InformationItems[5] = new InformationItem(sub.InformationItems[5], new Info_09_350_EGN_2011());
                if (sub.InfoItemTagPresent(6))
                    sub.InformationItems[6] = new InformationItem(sub.InformationItems[6], new Info_09_350_EAF_2011());
                if (sub.InfoItemTagPresent(7))
                    sub.InformationItems[7] = new InfoItem_09_350_EMT_An2011(sub.InformationItems[7]);
                if (sub.InfoItemTagPresent(8))
                    sub.InformationItems[8] = new InformationItem(sub.InformationItems[8], new Info_09_350_NTS_2011());
            }
        }


        /// <summary>
        /// Order matters here: counts are checked and recorded first, and the value and conditional
        /// tests run only on a properly shaped field, because they address items by fixed index.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Field-level result for the bound of 1 to 99 subfields.
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 99));
            // Nine items are expected per subfield, and positions 3 to 9 are listed as optional.
            // The list counts from 1, since 9 is in it while indices run 0 to 8, so the first two
            // items stay mandatory.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                                                                              9, new List<uint> {3, 4, 5, 6, 7, 8, 9});

            // The lookups below reach indices 1 to 6 of every subfield, which this guard keeps
            // within nine-item subfields.
            if (!ProperShape)
                return;

            TestInfoItems();

            //model-associated conditionals:
            AddTest_DependentOnFme();
        }


        /// <summary>
        /// Adds five conditional results to each subfield. Presence of FAV and FAL (indices 2 and
        /// 3) is paired with FME at index 1 equalling MAN. Presence of ESN, EGN and EAF (indices 4
        /// to 6) is paired with FME equalling AUTO.
        /// </summary>
        protected void AddTest_DependentOnFme()
        {
            string testNameFav = TestNameFormat("Conditional-FAV-FME");
            string testNameFal = TestNameFormat("Conditional-FAL-FME");
            string testNameEsn = TestNameFormat("Conditional-ESN-FME");
            string testNameEgn = TestNameFormat("Conditional-EGN-FME");
            string testNameEaf = TestNameFormat("Conditional-EAF-FME");

            // foreach gives no position, so idxNo counts subfields to let the index-based tests
            // address the same subfield as sub.
            int idxNo = 0;
            foreach (SubField sub in SubFields)
            {
                CondInfoItemPresentByIdx testFav = new CondInfoItemPresentByIdx(this, idxNo, 2, "FAV");
                CondInfoItemPresentByIdx testFal = new CondInfoItemPresentByIdx(this, idxNo, 3, "FAL");
                CondInfoItemPresentByIdx testEsn = new CondInfoItemPresentByIdx(this, idxNo, 4, "ESN");
                CondInfoItemPresentByIdx testEgn = new CondInfoItemPresentByIdx(this, idxNo, 5, "EGN");
                CondInfoItemPresentByIdx testEaf = new CondInfoItemPresentByIdx(this, idxNo, 6, "EAF");

                // FME is fetched once per subfield and shared by both value tests below.
                InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(this, idxNo, 1);
                CondValueTest testFmeMan = new CondValueTest(new Equals("MAN", true),
                                                             infoItem, RecordType, FieldNumber, "FME");

                CondValueTest testFmeAuto = new CondValueTest(new Equals("AUTO", true),
                                                              infoItem, RecordType, FieldNumber, "FME");

                //test level 2
                sub.Results.Add(ConditionalTests.TestIfThen(testNameFav, testFav, testFmeMan));
                sub.Results.Add(ConditionalTests.TestIfThen(testNameFal, testFal, testFmeMan));

                // The automatic group uses the AUTO test. All results go to sub.Results rather
                // than the field's Results, so each one is reported against its own subfield.
                sub.Results.Add(ConditionalTests.TestIfThen(testNameEsn, testEsn, testFmeAuto));
                sub.Results.Add(ConditionalTests.TestIfThen(testNameEgn, testEgn, testFmeAuto));
                sub.Results.Add(ConditionalTests.TestIfThen(testNameEaf, testEaf, testFmeAuto));

                // Advances once per subfield to stay in step with sub.
                idxNo++;
            }
        }
    }
}
