/*
 * Defines the typed field handlers for record type 9 fields 9.140 to 9.150 under INCITS 378. Each
 * handler copies a generic tagged field, sets its description, mnemonic, structure and condition,
 * and then swaps each tagged information item for one bound to a specific item description. Test
 * runs the base checks and the count checks, and it reaches TestInfoItems only when ProperShape
 * holds, so item-level tests never see a subfield of the wrong size. The 2013 variant of 9.140
 * reuses the 2011 constructor and changes only the descriptions given to the first two items.
 * Fields 9.142 to 9.150 only report that they are reserved.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378
{
    #region 9.140 DIN M1 Delta Information

    /// <summary>
    /// XmlInclude registers the item description types this field can hold, so XmlSerializer can
    /// write and read them through their base type.
    /// </summary>
    [XmlInclude(typeof(Info_09_140_XCD_2011))]
    [XmlInclude(typeof(Info_09_140_YCD_2011))]
    [XmlInclude(typeof(Info_09_140_ANG1_2011))]
    public class Field_09_140_DIN_An2011 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor sets no metadata and refines no items; XmlSerializer needs
        /// such a constructor.
        /// </summary>
        public Field_09_140_DIN_An2011()
        { }

        public Field_09_140_DIN_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "M1 Delta Information";
            Mnemonic = "DIN";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;

            // The call is virtual, so a Field_09_140_DIN_An2013 built through this constructor
            // runs its own override here, before its own empty constructor body; items are refined
            // once, with the 2013 mapping.
            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            // True only for 1 to 9 subfields that each hold exactly 3 items; for example, two
            // subfields holding 3 and 2 items give false.
            get { return SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3); }
        }

        #endregion

        #region Test and Refine Methods

        public override void Test()
        {
            base.Test();
            // These two checks use the same limits as ProperShape.
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
            // Stops before the item-level tests when the counts are off, so TestInfoItems runs
            // only on subfields of exactly three items.
            if (!ProperShape)
                return;

            TestInfoItems();         
        }

        /// <summary>
        /// Maps position 0 to XCD, position 1 to YCD and position 2 to ANG1. A position is replaced
        /// only when InfoItemTagPresent reports it for that subfield, so a short subfield leaves
        /// its missing positions untouched instead of indexing past its end.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_140_XCD_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_140_YCD_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_140_ANG1_2011());
            }
        }

        #endregion
    }

    #endregion

    #region 9.140 DIN Minutiae Delta Information

    [XmlInclude(typeof(Info_09_140_ANG1_2011))]
    [XmlInclude(typeof(Info_09_140_XCD_2013))]
    [XmlInclude(typeof(Info_09_140_YCD_2013))]
    public class Field_09_140_DIN_An2013 : Field_09_140_DIN_An2011
    {
        #region Constructors

        public Field_09_140_DIN_An2013()
        { }

        public Field_09_140_DIN_An2013(TaggedField baseField)
            : base(baseField)
        { }

        #endregion

        #region Test and Refine Methods

        /// <summary>
        /// Uses the same loop as the base, but positions 0 and 1 get the 2013 XCD and YCD
        /// descriptions while position 2 keeps the 2011 ANG1 one. Because the base constructor's
        /// virtual call lands here, this mapping replaces the base mapping rather than adding to
        /// it.
        /// </summary>
        protected override void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_140_XCD_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_140_YCD_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_140_ANG1_2011());
            }
        }

        #endregion
    }

    #endregion

    #region 9.141 ADA M1 Additional Delta Angles

    [XmlInclude(typeof(Info_09_141_ANG3_2011))]
    [XmlInclude(typeof(Info_09_141_ANG2_2011))]
    public class Field_09_141_ADA_An2011 : TaggedField
    {
        #region Constructors

        public Field_09_141_ADA_An2011()
        { }

        public Field_09_141_ADA_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "M1 Additional Delta Angles";
            Mnemonic = "ADA";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Mandatory;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            // Uses the same rule as 9.140 but with two items per subfield, so 1 to 9 subfields of
            // exactly 2 items each.
            get { return SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList().All(sf => sf.InformationItems.Count == 2); }
        }

        #endregion

        #region Test and Refine Methods

        public override void Test()
        {
            base.Test();
            Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        /// <summary>
        /// This method is private, unlike the one in 9.140, so a subclass cannot change the
        /// mapping. Position 0 gets ANG2 and position 1 gets ANG3, which is the reverse of the
        /// order in the XmlInclude list.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_141_ANG2_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_141_ANG3_2011());
            }
        }

        #endregion
    }

    #endregion

    #region 9.142-9.150 Reserved

    public class Field_09_142_150 : Reserved
    {
        #region Constructors

        public Field_09_142_150()
        { }

        public Field_09_142_150(TaggedField baseField)
            : base(baseField)
        { }

        #endregion

        #region Test and Refine Methods

        /// <summary>
        /// Does not call base.Test, so the reserved notice is the only result recorded for 9.142 to
        /// 9.150.
        /// </summary>
        public override void Test()
        {
            Results.Add(TraditionalCts.GenericTester.Reserved("This field is reserved for data that may be defined in future versions of INCITS 378."));
        }

        #endregion
    }

    #endregion
}
