namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Classes.Traditional;
    using Library_AN.Enumerations;
    using Library_AN.Fields;
    using StandardInformation.FieldDescriptions.Type18;
    using InformationItem = Classes.Traditional.Tagged.InformationItem;
    using InfoItems;

    /// <summary>
    /// 18.3     DNA Laboratory Settings (DLS)--CONDITIONAL, Table A-417
    /// Contains lab settings under which human source material is processed.
    /// Editing of a field may not change information recorded in the body of the field.
    /// Repeat subfield for each lab setting.
    /// </summary>
    [XmlInclude(typeof(Info_18_003_UTY_2011))]
    [XmlInclude(typeof(Info_18_003_LTY_2011))]
    [XmlInclude(typeof(InfoItem_18_003_ACC_An2011))]
    [XmlInclude(typeof(Info_18_003_NOO_2011))]
    [XmlInclude(typeof(Info_18_003_POC_2011))]
    [XmlInclude(typeof(Info_18_003_CSC_2011))]
    [XmlInclude(typeof(Info_18_003_ION_2011))]
    public class Field_18_003_DLS_An2011 : TaggedField
    {
        /// <summary>
        /// Parameterless constructor needed for XML serialization
        /// </summary>
        public Field_18_003_DLS_An2011()
        {
        }

        /// <summary>
        /// Constructor to create instance from base class.
        /// Mnemonic char type overload Needed for XML entry
        /// </summary>
        /// <param name="baseField">Field order subfield for being creating instance from</param>
        public Field_18_003_DLS_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "DNA Laboratory Setting";
            Mnemonic = "DLS";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            // RefineUty and RefineCsc are virtual, so this call runs a derived override before
            // that class's own constructor body; an override must rely only on SubFields, which
            // the base constructor has already copied.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // At least one subfield, and each must carry all seven items; Test skips the item and
                // cross-item checks for any other shape, so item indexes 0 to 6 are only read on a
                // proper shape.
                return (SubFields.Count >= 1) &&
                       // only 1 types of subfield
                       SubFields.ToList().All(sf => sf.InformationItems.Count == 7);
            }
        }

        /// <summary>
        /// Tests info item counts, info items and values dependent on UTY
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Item 1 (UTY) is mandatory; items 2 to 7 are optional, so a count below seven is
            // reported here rather than failing later.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 7, new List<uint> { 2, 3, 4, 5, 6, 7 });
            // Stops before the item checks so they never index past a short item list.
            if (!ProperShape) return;
            TestInfoItems();
            // Added last, after the per-item checks, so the cross-item rule sees items that have
            // already been individually described.
            AddTest_DependentOnUTY();
        }

        /// <summary>
        /// Applies the CSC info item description
        /// </summary>
        /// <param name="sf">Subfield having info items inspected</param>
        protected virtual void RefineCsc(ISubField sf)
        {
            // Index 5 is CSC, the sixth item; the replacement wraps the existing item, so its
            // value is kept and only its description changes.
            sf.InformationItems[5] =
                new InformationItem(sf.InformationItems[5],
                                              new Info_18_003_CSC_2011());
        }

        /// <summary>
        /// Applies the UTY info item description
        /// </summary>
        /// <param name="sf">Subfield having info items inspected</param>
        protected virtual void RefineUty(ISubField sf)
        {
            sf.InformationItems[0] =
                new InformationItem(sf.InformationItems[0],
                                              new Info_18_003_UTY_2011());
        }

        /// <summary>
        /// Specifies tests for fields dependent on this field
        /// </summary>
        protected void AddTest_DependentOnUTY()
        {
            // These are fresh description objects used only to identify which items the rule
            // links; they do not hold the field's values.
            var lty = new Info_18_003_LTY_2011();
            var acc = new Info_18_003_ACC_2011();
            var uty = new Info_18_003_UTY_2011();
            // If LTY is present, UTY must be "1" or "2"; with LTY absent no constraint on UTY is
            // added by this rule.
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, lty, uty, new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(new List<string> { "1", "2" }));
            // ACC uses the same rule as LTY: its presence limits UTY to "1" or "2".
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, acc, uty, new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.MemberOf(new List<string> { "1", "2" }));
        }        

        /// <summary>
        /// Applies info item descriptions to the information items of each subfield
        /// </summary>
        protected void RefineInfoItems()
        {
            // ToList takes a snapshot, so replacing items inside a subfield cannot disturb the
            // enumeration.
            foreach (var sf in SubFields.ToList())
            {
                // IIS 1, UTY
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    // Routed through a virtual method so a later edition can swap only the UTY
                    // description and keep the other six.
                    RefineUty(sf);
                }

                // IIS 2, LTY
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    // Each item is refined only when its tag is present, so absent optional items
                    // stay undescribed and are left to the count test.
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1],
                                                      new Info_18_003_LTY_2011());
                }

                // IIS 3, ACC
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    // ACC uses its own item type instead of a plain description wrapper, unlike
                    // its neighbours.
                    sf.InformationItems[2] =
                        new InfoItem_18_003_ACC_An2011(sf.InformationItems[2]);
                }

                // IIS 4, NOO
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] =
                        new InformationItem(sf.InformationItems[3],
                                                      new Info_18_003_NOO_2011());
                }

                // IIS 5, POC
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] =
                        new InformationItem(sf.InformationItems[4],
                                                      new Info_18_003_POC_2011());
                }

                // IIS 6, CSC
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                {
                    // CSC, like UTY, is replaceable by a later edition through the virtual method.
                    RefineCsc(sf);
                }

                // IIS 7, ION
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                {
                    sf.InformationItems[6] =
                        new InformationItem(sf.InformationItems[6],
                                                      new Info_18_003_ION_2011());
                }
            }
        }
    }
}
