/*
 * Models the STR field of a Type-18 record as a tagged field whose subfields repeat sets of
 * fifteen information items. The copy constructor sets the field's metadata and then retypes each
 * present item by position, so later tests see typed items rather than generic ones. Test appends
 * results in stages: base checks, then subfield and item counts, and only if ProperShape holds,
 * per-item tests and cross-item dependency tests. The dependency tests run only after the shape
 * check, since they work with items held at fixed positions.
 */
using System.Collections.Generic;
using System.Linq;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System.Xml.Serialization;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// XmlInclude registers the derived item and description types that RefineInfoItems places into
    /// subfields, so XmlSerializer can write and read those runtime types.
    /// </summary>
    [XmlInclude(typeof(InfoItem_18_016_AL1_An2011))]
    [XmlInclude(typeof(Info_18_016_DST_2011))]
    [XmlInclude(typeof(Info_18_016_DLR_2011))]
    [XmlInclude(typeof(Info_18_016_ALL_2011))]
    [XmlInclude(typeof(Info_18_016_LAI_2011))]
    [XmlInclude(typeof(Info_18_016_PCDT_2011))]
    [XmlInclude(typeof(Info_18_016_KMF_2011))]
    [XmlInclude(typeof(Info_18_016_KDS_2011))]
    [XmlInclude(typeof(InfoItem_18_016_AL3_An2011))]
    [XmlInclude(typeof(Info_18_016_BID_2011))]
    [XmlInclude(typeof(Info_18_016_ECR_2011))]
    [XmlInclude(typeof(Info_18_016_LCR_2011))]
    [XmlInclude(typeof(Info_18_016_KID_2011))]
    [XmlInclude(typeof(Info_18_016_KNM_2011))]
    [XmlInclude(typeof(InfoItem_18_016_AL2_An2011))]

    public class Field_18_016_STR_An2011 : TaggedField
    {

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; it leaves the metadata unset and skips
        /// RefineInfoItems.
        /// </summary>
        public Field_18_016_STR_An2011() { }
        /// <summary>
        /// The base constructor supplies SubFields from baseField, which RefineInfoItems reads, so
        /// the retyping has to come after base(...).
        /// </summary>
        public Field_18_016_STR_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Autosomal STR, X-STR and Y-STR";
            Mnemonic = "STR";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        /// <summary>
        /// Empty SubFields fails the first check; with two subfields holding 15 and 14 items, All
        /// returns false, so the shape is improper.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                return //one or more fields
                       SubFields.Count >= 1 &&

                       //fifteen (15) information items
                       SubFields.ToList().All(sf => sf.InformationItems.Count == 15);
            }
        }


        /// <summary>
        /// The count checks run before the ProperShape guard, so a malformed field still reports
        /// why it failed before the deeper tests are skipped.
        /// </summary>
        public override void Test()
        {
            base.Test();

            //test for minimum of one subfield
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            //test for the presence of 15 information items within each subfield of this field
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 15, new List<uint> { 6, 7, 8, 9, 10, 11, 13, 14, 15 }, 0);


            //test the rest if the stracture is proper
            if (!ProperShape)
                return;

            //test all information items in each subfield
            TestInfoItems();

            // The allele checks run before the KID checks, so their results come first in Results.
            AddTest_Depedent_Alleles(); //tests allele requirements
            AddTest_DepedentOnKID();
        }

        /// <summary>
        /// For each subfield, the KNM, KMF and KDS items are each tied to the KID item through an
        /// Equals constraint built on "0" with the flag false. Each tie adds one conditional test
        /// for that subfield.
        /// </summary>
        protected virtual void AddTest_DepedentOnKID()
        {
            Info_18_016_KNM_2011 InfoKNM = new Info_18_016_KNM_2011();
            Info_18_016_KMF_2011 InfoKMF = new Info_18_016_KMF_2011();
            Info_18_016_KDS_2011 InfoKDS = new Info_18_016_KDS_2011();

            Info_18_016_KID_2011 altInfoKID = new Info_18_016_KID_2011();

            foreach (SubField sf in SubFields.ToList())
            {

                Equals valueTestNotZeroValue = new Equals("0", false);

                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(sf, altInfoKID, valueTestNotZeroValue, InfoKNM);
                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(sf, altInfoKID, valueTestNotZeroValue, InfoKMF);
                SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(sf, altInfoKID, valueTestNotZeroValue, InfoKDS);

            }

        }

        /// <summary>
        /// For each subfield, each allele item AL1–AL3 is tied to the ALL item by an Equals
        /// constraint on "1" with the flag false; only the AL1 call passes the extra true argument.
        /// Presence must then chain downward: AL2 needs AL1, and AL3 needs both AL1 and AL2. For
        /// example, a subfield with AL3 but no AL2 gets a failing conditional test from the last
        /// call.
        /// </summary>
        protected virtual void AddTest_Depedent_Alleles()
        {

            Info_18_016_AL1_2011 InfoAl1 = new Info_18_016_AL1_2011();
            Info_18_016_AL2_2011 InfoAl2 = new Info_18_016_AL2_2011();
            Info_18_016_AL3_2011 InfoAl3 = new Info_18_016_AL3_2011();
            Info_18_016_ALL_2011 altInfoAlleles = new Info_18_016_ALL_2011();

            foreach (var sf in SubFields.ToList())
            {
                Equals valueTestNotZeroValue = new Equals("1", false);
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, InfoAl1, altInfoAlleles, valueTestNotZeroValue, true);
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, InfoAl2, altInfoAlleles, valueTestNotZeroValue);
                SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(sf, InfoAl3, altInfoAlleles, valueTestNotZeroValue);

                SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent(sf, InfoAl2, InfoAl1);
                SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent(sf, InfoAl3, InfoAl1);
                SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent(sf, InfoAl3, InfoAl2);

            }
        }

        /// <summary>
        /// For each subfield, every index from 0 to 14 whose tag is present is replaced by an item
        /// bound to its typed description; absent indices are left as they were. The order is DST,
        /// DLR, ALL, LAI, PCDT, AL1, AL2, AL3, BID, ECR, LCR, KID, KNM, KMF, KDS.
        /// </summary>
        protected void RefineInfoItems()
        {

            foreach (var subField in SubFields.ToList())
            {


                // Indices here are zero-based, so index 0 is the first of the fifteen items.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_18_016_DST_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_18_016_DLR_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_18_016_ALL_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_18_016_LAI_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_18_016_PCDT_2011());

                // Indices 5–7 use dedicated item classes built from the original item alone, not a
                // generic InformationItem paired with a description.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
                    subField.InformationItems[5] = new InfoItem_18_016_AL1_An2011(subField.InformationItems[5]);

                if (SubFieldUtilities.InfoItemTagPresent(subField, 6))
                    subField.InformationItems[6] = new InfoItem_18_016_AL2_An2011(subField.InformationItems[6]);

                if (SubFieldUtilities.InfoItemTagPresent(subField, 7))
                    subField.InformationItems[7] = new InfoItem_18_016_AL3_An2011(subField.InformationItems[7]);

                if (SubFieldUtilities.InfoItemTagPresent(subField, 8))
                    subField.InformationItems[8] = new InformationItem(subField.InformationItems[8], new Info_18_016_BID_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 9))
                    subField.InformationItems[9] = new InformationItem(subField.InformationItems[9], new Info_18_016_ECR_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 10))
                    subField.InformationItems[10] = new InformationItem(subField.InformationItems[10], new Info_18_016_LCR_2011());

                // Index 11 is the KID item, which the tests in AddTest_DepedentOnKID tie to the
                // items at indices 12–14.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 11))
                    subField.InformationItems[11] = new InformationItem(subField.InformationItems[11], new Info_18_016_KID_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 12))
                    subField.InformationItems[12] = new InformationItem(subField.InformationItems[12], new Info_18_016_KNM_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 13))
                    subField.InformationItems[13] = new InformationItem(subField.InformationItems[13], new Info_18_016_KMF_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 14))
                    subField.InformationItems[14] = new InformationItem(subField.InformationItems[14], new Info_18_016_KDS_2011());
            }
        }
    }
}
