/*
 * Upgrades a copied tagged field into the codec field (mnemonic CDC), with up to eight information
 * items in its first subfield, and validates it. The copying constructor sets the field's metadata
 * and then wraps each present item with its value description. `Test` reports the item count first
 * and returns early if the shape is wrong. Only after that does it run item tests and two
 * conditional rules keyed on the CODC item at position 0. The rules tie CODC to the ECOD and COM
 * items.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    /// <summary>
    /// These eight attributes register the item description types with `XmlSerializer`. Their order
    /// here does not follow the item positions used in `RefineInfoItems`.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_SRTN_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_CODC_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_COM_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_BITD_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_ENDC_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_NFMT_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_CHC_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_014_ECOD_2013))]
	public class Field_11_014_An2013 : TaggedField
    {
        /// <summary>
        /// Serialization constructor. It leaves metadata unset and does not wrap any items.
        /// </summary>
        public Field_11_014_An2013() : base() { }

        public Field_11_014_An2013(TaggedField baseField) : base(baseField)
 		{

            ContentDescription = "Codec";
            Mnemonic = "CDC";
			// This is the only one of these fields whose condition is Dependent rather than
			// Optional.
			CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // This must follow `base(baseField)` because it reads `SubFields[0]`. As a virtual
            // call from a constructor, an override runs before any derived constructor body.
            RefineInfoItems();
		}

        /// <summary>
        /// The shape is checked against eight information items. A failing shape stops `Test`
        /// before per-item work begins.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTester.ProperShapeInfoItems(this, 8); } }

        /// <summary>
        /// Maps positions to descriptions: 0 CODC, 1 SRTN, 2 BITD, 3 ENDC, 4 NFMT, 5 CHC, 6 ECOD, 7
        /// COM. Each slot is replaced only when its tag is present, so a sparse item list keeps
        /// untouched plain items at the missing positions.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            SubField subField = SubFields[0];
            if(SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                           new Info_11_014_CODC_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                           new Info_11_014_SRTN_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                                                           new Info_11_014_BITD_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 3))
            {
                subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                                                           new Info_11_014_ENDC_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 4))
            {
                subField.InformationItems[4] = new InformationItem(subField.InformationItems[4],
                                                           new Info_11_014_NFMT_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 5))
            {
                subField.InformationItems[5] = new InformationItem(subField.InformationItems[5],
                                                           new Info_11_014_CHC_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 6))
            {
                subField.InformationItems[6] = new InformationItem(subField.InformationItems[6],
                                                           new Info_11_014_ECOD_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 7))
            {
                subField.InformationItems[7] = new InformationItem(subField.InformationItems[7],
                                                           new Info_11_014_COM_2013());
            }
        }

        public override void Test()
        {
            base.Test();
            // The codec item at position 1 is mandatory and the other seven are optional. It runs
            // before the shape check, so a bad count is still reported.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 8, new List<uint>() { 2, 3, 4, 5, 6, 7, 8 }));

            // Returning here keeps `TestInfoItems` and both rules away from an item layout that
            // does not have the expected eight positions.
            if (!ProperShape)
            {
                return;
            }

            // Item tests run before the conditional rules are added. Both rules use CODC as their
            // reference.
            TestInfoItems();
            AddTest_ECOD_Conditional();
            AddTest_COM_Conditional();
        }

        /// <summary>
        /// The descriptions are new instances used only to identify positions, not the objects
        /// attached in `RefineInfoItems`.
        /// </summary>
        protected virtual void AddTest_ECOD_Conditional()
        {
            // Conditional tests:
            Info_11_014_CODC_2013 ifCodecTest = new Info_11_014_CODC_2013();
            Info_11_014_ECOD_2013 thenFmcTest = new Info_11_014_ECOD_2013();
            Equals value = new Equals("1");
            // Links the ECOD item to CODC equalling "1". The ECOD description comes first, CODC
            // second, which is the reverse of the COM rule's order.
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, thenFmcTest, ifCodecTest, value);
        }

        protected virtual void AddTest_COM_Conditional()
        {
            // Conditional tests:
            Info_11_014_CODC_2013 ifCodecTest = new Info_11_014_CODC_2013();
            Info_11_014_COM_2013 thenComTest = new Info_11_014_COM_2013();
            Equals value = new Equals("2");
            // Following the call's name and argument order: when CODC equals "2", the COM item
            // must be present.
            FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, ifCodecTest, value, thenComTest);
        }

	}
}
