/*
 * Turns a generic tagged field into a typed field whose first subfield holds up to fifteen
 * information items. Each present item is replaced in place with a typed version, some built with
 * the record type. This happens both when the field is built from a base field and again at the
 * start of Test. Test then runs the base checks and an item-count check. If the shape is proper,
 * it checks related groups of items, runs digit checks on the two three-item coordinate groups,
 * and finally tests each item. All checks read items from subfield 0 by index, so the index layout
 * set in RefineInfoItems is shared by every method below.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    /// <summary>
    /// These attributes list the typed item classes that RefineInfoItems can put into the items
    /// collection, so that XmlSerializer can recognise them when it writes or reads this field.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(XX_998_GCM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_LGS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_ELE_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_OCV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(XX_998_UTE_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_LTD_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_LTM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_LTS_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_LGD_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_LGM_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_GDC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_GCE_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_GCN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_GRT_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_998_OSI_2011))]
    public class Field_XX_998_An2011: TaggedField
    {
        #region Constructors
        /// <summary>
        /// This constructor sets no metadata and does no refinement. XmlSerializer needs a
        /// parameterless constructor, and Test makes up for the missing refinement by refining
        /// again.
        /// </summary>
        public Field_XX_998_An2011() { }
        /// <summary>
        /// Copies the generic field through the base constructor, then fills in this field's
        /// description, mnemonic, optional condition and multi-item structure.
        /// </summary>
        public Field_XX_998_An2011(TaggedField baseField) : base(baseField) 
        {
            ContentDescription = "Geographic Sample Acquisition Location";
            Mnemonic = "GEO";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // This call comes last because it works on the subfield and items copied from
            // baseField by the base constructor.
            RefineInfoItems();
        }
        #endregion

        #region Properties
        // Properties specific to this field

        public override bool ProperShape
        { get { return FieldLevelTester.ProperShapeInfoItems(this, 15u); } }
        #endregion

        #region Methods
        // Methods specific to this specific field
        #region Operational Methods
        private void RefineInfoItems()
        {
            // Only subfield 0 is refined. If it is missing there is nothing to replace, and the
            // method ends without changing anything.
            SubField s = SubFieldUtilities.GetSubFieldAt(this, 0);
            if (s == null) return;

            int i = 0;
            // Index 0 and index 9 are replaced by dedicated subclasses that wrap the existing
            // item. All other indices keep InformationItem and add an Info descriptor built from
            // RecordType. Each index is replaced only when its tag is present, so absent items
            // stay as they were.
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new XX_998_UTE_2011(s.InformationItems[i]);

            // Indices 1 to 3 form the group passed to ConditionalDecimalsLat, and indices 4 to 6
            // form the group passed to ConditionalDecimalsLon. Keep these positions in step with
            // those methods and with CoConditionalInfoItems.
            i=1;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_LTD_2011(RecordType));

            i = 2;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_LTM_2011(RecordType));

            i = 3;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_LTS_2011(RecordType));

            i = 4;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_LGD_2011(RecordType));

            i = 5;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_LGM_2011(RecordType));

            i = 6;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_LGS_2011(RecordType));

            i = 7;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_ELE_2011(RecordType));

            i = 8;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_GDC_2011(RecordType));

            i = 9;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new XX_998_GCM_2011(s.InformationItems[i]);

            i = 10;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_GCE_2011(RecordType));

            i = 11;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_GCN_2011(RecordType));

            i = 12;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_GRT_2011(RecordType));

            i = 13;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_OSI_2011(RecordType));

            i = 14;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, i))
                s.InformationItems[i] = new InformationItem(s.InformationItems[i], new Info_XX_998_OCV_2011(RecordType));
        }

        /// <summary>
        /// The order matters: refine, run the base checks, record the count result, then run the
        /// index-based checks only if the shape test passes.
        /// </summary>
        public override void Test()
        {
            // Refining again covers fields made through the parameterless constructor, for example
            // by deserialization, which would otherwise still hold generic items when their values
            // are tested.
            RefineInfoItems();
            base.Test();
            // The limit of 15 matches the fifteen indices, 0 to 14, handled in RefineInfoItems and
            // the limit used by ProperShape.
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 15u));
            // Without this early return, the lookups below by fixed index would run against a
            // subfield whose item layout has already failed the shape test.
            if (!ProperShape) return;
            CoConditionalInfoItems();
            OneWayConditionalInfoItems();
            ConditionalDecimalsLat(); 
            ConditionalDecimalsLon();
            TestInfoItems();
        }
        /// <summary>
        /// Sends four groups to the co-conditional tester: items 1 and 4, items 2 and 5, items 3
        /// and 6, and items 9, 10 and 11. Each of the first three groups pairs a position in the
        /// 1–3 group with the same position in the 4–6 group.
        /// </summary>
        public void CoConditionalInfoItems()
        {
            List<InformationItem> tempList1 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 1), SubFieldUtilities.GetInformationItemAt(this, 0, 4) };
            List<InformationItem> tempList2 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 2), SubFieldUtilities.GetInformationItemAt(this, 0, 5) };
            List<InformationItem> tempList3 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 3), SubFieldUtilities.GetInformationItemAt(this, 0, 6) };
            List<InformationItem> tempList4 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 9), SubFieldUtilities.GetInformationItemAt(this, 0, 10), SubFieldUtilities.GetInformationItemAt(this, 0, 11) };
            InformationItemLevelTester.CoConditional(tempList1);
            InformationItemLevelTester.CoConditional(tempList2);
            InformationItemLevelTester.CoConditional(tempList3);
            InformationItemLevelTester.CoConditional(tempList4);
        }
        /// <summary>
        /// Each pair lists the higher index first. Together the pairs form the chains 3 to 2 to 1
        /// and 6 to 5 to 4, plus the single pair 14 and 13. ConditionalByFirst checks each pair, so
        /// reordering the items in a list changes which item the check depends on.
        /// </summary>
        public void OneWayConditionalInfoItems()
        {
            List<InformationItem> tempList1 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 3), SubFieldUtilities.GetInformationItemAt(this, 0, 2) };
            List<InformationItem> tempList2 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 2), SubFieldUtilities.GetInformationItemAt(this, 0, 1) };
            List<InformationItem> tempList3 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 6), SubFieldUtilities.GetInformationItemAt(this, 0, 5) };
            List<InformationItem> tempList4 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 5), SubFieldUtilities.GetInformationItemAt(this, 0, 4) };
            List<InformationItem> tempList5 = new List<InformationItem>() { SubFieldUtilities.GetInformationItemAt(this, 0, 14), SubFieldUtilities.GetInformationItemAt(this, 0, 13) };
            InformationItemLevelTester.ConditionalByFirst(tempList1);
            InformationItemLevelTester.ConditionalByFirst(tempList2);
            InformationItemLevelTester.ConditionalByFirst(tempList3);
            InformationItemLevelTester.ConditionalByFirst(tempList4);
            InformationItemLevelTester.ConditionalByFirst(tempList5);
        }
        /// <summary>
        /// Collects items 1, 2 and 3 in that order and passes them as one list to
        /// xx998ConditionalDMS. The tester receives them by list position, so the order must follow
        /// the index order.
        /// </summary>
        public void ConditionalDecimalsLat()
        {
            InformationItem tempItem1 = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
            InformationItem tempItem2 = SubFieldUtilities.GetInformationItemAt(this, 0, 2);
            InformationItem tempItem3 = SubFieldUtilities.GetInformationItemAt(this, 0, 3);
            List<InformationItem> tempListLat = new List<InformationItem>() { tempItem1, tempItem2, tempItem3 };
            InformationItemLevelTester.xx998ConditionalDMS(tempListLat);
        }
        /// <summary>
        /// Does the same as ConditionalDecimalsLat, but for items 4, 5 and 6, again in index order
        /// within one list.
        /// </summary>
        public void ConditionalDecimalsLon()
        {
            InformationItem tempItem1 = SubFieldUtilities.GetInformationItemAt(this, 0, 4);
            InformationItem tempItem2 = SubFieldUtilities.GetInformationItemAt(this, 0, 5);
            InformationItem tempItem3 = SubFieldUtilities.GetInformationItemAt(this, 0, 6);
            List<InformationItem> tempListLon = new List<InformationItem>() { tempItem1, tempItem2, tempItem3 };
            InformationItemLevelTester.xx998ConditionalDMS(tempListLon);
        }

        #endregion
        #endregion

    }
}
