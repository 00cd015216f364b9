/*
 * Wraps the single-subfield vocal content field of three items (DII, DAU, COM), attaches a typed
 * description to each tagged item, and validates it. Test records the item-count check and stops
 * if the shape is wrong. Otherwise it runs the per-item tests, followed by a rule tying DAU and
 * DII together with an Equals("1") value test.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Enumerations;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
    using Utilities.TraditionalUtils;

    [XmlInclude(typeof (Info_11_025_COM_2013))]
    [XmlInclude(typeof (Info_11_025_DAU_2013))]
    [XmlInclude(typeof (Info_11_025_DII_2013))]
    public class Field_11_025_An2013 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XmlSerializer; it sets no metadata.
        /// </summary>
        public Field_11_025_An2013()
        {
        }

        public Field_11_025_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Vocal Content";
            Mnemonic = "VOC";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            // Delegates to the shared shape helper with three expected items.
            get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        #endregion

        #region Methods

        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is examined, and each position is rewrapped only when its
            // tag is present.
            SubField base_field = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(base_field, 0))
            {
                base_field.InformationItems[0] = new InformationItem(base_field.InformationItems[0],
                    new Info_11_025_DII_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(base_field, 1))
            {
                // DAU
                base_field.InformationItems[1] = new InformationItem(base_field.InformationItems[1],
                    new Info_11_025_DAU_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(base_field, 2))
            {
                base_field.InformationItems[2] = new InformationItem(base_field.InformationItems[2],
                    new Info_11_025_COM_2013());
            }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint> {2, 3}));
            // The per-item and conditional tests run only after the three-item shape check passes.
            if (!ProperShape)
                return;

            TestInfoItems();
            AddTestConditionalDauDii();
        }

        #region Conditional Tests

        protected virtual void AddTestConditionalDauDii()
        {
            // The descriptors passed are new instances rather than the field's own items; the
            // helper receives DAU first, then DII, then the value test.
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this
                , new Info_11_025_DAU_2013()
                , new Info_11_025_DII_2013()
                , new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals("1"));
        }

        #endregion

        #endregion
    }
}
