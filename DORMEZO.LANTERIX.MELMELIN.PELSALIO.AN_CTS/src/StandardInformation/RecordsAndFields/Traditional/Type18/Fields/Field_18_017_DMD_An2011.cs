/*
 * Models the optional field 18.017 (DMD) as a tagged field whose single subfield should carry
 * eight information items. Building it from a parsed TaggedField sets the description, mnemonic,
 * condition and structure. RefineInfoItems then swaps each present raw item for a typed one. It
 * uses the virtual RefineMt1 and RefineMt2 hooks for the first two positions, so a subclass can
 * change those types. Test runs the base checks and the item count check, and runs the per-item
 * tests only once ProperShape holds.
 */
using System.Linq;
using System.Xml.Serialization;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    /// <summary>
    /// XmlInclude lists the item and description types that RefineInfoItems can place in the
    /// subfields, so XmlSerializer can handle them when serializing this field.
    /// </summary>
    [XmlInclude(typeof(Info_18_017_BCT_2011))]
    [XmlInclude(typeof(InfoItem_18_017_MT1_An2011))]
    [XmlInclude(typeof(InfoItem_18_017_MT2_An2011))]
    [XmlInclude(typeof(Info_18_017_BSP_2011))]
    [XmlInclude(typeof(Info_18_017_BEP_2011))]
    [XmlInclude(typeof(Info_18_017_BCA_2011))]
    [XmlInclude(typeof(Info_18_017_BCG_2011))]
    [XmlInclude(typeof(Info_18_017_BCC_2011))]
    public class Field_18_017_DMD_An2011 : TaggedField
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one sets no metadata and refines
        /// nothing.
        /// </summary>
        public Field_18_017_DMD_An2011()
        {
        }

        public Field_18_017_DMD_An2011(TaggedField baseField) : base((TraditionalField) baseField)
        {
            ContentDescription = "Mitochondrial DNA Data";
            Mnemonic = "DMD";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            // Runs after the base copy, so the subfields are already filled. Because C# dispatches
            // virtual calls made from a base constructor, a subclass's RefineMt1 and RefineMt2
            // overrides are used here, even before that subclass's own constructor body runs.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // True only for exactly one subfield with exactly eight items; two subfields of
                // eight items each, or one subfield of seven, gives false.
                return SubFields.Count.Equals(1) &&
                       SubFields.ToList().All(sf => sf.InformationItems.Count.Equals(8));
            }
        }

        public override void Test()
        {
            base.Test();
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 8);

            // Per-item tests run only on a single subfield of eight items, so a field with a wrong
            // shape gets just the base and count checks.
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        /// <summary>
        /// Hook for position 0; the 2013 field overrides it to build its own item type.
        /// </summary>
        protected virtual void RefineMt1(ISubField sf)
        {
            sf.InformationItems[0] = new InfoItem_18_017_MT1_An2011(sf.InformationItems[0]);
        }

        protected virtual void RefineMt2(ISubField sf)
        {
            sf.InformationItems[1] = new InfoItem_18_017_MT2_An2011(sf.InformationItems[1]);
        }

        // 18.017_DMD
        protected void RefineInfoItems()
        {
            // Iterates a list copy of SubFields, and only the items inside each subfield are
            // replaced.
            foreach (var sf in SubFields.ToList())
            {
                // A position is replaced only when InfoItemTagPresent reports it, otherwise the
                // raw item stays. Positions 2 to 7 are paired with fixed description objects, for
                // example position 7 with BCT.
                if (sf.InfoItemTagPresent(0))
                {
                    RefineMt1(sf);
                }
                if (sf.InfoItemTagPresent(1))
                {
                    RefineMt2(sf);
                }
                if (sf.InfoItemTagPresent(2))
                {
                    sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_18_017_BSP_2011());
                }
                if (sf.InfoItemTagPresent(3))
                {
                    sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_18_017_BEP_2011());
                }
                if (sf.InfoItemTagPresent(4))
                {
                    sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_18_017_BCA_2011());
                }
                if (sf.InfoItemTagPresent(5))
                {
                    sf.InformationItems[5] = new InformationItem(sf.InformationItems[5], new Info_18_017_BCG_2011());
                }
                if (sf.InfoItemTagPresent(6))
                {
                    sf.InformationItems[6] = new InformationItem(sf.InformationItems[6], new Info_18_017_BCC_2011());
                }
                if (sf.InfoItemTagPresent(7))
                {
                    sf.InformationItems[7] = new InformationItem(sf.InformationItems[7], new Info_18_017_BCT_2011());
                }
            }
        }
    }
}
