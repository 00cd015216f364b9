namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Classes.Traditional;
    using StandardInformation.FieldDescriptions.Type18;
    using InformationItem = Classes.Traditional.Tagged.InformationItem;
    using Library_AN.Enumerations;
    using Library_AN.Fields;
    using InfoItems;    

    /// <summary>
    /// 18.6 Sample Donor Information (SDI), Table A-420 
    /// Contains identifying information about donor of sample. 
    /// Editing of this field may not change information recorded in the body of the field.
    /// Repeat of every subfield within this field is not allowed. Multiple instances of this field are allowed in a type-18 record.
    /// </summary>
    [XmlInclude(typeof(Info_18_006_SDS_2011))]
    [XmlInclude(typeof(Info_18_006_GID_2011))]
    [XmlInclude(typeof(InfoItem_18_006_DLC_An2011))]
    [XmlInclude(typeof(InfoItem_18_006_DOB_An2011))]
    [XmlInclude(typeof(Info_18_006_EGP_2011))]
    [XmlInclude(typeof(Info_18_006_DRA_2011))]
    [XmlInclude(typeof(Info_18_006_LLC_2011))]
    [XmlInclude(typeof(Info_18_006_DSD_2011))]
    public class Field_18_006_SDI_An2011 : TaggedField
    {      
        /// <summary>
        /// Parameterless constructor needed for XML serialization
        /// </summary>
        public Field_18_006_SDI_An2011()
        {
        }

        /// <summary>
        /// Constructor to create instance from base class.
        /// Mnemonic char type overload Needed for XML entry
        /// </summary>
        /// <param name="baseField">Field order subfield for being creating instance from</param>
        public Field_18_006_SDI_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Sample Donor Information";
            Mnemonic = "SDI";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Exactly one subfield holding all eight items; any other shape skips item and
                // dependency tests in Test.
                return (SubFields.Count == 1) &&
                       // only 1 types of subfield
                       SubFields.ToList().All(sf => sf.InformationItems.Count == 8);
            }
        }

        /// <summary>
        /// Tests info item counts, info items and values dependent on DSD
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Item 1 (DSD) is the only mandatory one; items 2 to 8 may be omitted, so the expected
            // count is eight with seven optional.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 8, new List<uint> { 2, 3, 4, 5, 6, 7, 8 });
            // Guards the later item checks, which index items 0 to 7 directly.
            if (!ProperShape) return;
            TestInfoItems();
            AddTest_DependentOnDsd();
        }

        /// <summary>
        /// Specifies tests for fields dependent on this field
        /// </summary>
        protected void AddTest_DependentOnDsd()
        {
            var humanDraItem = new Info_18_006_DRA_2011();
            var dsdItem = new Info_18_006_DSD_2011();
            // If DRA is present, DSD must equal "0"; any other DSD value with DRA present fails
            // this rule.
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, humanDraItem, dsdItem, new Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Equals("0"));
        }
        
        /// <summary>
        /// Applies info item descriptions to the information items of each subfield
        /// </summary>
        protected void RefineInfoItems()
        {
            // Snapshot of the subfields; items are replaced in place by index, so the positions
            // below must match the item order.
            foreach (var sf in SubFields.ToList())
            {
                // IIS 1, DSD
                if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
                {
                    // Index 0 is DSD even though the attribute list names SDS first; attribute
                    // order does not matter, array position does.
                    sf.InformationItems[0] =
                        new InformationItem(sf.InformationItems[0],
                                                      new Info_18_006_DSD_2011());
                }

                // IIS 2, GID
                if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
                {
                    sf.InformationItems[1] =
                        new InformationItem(sf.InformationItems[1],
                                                      new Info_18_006_GID_2011());
                }

                // IIS 3, DLC
                if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
                {
                    // DLC and DOB use dedicated item types rather than wrapped descriptions.
                    sf.InformationItems[2] =
                        new InfoItem_18_006_DLC_An2011(sf.InformationItems[2]);
                }

                // IIS 4, DOB
                if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
                {
                    sf.InformationItems[3] =
                        new InfoItem_18_006_DOB_An2011(sf.InformationItems[3]);
                }
                
                // IIS 5, EGP
                if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
                {
                    sf.InformationItems[4] =
                        new InformationItem(sf.InformationItems[4],
                                                      new Info_18_006_EGP_2011());
                }

                // IIS 6, DRA
                if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
                {
                    sf.InformationItems[5] =
                        new InformationItem(sf.InformationItems[5],
                                                      new Info_18_006_DRA_2011());
                }

                // IIS 7, LLC
                if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
                {
                    sf.InformationItems[6] =
                        new InformationItem(sf.InformationItems[6],
                                                      new Info_18_006_LLC_2011());
                }

                // IIS 8, SDS
                if (SubFieldUtilities.InfoItemTagPresent(sf, 7))
                {
                    // SDS is the last item at index 7; keeping eight items here matches the count
                    // of eight in ProperShape and Test.
                    sf.InformationItems[7] =
                        new InformationItem(sf.InformationItems[7],
                                                      new Info_18_006_SDS_2011());
                }
            }
        }
    }
}
