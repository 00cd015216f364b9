/*
 * Wraps a single-subfield tagged field of three items (DCI, CTA, COM), attaches a typed
 * description to each tagged item, and validates it. The constructor fills in the metadata and
 * refines the items. Test checks the item count and stops if the shape is wrong. Otherwise it runs
 * the per-item tests and then a conditional rule linking the CTA and DCI items.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using ValueTests = StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
    using Classes.Traditional.Tagged;
    using Classes.Traditional.TraditionalCts;
    using Enumerations;
    using Library;
    using StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
    using Utilities.TraditionalUtils;

    [XmlInclude(typeof (Info_11_023_COM_2013))]
    [XmlInclude(typeof (Info_11_023_CTA_2013))]
    [XmlInclude(typeof (Info_11_023_DCI_2013))]
    public class Field_11_023_An2013 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it sets no metadata and does no
        /// refinement.
        /// </summary>
        public Field_11_023_An2013()
        {
        }

        public Field_11_023_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Discontinuities";
            Mnemonic = "DIS";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;

            RefineInfoItems();
        }

        #endregion

        #region Properties

        public override bool ProperShape
        {
            // Shape is delegated to the shared helper with an expected count of three items.
            get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
        }

        #endregion

        #region Methods

        protected virtual void RefineInfoItems()
        {
            // Only the first subfield is read; any later subfields are left as they are.
            SubField base_field = SubFields[0];

            if (SubFieldUtilities.InfoItemTagPresent(base_field, 0))
            {
                base_field.InformationItems[0] = new InformationItem(base_field.InformationItems[0],
                    new Info_11_023_DCI_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(base_field, 1))
            {
                base_field.InformationItems[1] = new InformationItem(base_field.InformationItems[1],
                    new Info_11_023_CTA_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(base_field, 2))
            {
                base_field.InformationItems[2] = new InformationItem(base_field.InformationItems[2],
                    new Info_11_023_COM_2013());
            }
        }

        public override void Test()
        {
            base.Test();
            // The count result is recorded before the shape gate, so a wrongly sized field still
            // reports it.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint> {2, 3}));
            if (!ProperShape)
                return;

            TestInfoItems();
            AddTest_CTA_Conditional();
        }

        #region Conditional Tests

        protected virtual void AddTest_CTA_Conditional()
        {
            // Fresh, empty descriptor instances go to the helper together with an Equals("1")
            // value test, which builds a present-then-value rule between the CTA and DCI items.
            Info_11_023_DCI_2013 dci = new Info_11_023_DCI_2013();
            Info_11_023_CTA_2013 cta = new Info_11_023_CTA_2013();
            ValueTests.Equals equals_one = new ValueTests.Equals("1");

            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, cta, dci, equals_one);
        }

        #endregion

        #endregion
    }
}
