/*
 * Wraps the parsed items of a sample-type tagged field in value descriptors for the 2011 and 2013
 * editions. The copy constructor sets the field's metadata and then calls RefineInfoItems. That
 * method replaces item 0 through the virtual RefineSct and item 1 directly. The 2013 subclass
 * overrides only RefineSct, so both editions share item 1's descriptor. Test runs the base checks
 * and an item-count check, and runs item-level checks only once the field has the expected shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    /// <summary>
    /// <para />
    /// Mnemonic:	STY
    /// Field name:	SAMPLE TYPE
    /// CCode:		M
    /// Field type:	M
    /// Max #Fld:	1
    /// X-Ref:		[N/A]
    /// Default Type Code: [N/A]
    /// Comments: Subfield 01: SAMPLE CONDITIONS
    /// <para />
    /// Subfield 02: SAMPLE MOTION
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_010_SCT_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_010_SMO_2011))]
    public class Field_18_010_STY_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer, which requires one; it sets no metadata and
        /// does no refinement.
        /// </summary>
        public Field_18_010_STY_An2011()
        {
        }
        /// <summary>
        /// ANSI/PELSALIO-MELMELIN 1-2011 version
        /// </summary>
        public Field_18_010_STY_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Sample Type";
            Mnemonic = "STY";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.MutipleInformationItems;
            // RefineSct is virtual, and C# dispatches a virtual call made during construction to
            // the most derived override, so an An2013 instance gets the 2013 descriptor here
            // before its own constructor body runs.
            RefineInfoItems();
        }
        public override bool ProperShape
        {
            // True only for exactly one subfield holding exactly two items; zero subfields, two
            // subfields, or one subfield with three items all fail.
            get { return SubFields.Count == 1 && SubFields.All(sf => sf.InformationItems.Count == 2); }
        }

        protected void RefineInfoItems()
        {

            foreach (SubField sf in SubFields)
            {
                // Each index is wrapped only if the utility reports its tag present, so a subfield
                // lacking that item keeps its parsed form.
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                    RefineSct(sf);
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                    sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_18_010_SMO_2011());
            }
        }

        /// <summary>
        /// Hook for the version-specific descriptor of item 0, overridden by the 2013 class.
        /// </summary>
        protected virtual void RefineSct(SubField sf)
        {
            sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_010_SCT_2011());
        }

        public override void Test()
        {
            base.Test();
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this,
                2, new List<uint> { 2 }, 0);
            // Item-level tests run only when ProperShape holds, so they never see a subfield with
            // the wrong item count.
            if (!ProperShape)
            {
            }
            else TestInfoItems();
        }
    }

    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_010_SCT_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_010_SMO_2011))]
    public class Field_18_010_STY_An2013 : Field_18_010_STY_An2011
    {
        public Field_18_010_STY_An2013()
        {
        }
        public Field_18_010_STY_An2013(TaggedField baseField) : base(baseField)
        {
        }

        /// <summary>
        /// Swaps only the item-0 descriptor; item 1 still gets the 2011 descriptor from the base.
        /// </summary>
        protected override void RefineSct(SubField sf)
        {
            sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_18_010_SCT_2013());
        }
    }
}
