/*
 * Upgrades a copied tagged field into the redaction field (mnemonic RED), with up to three
 * information items in its first subfield, and validates it. The copying constructor sets metadata
 * and wraps present items with their value descriptions. `Test` adds an item-count result and
 * exits early on a bad shape. Otherwise it runs item tests and a single conditional rule between
 * RDI and RDA.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_021_COM_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_021_RDI_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_021_RDA_2013))]
	public class Field_11_021_An2013 : TaggedField
    {
        public Field_11_021_An2013() : base() { }

        /// <summary>
        /// The base copy must fill `SubFields` before `RefineInfoItems` reads index 0. A derived
        /// override of that virtual method would run before the derived constructor body.
        /// </summary>
        public Field_11_021_An2013(TaggedField baseField) : base(baseField)
 		{
            ContentDescription = "Redaction";
            Mnemonic = "RED";

			CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();

		}

        public override bool ProperShape { get { return FieldLevelTester.ProperShapeInfoItems(this, 3); } }

        /// <summary>
        /// Maps positions to descriptions: 0 RDI, 1 RDA, 2 COM. Only items whose tag is present get
        /// wrapped.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            SubField subField = SubFields[0];
            if(SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                           new Info_11_021_RDI_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                           new Info_11_021_RDA_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                                                           new Info_11_021_COM_2013());
            }
        }

        public override void Test()
        {
            base.Test();
            // Checks for three items in total, with positions 2 and 3 listed as optional, the same
            // pattern the codec field documents. It is recorded before the shape gate, so a bad
            // count is still reported.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint>() { 2, 3 }));

            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
            // Only one conditional rule is added here. Unlike the container and codec fields, no
            // rule ties the COM item to the first item's value.
            AddTest_RDA_Conditional();
        }

        protected virtual void AddTest_RDA_Conditional()
        {
            // Conditional tests:
            Info_11_021_RDI_2013 ifIdiTest = new Info_11_021_RDI_2013();
            Info_11_021_RDA_2013 thenRdfTest = new Info_11_021_RDA_2013();
            Equals value = new Equals("1");
            // Links the RDA item to RDI equalling "1". The RDA description comes before RDI, and
            // both are fresh instances used only as selectors.
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, thenRdfTest, ifIdiTest, value);
        }

	}
}
