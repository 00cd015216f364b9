using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type22.Fields
{
    /// <summary>
    /// <para>ANSI/PELSALIO-MELMELIN 1-2013 Type-22 Field 103: DRID: Dental Radiograph Image Data</para>
    /// <para>This field shall contain one subfield with four information items.</para>
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22.Info_22_103_RIIT_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22.Info_22_103_RGS_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22.Info_22_103_RIS_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22.Info_22_103_RIIS_2013))]
    public class Field_22_103_DRID_An2013
        : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Field_22_103_DRID_An2013 class.
        /// </summary>
        public Field_22_103_DRID_An2013() { }

        /// <summary>
        /// Casts the generic <paramref name="baseField"/> to this type.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_22_103_DRID_An2013(TaggedField baseField)
            : base((TraditionalField)baseField)
        {
            // These properties are set after the base constructor has copied the raw field. They
            // override whatever the generic field carried.
            ContentDescription = "Dental Radiograph Image Data";
            Mnemonic = "DRID";
            // The field is marked mandatory-if, compound. Its presence rule is conditional, so it
            // is not enforced by the record's occurrence lists.
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // The info items must be refined here, after the base has copied the subfields.
            // Refining earlier would have no subfields to act on.
            RefineInfoItems();
        } // End of Field_22_103_DRID_An2013()

        #endregion Constructors

        /// <summary>
        /// Gets whether the field has exactly one subfield and every subfield has four information items.
        /// </summary>
        public override bool ProperShape
        {
            // A valid shape is exactly one subfield with exactly four items. A field with two
            // subfields, or with one subfield of three items, fails this check.
            get { return SubFields.Count() == 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 4); }
        }

        #region Methods

        /// <summary>
        /// Checks this field for specification conformance.
        /// </summary>
        public override void Test()
        {
            base.Test();
            // Runs on every subfield, expecting 4 items with items 3 and 4 optional. It runs
            // before the shape check, so count problems are still reported on malformed fields.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4, new List<uint>() { 3, 4 }, 0);
            // Per-item tests index items 0-3 of a single subfield. They are skipped when the shape
            // is wrong, to avoid testing misplaced or missing items.
            if (!ProperShape)
                return;
            base.TestInfoItems();
        } // End of Test()

        /// <summary>
        /// Refines the information items of each subfield with their descriptions.
        /// </summary>
        private void RefineInfoItems()
        {
            // Iterates over a copy of the subfields because items inside each subfield are
            // replaced during the loop.
            foreach (var subField in SubFields.ToList())
            {
                // Items are only wrapped when their tag is present. A missing item keeps its raw
                // form and gets no description, instead of failing on index access.
                if (subField.InfoItemTagPresent(0))
                    subField.InformationItems[0] = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[0], new Info_22_103_RGS_2013());
                if (subField.InfoItemTagPresent(1))
                    subField.InformationItems[1] = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[1], new Info_22_103_RIS_2013());
                if (subField.InfoItemTagPresent(2))
                    subField.InformationItems[2] = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[2], new Info_22_103_RIIS_2013());
                // The fourth item uses the RIIT description. This differs from the order of the
                // XmlInclude attributes, so the positions 0-3 map to RGS, RIS, RIIS, RIIT.
                if (subField.InfoItemTagPresent(3))
                    subField.InformationItems[3] = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem(subField.InformationItems[3], new Info_22_103_RIIT_2013());
            } // End of foreach loop
        }

        #endregion Methods
    } // End of Field_22_103_DRID_An2013 class
} // End of namespace
