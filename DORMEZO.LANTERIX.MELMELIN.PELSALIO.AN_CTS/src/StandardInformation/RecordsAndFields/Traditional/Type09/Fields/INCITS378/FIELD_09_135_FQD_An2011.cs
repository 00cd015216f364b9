/*
 * Turns a generic tagged field into the optional FQD field of a Type-9 record, whose subfields
 * each repeat a set of three information items. The copy constructor sets the field's metadata and
 * wraps each subfield's items with value descriptions. Unlike those of the other fields here,
 * these descriptions are built from this field's RecordType and FieldNumber. Test adds a
 * subfield-count result for the range 1 to 9 and runs a per-subfield item-count check. It tests
 * the individual items only when ProperShape holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// Registers the three value-description types that RefineInfoItems assigns, so XmlSerializer
    /// can handle them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
    public class Field_09_135_FQD_An2011 : TaggedField
    {
        /// <summary>
        /// Empty constructor for xml serialization...
        /// </summary>
        public Field_09_135_FQD_An2011() { }

        /// <summary>
        /// Copy constructor for creating polymorphic instance of this object...
        /// </summary>
        /// <param name="baseField">Object from which to create polymorphic instance</param>
        public Field_09_135_FQD_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "M1 Friction Ridge Quality Data";
            this.Mnemonic = "FQD";
            // Unlike the CBI and CEI fields, subfields may repeat here, which is why ProperShape
            // and Test accept a range of subfield counts rather than exactly one.
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // Both bounds are inclusive, and every subfield needs exactly three items; with 10
                // subfields, or with one subfield of two items, this is false.
                return this.SubFields.Count >= 1 && this.SubFields.Count <= 9 && this.SubFields.ToList().All(sf => sf.InformationItems.Count == 3);
            }
        }


        /// <summary>
        /// Determines if CTS content exists pertaining to this field object
        /// </summary>
        public override void Test()
        {
            // After the base checks, the 1 to 9 subfield-count result goes into Results and the
            // item-count check runs, passing 3 and the list {2, 3}. Both happen before the shape
            // test, so they report even when ProperShape is false and item testing is skipped.
            base.Test();

            //Field level restrictions
            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9));

            //sub-field restrictions
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, new List<uint> { 2, 3 });

            // if a bin is not a proper type/subtype
            if (!ProperShape)
                return;

            //test information items
            this.TestInfoItems();
        }

        /// <summary>
        /// RecordType and FieldNumber are read while the constructor is still running. This class
        /// does not set them, so they must already hold values from the base constructor. Index 0
        /// gets QVU, 1 gets QAV and 2 gets QAP, each only when its tag is present.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem
                                                                                                (
                                                                                                subField.InformationItems[0],
                                                                                                new Info_XX_YYY_QVU_2011(this.RecordType, this.FieldNumber)
                                                                                                );
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem
                                                                                                (
                                                                                                subField.InformationItems[1],
                                                                                                new Info_XX_YYY_QAV_2011(this.RecordType, this.FieldNumber)
                                                                                                );
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem
                                                                                                (
                                                                                                subField.InformationItems[2],
                                                                                                new Info_XX_YYY_QAP_2011(this.RecordType, this.FieldNumber)
                                                                                                );
            }

        }
    }
}
