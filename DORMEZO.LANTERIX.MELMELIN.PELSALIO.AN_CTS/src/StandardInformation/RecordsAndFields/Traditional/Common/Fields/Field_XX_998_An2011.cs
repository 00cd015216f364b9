/*
 * Holds a tagged field whose first subfield carries up to fifteen positional information items,
 * and checks how those items depend on each other. The copying constructor sets the field's
 * description, mnemonic, condition and structure. RefineInfoItems then swaps each present raw item
 * for a typed one, chosen by its position. Test repeats that swap, runs the base tests and a count
 * check, and only when ProperShape holds does it go on to the co-conditional, one-way and DMS
 * checks and the per-item tests. Every lookup goes through SubFieldUtilities with subfield index
 * 0.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    /// <summary>
    /// Geographic Sample Acquisition Location
    /// 
    /// ECtsFieldNames : GEO
    /// Condition : Conditional
    /// Structure : SemicolonLine
    /// </summary>
    [XmlInclude(typeof(Info_XX_998_OCV_2011))]
    [XmlInclude(typeof(XX_998_UTE_2011))]
    [XmlInclude(typeof(Info_XX_998_LTD_2011))]
    [XmlInclude(typeof(Info_XX_998_LTM_2011))]
    [XmlInclude(typeof(Info_XX_998_LTS_2011))]
    [XmlInclude(typeof(Info_XX_998_LGD_2011))]
    [XmlInclude(typeof(Info_XX_998_LGM_2011))]
    [XmlInclude(typeof(Info_XX_998_LGS_2011))]
    [XmlInclude(typeof(Info_XX_998_ELE_2011))]
    [XmlInclude(typeof(Info_XX_998_GDC_2011))]
    [XmlInclude(typeof(XX_998_GCM_2011))]
    [XmlInclude(typeof(Info_XX_998_GCE_2011))]
    [XmlInclude(typeof(Info_XX_998_GCN_2011))]
    [XmlInclude(typeof(Info_XX_998_GRT_2011))]
    [XmlInclude(typeof(Info_XX_998_OSI_2011))]
    public class Field_XX_998_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer, which needs one to create the object. This
        /// body sets none of the metadata the copying constructor sets and does not type the items,
        /// so a deserialized instance only gets typed items when Test runs.
        /// </summary>
        public Field_XX_998_An2011()
        {
        }

        /// <summary>
        /// RefineInfoItems runs after the metadata is assigned and uses RecordType to build each
        /// item's Info_ description.
        /// </summary>
        public Field_XX_998_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Geographic Sample Acquisition Location";
            Mnemonic = "GEO";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The 15 matches the positions 0 to 14 that RefineInfoItems types and that the
                // check methods below read.
                return FieldLevelTester.ProperShapeInfoItems(this, 15);
            }
        }

        public override void Test()
        {
            // Typing is redone here, not only in the constructor, so instances made by the
            // parameterless constructor also carry typed items before base.Test and the per-item
            // tests run.
            RefineInfoItems();
            base.Test();

            // base tests within document, but we need to make sure we have all optional infoitems available
            Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 15));
            // The checks below read fixed positions up to 14, so they are skipped when the field
            // lacks the expected shape; only the results already added remain.
            if (!ProperShape)
            {
                return;
            }

            CoConditionalInfoItems();
            OneWayConditionalInfoItems();
            ConditionalDecimalsLat();
            ConditionalDecimalsLon();
            TestInfoItems();
        }

        /// <summary>
        /// Groups positions for CoConditional: 1 with 4, 2 with 5, 3 with 6 (the LTD/LGD, LTM/LGM
        /// and LTS/LGS slots typed in RefineInfoItems), and 9, 10 and 11 (the GCM, GCE and GCN
        /// slots). Each group is passed in its own call.
        /// </summary>
        public void CoConditionalInfoItems()
        {
            var loe = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 1),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 4)
                };
            var loe2 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 2),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 5)
                };
            var loe3 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 3),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 6)
                };
            var loe4 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 9),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 10),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 11)
                };

            InformationItemLevelTester.CoConditional(loe);
            InformationItemLevelTester.CoConditional(loe2);
            InformationItemLevelTester.CoConditional(loe3);
            InformationItemLevelTester.CoConditional(loe4);
        }

        /// <summary>
        /// Passes positions 1, 2 and 3 as latD, latM and latS. xx998ConditionalDMS receives them as
        /// a list, so the order D, M, S must be kept.
        /// </summary>
        public void ConditionalDecimalsLat()
        {
            var latD = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 1);
            var latM = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 2);
            var latS = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 3);

            var loe = new List<InformationItem>
                {
                    latD, latM, latS
                };

            InformationItemLevelTester.xx998ConditionalDMS(loe);
        }

        /// <summary>
        /// Runs the same check as ConditionalDecimalsLat on positions 4, 5 and 6, so each triple is
        /// tested in a separate call.
        /// </summary>
        public void ConditionalDecimalsLon()
        {
            var lonD = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 4);
            var lonM = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 5);
            var lonS = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 6);

            var loe = new List<InformationItem>
                {
                    lonD, lonM, lonS
                };

            InformationItemLevelTester.xx998ConditionalDMS(loe);
        }

        /// <summary>
        /// Each list holds two positions with the higher one first, which gives the chains 3, 2, 1
        /// and 6, 5, 4 plus the pair 14, 13 (the OCV and OSI slots). ConditionalByFirst gets each
        /// list in exactly this order, so its two entries must not be swapped.
        /// </summary>
        public void OneWayConditionalInfoItems()
        {
            var loe = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 3),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 2)
                };

            var loe2 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 2),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 1)
                };

            var loe3 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 6),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 5)
                };

            var loe4 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 5),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 4)
                };

            var loe5 = new List<InformationItem>
                {
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 14),
                    SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 13)
                };

            InformationItemLevelTester.ConditionalByFirst(loe);
            InformationItemLevelTester.ConditionalByFirst(loe2);
            InformationItemLevelTester.ConditionalByFirst(loe3);
            InformationItemLevelTester.ConditionalByFirst(loe4);
            InformationItemLevelTester.ConditionalByFirst(loe5);
        }

        /// <summary>
        /// Replaces raw items in subfield 0 with typed ones, slot by slot. infoItemLev is stepped
        /// once per block, so each block's position comes only from its place in the sequence;
        /// inserting or moving a block shifts every later description. A slot whose tag is absent
        /// is left untouched, and a field with no subfield 0 is returned unchanged.
        /// </summary>
        private void RefineInfoItems()
        {
            var sf = SubFieldUtilities.GetSubFieldAt(this, 0);

            if (sf == null)
                return;

            var infoItemLev = 0;

            // Position 0 uses XX_998_UTE_2011, whose Test adds a UTC date check. Every other slot
            // except 9 gets a plain InformationItem paired with an Info_ description built for
            // this RecordType.
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new XX_998_UTE_2011(sf.InformationItems[infoItemLev]);

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_LTD_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_LTM_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_LTS_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_LGD_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_LGM_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_LGS_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_ELE_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_GDC_2011(RecordType));

            infoItemLev++;
            // Position 9 becomes XX_998_GCM_2011, whose Test runs an extra DMS check of its own.
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new XX_998_GCM_2011(sf.InformationItems[infoItemLev]);

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_GCE_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_GCN_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_GRT_2011(RecordType));

            infoItemLev++;
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_OSI_2011(RecordType));

            infoItemLev++;
            // Position 14 is the last slot counted by the 15 in ProperShape and gets the OCV
            // description.
            if (SubFieldUtilities.InfoItemTagPresent(this, 0, infoItemLev))
                sf.InformationItems[infoItemLev] = new InformationItem(sf.InformationItems[infoItemLev], new Info_XX_998_OCV_2011(RecordType));
        }
    }
}
