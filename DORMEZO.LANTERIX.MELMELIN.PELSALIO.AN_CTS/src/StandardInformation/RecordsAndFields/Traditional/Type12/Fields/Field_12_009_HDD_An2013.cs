/*
 * Models the mandatory HDD field: one or more subfields, each holding a pair of information items.
 * The constructor that takes a parsed field sets the field's metadata. It then gives item 0 of
 * each subfield the HARC description and item 1 the HADT description, wherever the tag is present.
 * Test records the subfield-count and item-count checks first, and runs the per-item tests only
 * when every subfield has exactly two items.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12;

using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

#endregion Using Directives

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12.Fields
{
    /// <seealso cref="TaggedField" />
    /// <seealso cref="Field_12_007_ODES_An2013" />
    /// <seealso cref="Field_12_008_TDES_An2013" />
    /// <seealso cref="Field_12_009_HDD_An2013" />


    [XmlInclude(typeof(Info_12_009_HADT_2013))]
    [XmlInclude(typeof(Info_12_009_HARC_2013))]
    public class Field_12_009_HDD_An2013
        : TaggedField
    {

        #region Constructors

        /// <summary>
        /// Exists for XmlSerializer, which needs a public parameterless constructor. It sets no
        /// metadata and skips RefineInfoItems.
        /// </summary>
        public Field_12_009_HDD_An2013()
            : base() { return; }

        public Field_12_009_HDD_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Dental History Data Detail";
            Mnemonic = "HDD";
            CondCode = eCondition.Mandatory;
            // Unlike ODES and TDES, the subfields here repeat, so the number of subfields is
            // open-ended.
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        #endregion Constructors



        #region Public Properties

        public override bool ProperShape
        {
            get
            {
                // CompareTo(1) >= 0 means at least one subfield. For example, three subfields of
                // two items each give true, while any subfield with one item makes the whole
                // result false.
                return (SubFields.Count.CompareTo(1) >= 0
                    && SubFields
                        .ToList()
                        .All((SubField sf) => sf.InformationItems.Count.Equals(2)))
                    ;
            }
        }

        #endregion Public Properties


        #region Public Methods

        public override void Test()
        {
            base.Test();

            // Added to Results before the shape gate, so an empty field still has this check
            // recorded.
            Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

            // Expects two items in every subfield, and passes the list {2} as the second argument.
            SubFieldLevelTester
                .InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint>() { 2 });


            // TestInfoItems runs only on the shape checked by ProperShape.
            if (ProperShape == false)
                return;


            base.TestInfoItems();
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// For each subfield, wraps item 0 with the HARC description and item 1 with the HADT
        /// description, but only where that position's tag is present. Otherwise the parsed item is
        /// left unchanged.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] =
                        new InformationItem
                        (subField.InformationItems[0],
                         new Info_12_009_HARC_2013());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] =
                        new InformationItem
                        (subField.InformationItems[1],
                         new Info_12_009_HADT_2013());

                continue;
            }

            return;
        }

        #endregion Private Methods
    }
}
