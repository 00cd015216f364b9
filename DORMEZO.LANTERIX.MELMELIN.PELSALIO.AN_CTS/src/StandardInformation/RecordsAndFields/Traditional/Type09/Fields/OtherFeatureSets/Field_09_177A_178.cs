/*
 * Defines typed handlers for record type 9 fields 9.177 and 9.178, the processing algorithm and
 * the system or device entries for other feature sets. Each handler copies a generic tagged field,
 * sets its metadata, and binds its two information item positions to specific descriptions. The
 * two classes differ only in their texts, condition codes and item description types: 9.177 is
 * mandatory and 9.178 optional. Test records an item count check and reaches TestInfoItems only
 * when the field holds a single subfield of two items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.OtherFeatureSets
{
    #region 9.177 PAG Processing Algorithm

    [XmlInclude(typeof(Info_09_177_PAN_2011))]
    [XmlInclude(typeof(Info_09_177_PAV_2011))]
    public class Field_09_177_PAG_An2011 : TaggedField
    {
        #region Constructors

        public Field_09_177_PAG_An2011()
        { }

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

        #region Properties

        public override bool ProperShape
        {
            // Requires exactly one subfield with two items. Unlike 9.140 there is no repeating-set
            // range, so a second subfield makes this false.
            get { return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2; }
        }

        #endregion

        #region Test and Refine Methods

        public override void Test()
        {
            base.Test();
            // Passes a count of 2, a list holding 1 and a final 0; SOD makes the identical call.
            // No subfield count check is added to Results here, so extra subfields only stop the
            // item tests through ProperShape below.
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint>() { 1 }, 0);
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        private void RefineInfoItems()
        {
            // Loops over every subfield even though ProperShape allows only one, so extra
            // subfields still get typed items before Test checks the shape.
            foreach (var subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_177_PAN_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_177_PAV_2011());
            }
        }

        #endregion
    }

    #endregion

    #region 9.178 SOD System or Device

    [XmlInclude(typeof(Info_09_178_OFN_2011))]
    [XmlInclude(typeof(Info_09_178_OFV_2011))]
    public class Field_09_178_SOD_An2011 : TaggedField
    {
        #region Constructors

        public Field_09_178_SOD_An2011()
        { }

        public Field_09_178_SOD_An2011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Other Feature Sets - System or Device";
            Mnemonic = "SOD";
            Structure = eFieldStructure.MutipleInformationItems;
            // Optional here and Mandatory in 9.177; the rest of the setup matches.
            CondCode = eCondition.Optional;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            get { return SubFields.Count == 1 && SubFields[0].InformationItems.Count == 2; }
        }

        #endregion

        #region Test and Refine Methods

        public override void Test()
        {
            base.Test();
            TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint>() { 1 }, 0);
            if (!ProperShape)
                return;

            TestInfoItems();
        }

        /// <summary>
        /// Position 0 gets the OFN description and position 1 the OFV one; a position whose tag is
        /// absent is left as it was.
        /// </summary>
        private void RefineInfoItems()
        {
            foreach (var subField in SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_178_OFN_2011());

                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_178_OFV_2011());
            }
        }

        #endregion
    }

    #endregion
}
