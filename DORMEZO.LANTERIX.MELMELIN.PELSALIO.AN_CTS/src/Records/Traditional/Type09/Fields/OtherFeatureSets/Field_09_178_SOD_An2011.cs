/*
 * Checks and types an optional system-or-device field of one subfield with two information items.
 * The copy constructor sets the metadata and wraps item 0 as OFN and item 1 as OFV. Test runs the
 * base checks and an item-count check with 2 and the list {1}. It then runs the item tests only
 * when there is exactly one subfield of two items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.OtherFeatureSets
{
    // ReSharper disable InconsistentNaming
    
    // ReSharper disable ClassNeverInstantiated.Global
    [XmlInclude(typeof(Info_09_178_OFV_2011))]
    [XmlInclude(typeof(Info_09_178_OFN_2011))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_09_178_SOD_An2011 : TaggedField
    {

        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; items stay unrefined.
        /// </summary>
        public Field_09_178_SOD_An2011()
        {
        }

        /// <summary>
        /// The metadata, including the Optional condition, is set before refinement, which works on
        /// the subfields copied by base(baseField).
        /// </summary>
        public Field_09_178_SOD_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Other Feature Sets - System or Device";
            Mnemonic = "SOD";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Optional;
            RefineInfoItems();
        }
        #endregion

        /// <summary>
        /// Count == 1 is tested before SubFields[0] is read, so an empty field gives false without
        /// an index error.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                // 1 subfield, 2 information items
                return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2;
            }
        }

        /// <summary>
        /// The order is OFN at position 0 and OFV at position 1, the reverse of the XmlInclude list
        /// above; only positions whose tag is present are replaced.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_09_178_OFN_2011());
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                                       new Info_09_178_OFV_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();

            // The count check passes 2, the list {1} and 0, and its findings are kept even when
            // ProperShape then fails.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint> {1}, 0);

            if (!ProperShape)
                return;

            // Reached only for exactly one subfield holding two items.
            TestInfoItems();
        }
    }
}
