/*
 * Turns a copied tagged field into its typed form with eight positional information items, and
 * checks it. The copying constructor sets the field's description, mnemonic, condition and
 * structure, then wraps each tagged item in a typed one. Items 0 and 1 go through virtual hooks,
 * so the An2013 subclass can swap in its own types while reusing the rest. Test uses ProperShape
 * to decide whether item-level tests can run.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_017_MT1_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_017_MT2_An2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BSP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BEP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCG_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCT_2011))]
    public class Field_18_017_DMD_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Leaves description, mnemonic and items unset and does no refining, which fits XML
        /// deserialization; the XmlInclude attributes above name the typed item classes it may
        /// meet.
        /// </summary>
        public Field_18_017_DMD_An2011() {}
        public Field_18_017_DMD_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Mitochondrial DNA Data";
            Mnemonic = "DMD";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // Runs after base(baseField) has copied the subfields, since refining rewrites them in
            // place.
            RefineInfoItems();
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only for exactly one subfield holding exactly eight items; two subfields, or one
        /// with seven items, gives false.
        /// </summary>
        public override bool ProperShape => SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 8);

        #endregion

        /// <summary>
        /// Each of the eight positions has its own item type. A position is replaced only when the
        /// subfield reports its tag present; otherwise the copied item stays as it was. Positions 2
        /// to 7 keep the copied item's content inside an InformationItem with a per-position
        /// description.
        /// </summary>
        protected void RefineInfoItems()
        {
            foreach (var sf in SubFields)
            {
                if (sf.InfoItemTagPresent(0))
                    RefineMt1(sf);

                if (sf.InfoItemTagPresent(1))
                    RefineMt2(sf);

                if (sf.InfoItemTagPresent(2))
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2],new Info_18_017_BSP_2011());

                if (sf.InfoItemTagPresent(3))
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3],new Info_18_017_BEP_2011());

                if (sf.InfoItemTagPresent(4))
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4],new Info_18_017_BCA_2011());

                if (sf.InfoItemTagPresent(5))
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5],new Info_18_017_BCG_2011());

                if (sf.InfoItemTagPresent(6))
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6],new Info_18_017_BCC_2011());

                if (sf.InfoItemTagPresent(7))
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7],new Info_18_017_BCT_2011());
            }

        }

        /// <summary>
        /// Both hooks are called from the base constructor through RefineInfoItems, so an override
        /// runs before the derived constructor body.
        /// </summary>
        protected virtual void RefineMt1(SubField sf) => sf.InformationItems[0] = new InfoItem_18_017_MT1_An2011(sf.InformationItems[0]);
        protected virtual void RefineMt2(SubField sf) => sf.InformationItems[1] = new InfoItem_18_017_MT2_An2011(sf.InformationItems[1]);



        #region Testing

        public override void Test()
        {
            base.Test();

            // The count rule is checked in all cases, so a wrong item count is still reported even
            // when the item-level tests are skipped.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 8);

            // Item-level tests run only when the shape matches; otherwise they are skipped.
            if (ProperShape)
                TestInfoItems();
        }

        #endregion
    }



    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BEP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_017_MT1_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_017_MT2_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BSP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCA_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCG_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_18_017_BCT_2011))]
    public class Field_18_017_DMD_An2013 : Field_18_017_DMD_An2011
    {
        #region Constructors

        public Field_18_017_DMD_An2013() {}
        /// <summary>
        /// The body is empty because base(baseField) already sets the metadata and calls
        /// RefineInfoItems, whose virtual calls reach the RefineMt1 and RefineMt2 overrides below,
        /// giving An2013 types at positions 0 and 1.
        /// </summary>
        public Field_18_017_DMD_An2013(TaggedField baseField) : base(baseField) {}

        #endregion

        #region Overrides

        protected override void RefineMt1(SubField sf)
        {
            sf.InformationItems[0] = new InfoItem_18_017_MT1_An2013(sf.InformationItems[0]);
        }

        protected override void RefineMt2(SubField sf)
        {
            sf.InformationItems[1] = new InfoItem_18_017_MT2_An2013(sf.InformationItems[1]);
        }

        #endregion


    }
}
