/*
 * Defines two Type 11 tagged fields: Vocal Segment Speaker Characteristics (SCC) with 16
 * information items per subfield, and Vocal Segment Channel (SCH) with 8. Each parameterized
 * constructor copies a generic TaggedField and sets its description, mnemonic, condition code and
 * structure. It then calls RefineInfoItems, which wraps each item the helper reports present with
 * the value description for its position. ProperShape accepts 1 to 600000 subfields, each holding
 * exactly the field's item count. Test runs the base checks, the subfield-count and item-count
 * checks, and then the per-item tests only when ProperShape holds.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using AN_CTS.Enumerations;
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.Classes.Traditional.TraditionalCts;
    using AN_CTS.Utilities.TraditionalUtils;
    using AN_CTS.StandardInformation.ValueDescriptions;
    using AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
    

    /// <summary>
    /// The Vocal Segment Speaker Characteristics (SCC) field of a Type 11
    /// record. Each subfield holds 16 information items describing the
    /// speaker in a vocal segment.
    /// </summary>
    [XmlInclude(typeof(Info_11_037_SIL_2013))]
    [XmlInclude(typeof(Info_11_037_SPL_2013))]
    [XmlInclude(typeof(Info_11_037_T2C_2013))]
    [XmlInclude(typeof(Info_11_037_IMP_2013))]
    [XmlInclude(typeof(Info_11_037_DSL_2013))]
    [XmlInclude(typeof(Info_11_037_LPS_2013))]
    [XmlInclude(typeof(Info_11_037_STY_2013))]
    [XmlInclude(typeof(Info_11_037_INT_2013))]
    [XmlInclude(typeof(Info_11_037_FDC_2013))]
    [XmlInclude(typeof(Info_11_037_HCM_2013))]
    [XmlInclude(typeof(Info_11_037_EMC_2013))]
    [XmlInclude(typeof(Info_11_037_VES_2013))]
    [XmlInclude(typeof(Info_11_037_VSC_2013))]
    [XmlInclude(typeof(Info_11_037_RAI_2013))]
    [XmlInclude(typeof(Info_11_037_SCR_2013))]
    [XmlInclude(typeof(Info_11_037_COM_2013))]
    public class Field_11_037_An2013 : TaggedField
    {
        #region Object Data
        #endregion Object Data

        #region Object Properties
        # region Required Methods

        /// <summary>
        /// Both rules must pass: the subfield count is within range, and every subfield has exactly
        /// 16 items.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                // Checked first because All returns true on an empty list, so without this line a
                // field with no subfields would pass. For example, 0 subfields returns false here,
                // and 600001 subfields also returns false.
                if ((SubFields.Count < 1) || (SubFields.Count > 600000)) return false;
                // One subfield of 15 or 17 items makes the whole field improper. For example, two
                // subfields holding 16 and 15 items give false.
                if (SubFields.All(sf => sf.InformationItems.Count == 16)) return true;
                return false;
            }
        }
        #endregion Required Methods
        #endregion Object Properties

        #region Constructors
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets no description or
        /// mnemonic and does not run RefineInfoItems.
        /// </summary>
        public Field_11_037_An2013() { return; }

        /// <summary>
        /// The base constructor runs first and fills SubFields from baseField, so RefineInfoItems
        /// below has subfields to work on.
        /// </summary>
        public Field_11_037_An2013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Vocal Segment Speaker Characteristics";
            Mnemonic = "SCC";
            // Marks the field as conditional rather than mandatory in the record.
            CondCode = eCondition.Dependent;

            // Declares that the field repeats subfields, each made of a fixed set of information
            // items. ProperShape and the tests below rely on that layout.
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Must come after the base constructor. Because the method is virtual, an override in
            // a subclass runs here, before that subclass's own constructor body.
            RefineInfoItems();
        }
        #endregion Constructors

        #region Class (Static) Methods
        #endregion Class (Static) Methods

        #region Object (Instance) Methods
        #region Logic
        /// <summary>
        /// Replaces each information item that is present in a subfield with
        /// one that carries the value description for its position.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // Works on each subfield independently, so a missing item in one subfield does not
            // affect the others.
            foreach (var subField in SubFields)
            {
                // Indexes are zero-based and restart for every subfield. Index 0 gets SIL, 1 gets
                // SPL, and so on up to 15, which gets COM. The order of the blocks fixes which
                // description goes with which position.
                int fieldIndex = 0;
                // Only positions the helper reports as present are replaced. Other positions are
                // left as they are, so a subfield with fewer than 16 items is not padded.
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_SIL_2013());
                // Each increment moves to the next position. Adding, removing or reordering a
                // block shifts every later description onto the wrong item.
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_SPL_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_T2C_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_IMP_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_DSL_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_LPS_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_STY_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_INT_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_FDC_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_HCM_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_EMC_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_VES_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_VSC_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_RAI_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_SCR_2013());
                fieldIndex++;
                // Last position, index 15. A new item type would also need an XmlInclude attribute
                // above the class and a new count in ProperShape and Test.
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_037_COM_2013());
            }
        }
        #endregion Logic

        #region Testing
        /// <summary>
        /// Runs the base checks first. It then checks that the subfield count is 1 to 600000 and
        /// checks the item counts of every subfield against 16, passing positions 2 through 16 and
        /// a final argument of 1.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Test #1:
            Results.Add(FieldLevelTester.SubFieldCountRange(this
                , 1
                , 600000));

            // Test #2:
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this
                , 16
                , new List<uint>() { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 }
                , 1);

            // Test #3:
            if (!ProperShape) return;
            // The guard makes sure this is reached only when every subfield holds exactly 16
            // items. An improperly shaped field keeps only the count results gathered above.
            TestInfoItems();
            return;// Tests for this record/field have been completed.
        }
        #endregion Testing
        #endregion Object (Instance) Methods

    }

    /// <summary>
    /// The Vocal Segment Channel (SCH) field of a Type 11 record. Each
    /// subfield holds 8 information items describing the channel of a
    /// vocal segment.
    /// </summary>
    [XmlInclude(typeof(Info_11_038_SIL_2013))]
    [XmlInclude(typeof(Info_11_038_ACD_2013))]
    [XmlInclude(typeof(Info_11_038_MTC_2013))]
    [XmlInclude(typeof(Info_11_038_ENV_2013))]
    [XmlInclude(typeof(Info_11_038_DST_2013))]
    [XmlInclude(typeof(Info_11_038_AQC_2013))]
    [XmlInclude(typeof(Info_11_038_VMT_2013))]
    [XmlInclude(typeof(Info_11_038_COM_2013))]
    public class Field_11_038_An2013 : TaggedField
    {
        #region Object Data
        #endregion Object Data

        #region Object Properties
        # region Required Methods
               
        /// <summary>
        /// Same rule as the SCC field, but each subfield must hold exactly 8 items.
        /// </summary>
        public override Boolean ProperShape
        {
            get
            {
                // Runs before All, because All would accept an empty subfield list.
                if ((SubFields.Count < 1) || (SubFields.Count > 600000)) return false;
                // For example, subfields holding 8, 8 and 7 items make this false.
                if (SubFields.All(sf => sf.InformationItems.Count == 8)) return true;
                return false;
            }
        }
        #endregion Required Methods
        #endregion Object Properties

        #region Constructors
        /// <summary>
        /// Leaves the field without description or mnemonic for XML deserialization, and does not
        /// refine the items.
        /// </summary>
        public Field_11_038_An2013() { return; }

        /// <summary>
        /// PARAMETERIZED CONSTRUCTOR
        /// </summary>
        /// <param name="baseField">The <see cref="DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.TaggedField"/>
        /// object on which this object will be built.</param>
        public Field_11_038_An2013(TaggedField baseField) : base(baseField)
        {
            // The base constructor has already copied the subfields, which RefineInfoItems at the
            // end of this body relies on.
            ContentDescription = "Vocal Segment Channel";
            Mnemonic = "SCH";
            CondCode = eCondition.Dependent;

            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Must follow the base constructor call so that the positions below map onto the
            // copied items.
            RefineInfoItems();
        }
        #endregion Constructors

        #region Class (Static) Methods
        #endregion Class (Static) Methods

        #region Object (Instance) Methods
        #region Logic
        /// <summary>
        /// Replaces each information item that is present in a subfield with
        /// one that carries the value description for its position.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            // Each subfield gets the same position-to-description mapping.
            foreach (var subField in SubFields)
            {
                // Zero-based and reset for every subfield. Index 0 gets SIL, 1 gets ACD, and so on
                // up to 7, which gets COM.
                int fieldIndex = 0;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_SIL_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_ACD_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_MTC_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_ENV_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_DST_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_AQC_2013());
                fieldIndex++;
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_VMT_2013());
                fieldIndex++;
                // Final position, index 7. Adding an item means adding a block here, an XmlInclude
                // attribute and a new count in ProperShape and Test.
                if (SubFieldUtilities.InfoItemTagPresent(subField, fieldIndex))
                    subField.InformationItems[fieldIndex] =
                        new InformationItem(subField.InformationItems[fieldIndex]
                        , new Info_11_038_COM_2013());
            }
        }
        #endregion Logic

        #region Testing
        /// <summary>
        /// Checks the subfield count range, then the item counts against 8, passing positions 2
        /// through 8 and a final argument of 0, unlike the 1 passed by the SCC field.
        /// </summary>
        public override void Test()
        {
            base.Test();

            // Test #1:
            Results.Add(FieldLevelTester.SubFieldCountRange(this
                , 1
                , 600000));

            // Test #2:
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this
                , 8
                , new List<uint>() { 2, 3, 4, 5, 6, 7, 8 }
                , 0);

            // Test #3:
            if (!ProperShape) return; 
            // Reached only when every subfield has exactly 8 items, so each of the eight positions
            // exists in every subfield.
            TestInfoItems();
            return;// Tests for this record/field have been completed.
        }
        #endregion Testing
        #endregion Object (Instance) Methods
    }
}
