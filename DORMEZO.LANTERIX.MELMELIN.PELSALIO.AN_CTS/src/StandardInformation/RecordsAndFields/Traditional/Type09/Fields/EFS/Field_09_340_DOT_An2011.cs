/*
 * Models a Type-9 tagged field with the mnemonic DOT, in which each repeating subfield carries
 * three information items. Building it from a generic TaggedField sets its description, structure
 * and Dependent condition, then calls RefineInfoItems, which gives positions 0, 1 and 2 their DOX,
 * DOY and DOL descriptions. Test first runs the inherited checks, then records a subfield count
 * check of 1 to 999 and calls an item count check. It goes on to TestInfoItems only when
 * ProperShape holds, so the item-level tests never see a field of the wrong shape.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using Type09Library=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Extended Feature Set Dots
    /// 
    /// Mandatory field: No
    /// EBTS 2005 - Distribution F-Update: No
    /// EBTS 7.0.001 Section Reference: 3.2.40
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_340_DOL_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_340_DOY_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_340_DOX_2011))]
    public class Field_09_340_DOT_An2011 : TaggedField  
    {
        /// <summary>
        /// Leaves every property at its default and does no refinement. The XmlInclude attributes
        /// mark the class for XmlSerializer, which needs a public parameterless constructor.
        /// </summary>
        public Field_09_340_DOT_An2011() { }
        public Field_09_340_DOT_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS DOTS";
            Mnemonic = "DOT";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;
            // Runs last, after base(baseField) and the property setters, so it works on the
            // subfields that the base constructor left.
            RefineInfoItems();
        }

        

        #region Properties

        public override bool ProperShape
        {
            get
            {
                // True only for 1 to 999 subfields with exactly three items each. For example, two
                // subfields holding 3 and 2 items give false.
                return SubFields.Count >= 1 && SubFields.Count <= 999 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3);
            }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            this.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));

            // Uses the mandatory-and-optional variant of the per-subfield count check, passing 3
            // and a list holding 3. ProperShape below still demands exactly three items.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint> { 3 });

            if (!ProperShape)
            {
                return;
            }
            this.TestInfoItems();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Replace generic types with the current edition's definitions. 
        /// </summary>
        private void RefineInfoItems()
        {
            // Make copy to avoid (un-)intentional behavior if objects are add/removed.
            foreach (SubField sub in SubFields.ToList())
            {
                // DOX
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    // Wraps the item only when a tag is reported at position 0. The new item is
                    // built from the old one and the DOX description and stored at the same index,
                    // so item positions do not shift.
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0], new Info_09_340_DOX_2011());
                };

                // DOY
                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1], new Info_09_340_DOY_2011());
                };

                // DOL
                if (SubFieldUtilities.InfoItemTagPresent(sub, 2))
                {
                    sub.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[2], new Info_09_340_DOL_2011());
                };
            }
        }
        #endregion
    }
}
