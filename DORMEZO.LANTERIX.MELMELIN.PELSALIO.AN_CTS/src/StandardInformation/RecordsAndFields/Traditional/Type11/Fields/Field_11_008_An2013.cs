/*
 * Describes field 11.008, a mandatory tagged field of up to four information items, and adds rules
 * that tie some items to the value of AQC. The copying constructor sets the metadata and types the
 * present items of the first subfield. Test records the count result. If the shape check passes,
 * it then runs the item tests followed by two sets of conditional tests, which compare items
 * against each other.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    [XmlInclude(typeof(Info_11_008_AQSC_2013))]
    [XmlInclude(typeof(Info_11_008_FDN_2013))]
    [XmlInclude(typeof(Info_11_008_A2D_2013))]
    [XmlInclude(typeof(Info_11_008_AQC_2013))]
    public class Field_11_008_An2013 : TaggedField // 11.008
    {
        public Field_11_008_An2013()
        {
        }

        public Field_11_008_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Acquisition Source";
            Mnemonic = "AQC";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape => FieldLevelTester.ProperShapeInfoItems(this, 4);

        public override void Test()
        {
            base.Test();

            var optional = new List<uint> {2, 3, 4};
            // Four items are expected; numbers 2, 3 and 4 are optional, so only number 1, the AQC
            // position in RefineInfoItems, is left out of the list.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 4, optional));

            // The conditional tests below read item values, so they run only after the four-item
            // shape check has passed.
            if (!ProperShape) return;

            TestInfoItems();
            AddTest_A2D_Conditional();
            AddTest_FDN_Conditional();
        } // Test

        /// <summary>
        /// This adds one rule: when A2D is present, the AQC value must be one of "9" or "13". For
        /// example, an AQC of "23" together with an A2D item fails the rule.
        /// </summary>
        protected virtual void AddTest_A2D_Conditional()
        {
            // Fresh description instances identify which items the rule refers to. They are not
            // the items stored in the field.
            var a2dInfoItem = new Info_11_008_A2D_2013();
            var aqcInfoItem = new Info_11_008_AQC_2013();
            var valueRestriction = new MemberOf(new List<string> {"9", "13"}, false);
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, a2dInfoItem, aqcInfoItem,
                valueRestriction);
        } // AddTest_A2D_Conditional

        /// <summary>
        /// This adds two rules. The first is that an AQC value of "23" or "24" requires FDN to be
        /// present. The second is that when FDN is present, AQC must be in the list built from the
        /// range 23 to 29. An AQC of "24" with FDN passes both rules, while "24" without FDN fails
        /// the first.
        /// </summary>
        protected virtual void AddTest_FDN_Conditional()
        {
            var fdnInfoItem = new Info_11_008_FDN_2013();
            var aqcInfoItem = new Info_11_008_AQC_2013();

            var valueRestriction1 = new MemberOf(new List<string> {"23", "24"}, false);
            var valueRestriction2 = new MemberOf(Library.ListUtilities.GetStringListFromRange(23, 29), false);

            FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, aqcInfoItem, valueRestriction1,
                fdnInfoItem);
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, fdnInfoItem, aqcInfoItem,
                valueRestriction2);
        } // AddTest_FDN_Conditional

        protected virtual void RefineInfoItems()
        {
            // Position 0 gets AQC, 1 A2D, 2 FDN and 3 AQSC. These are the same description types
            // the conditional tests name.
            var subField = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                    new Info_11_008_AQC_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                    new Info_11_008_A2D_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                    new Info_11_008_FDN_2013());

            if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                    new Info_11_008_AQSC_2013());
        } // RefineInfoItems
    } // Field_11_008_An2013
} // namespace
