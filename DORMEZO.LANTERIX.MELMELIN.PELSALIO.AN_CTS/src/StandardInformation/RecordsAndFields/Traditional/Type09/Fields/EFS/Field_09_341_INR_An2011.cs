/*
 * Models a Type-9 tagged field with the mnemonic INR, in which each repeating subfield carries
 * four information items. The constructor that takes a generic TaggedField passes it to the base
 * class, sets the description, structure and a Dependent condition, then calls RefineInfoItems,
 * which gives positions 0 to 3 the X1C, Y1C, X2C and Y2C descriptions. Test runs its checks in
 * layers: first the inherited ones, then a recorded subfield count check of 1 to 999, then a
 * per-subfield check for four mandatory items. It calls TestInfoItems only when ProperShape
 * confirms the field's shape.
 */
using TraditionalCts = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using Type09Library=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    /// <summary>
    /// Extended Feature Set Incipient Ridges
    /// 
    /// Mandatory field: Yes
    /// EBTS 2011 - Distribution F-Update: NA (New field)
    /// EBTS 7.0.001 Section Reference: 3.2.41
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_341_Y1C_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_341_X1C_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_341_X2C_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_341_Y2C_2011))]
    public class Field_09_341_INR_An2011 : TaggedField
    {
        /// <summary>
        /// Sets no description, mnemonic or condition and does no refinement. XmlSerializer, which
        /// the XmlInclude attributes serve, needs this public parameterless form.
        /// </summary>
        public Field_09_341_INR_An2011() { }
        public Field_09_341_INR_An2011(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "EFS Incipient Ridges";
            Mnemonic = "INR";
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            CondCode = eCondition.Dependent;
            // Comes after the property setters and base(baseField), so the subfields it refines
            // are the ones copied in by the base constructor.
            RefineInfoItems();
        }
       
        #region Properties

        public override bool ProperShape
        {
            get
            {
                // Requires between 1 and 999 subfields with exactly four items in each. A single
                // subfield with three items makes the whole field false, even when every other
                // subfield is complete.
                return SubFields.Count >= 1 && SubFields.Count <= 999 && SubFields.ToList().All(sf => sf.InformationItems.Count == 4);
            }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            this.Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));

            // Demands four mandatory items in every subfield, the same count that ProperShape
            // checks.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);

            // Returns before the item-level tests whenever the shape is wrong, so TestInfoItems
            // only sees subfields that have all four positions.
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
                // Refines each position independently. A subfield with a tag only at position 0
                // gets just the X1C wrapper, and its other items keep their generic type.
                if (SubFieldUtilities.InfoItemTagPresent(sub, 0))
                {
                    sub.InformationItems[0] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[0], new Info_09_341_X1C_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 1))
                {
                    sub.InformationItems[1] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[1], new Info_09_341_Y1C_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 2))
                {
                    sub.InformationItems[2] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[2], new Info_09_341_X2C_2011());
                }

                if (SubFieldUtilities.InfoItemTagPresent(sub, 3))
                {
                    sub.InformationItems[3] = new Classes.Traditional.Tagged.InformationItem(sub.InformationItems[3], new Info_09_341_Y2C_2011());
                }

            }
        }

        #endregion
    }
}
