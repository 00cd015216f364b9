/*
 * Checks and types a processing-algorithm field of one subfield that holds two information items.
 * The copy constructor sets the metadata and wraps item 0 as PAN and item 1 as PAV. Test runs the
 * base checks, records an item-count check that takes 2 and the list {1}, and runs the item tests
 * only for exactly one subfield of two items.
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
    [XmlInclude(typeof(Info_09_177_PAN_2011))]
    [XmlInclude(typeof(Info_09_177_PAV_2011))]
    // ReSharper restore ClassNeverInstantiated.Global
    // ReSharper restore InconsistentNaming
    public class Field_09_177_PAG_An2011 : TaggedField
    {

        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; no metadata is set.
        /// </summary>
        public Field_09_177_PAG_An2011()
        {
        }

        /// <summary>
        /// RefineInfoItems is called last, so the subfields copied by the base constructor are
        /// already present.
        /// </summary>
        public Field_09_177_PAG_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Other Feature Sets - Processing Algorithm";
            Mnemonic = "PAG";
            Structure = eFieldStructure.MutipleInformationItems;
            CondCode = eCondition.Mandatory;
            RefineInfoItems();
        }
        #endregion

        /// <summary>
        /// The &amp;&amp; short-circuits, so SubFields[0] is indexed only when exactly one subfield
        /// exists. An empty list returns false and never throws.
        /// </summary>
        public override bool ProperShape
        {
            get {
                // 1 subfield, 2 information items
                return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2;
            }
        }

        /// <summary>
        /// Wraps position 0 with PAN and position 1 with PAV, each only where its tag is present.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                if (subField.InfoItemTagPresent(0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                                       new Info_09_177_PAN_2011());
                }

                if (subField.InfoItemTagPresent(1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                                       new Info_09_177_PAV_2011());
                }
            }
        }

        public override void Test()
        {
            base.Test();

            // The arguments are an expected count of 2, the list {1} and 0. A one-item subfield
            // may pass this check, but it still fails ProperShape below.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint> {1}, 0);

            if (!ProperShape)
                return;

            // Item tests run only on the one-subfield, two-item shape.
            TestInfoItems();
        }
    }
}
