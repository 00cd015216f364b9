/*
 * Upgrades a copied tagged field into the container field (mnemonic CONT), with up to three
 * information items in its first subfield, and checks it. The copying constructor sets the field's
 * descriptive properties and then attaches a value description to each item that is present.
 * `Test` runs the base checks and an item-count check, then stops if the shape is wrong. Otherwise
 * it runs item-level tests and adds two conditional rules that relate item CONC to items ECON and
 * COM.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.StandardUtilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
    /// <summary>
    /// These attributes let `XmlSerializer` recognise the three value-description types when they
    /// are serialized through a base-typed reference on an information item.
    /// </summary>
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_013_CONC_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_013_COM_2013))]
    [XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11.Info_11_013_ECON_2013))]
	public class Field_11_013_An2013 : TaggedField
    {
        /// <summary>
        /// A parameterless constructor is needed for XML serialization. It sets no mnemonic,
        /// condition or structure and attaches no item descriptions.
        /// </summary>
        public Field_11_013_An2013() : base() { }

        /// <summary>
        /// `base(baseField)` must run first so that `SubFields` is filled before `RefineInfoItems`
        /// reads index 0. Because that method is virtual, a derived override runs before the
        /// derived constructor's own body.
        /// </summary>
        public Field_11_013_An2013(TaggedField baseField) : base(baseField)
 		{
            ContentDescription = "Container";
            Mnemonic = "CONT";
            
			CondCode = eCondition.Optional;
            Structure = eFieldStructure.MutipleInformationItems;
            RefineInfoItems();

		}

        /// <summary>
        /// The shape is judged against three information items. `Test` relies on this to decide
        /// whether per-item tests can run.
        /// </summary>
        public override bool ProperShape { get { return FieldLevelTester.ProperShapeInfoItems(this, 3); } }

        /// <summary>
        /// Maps item positions to descriptions: index 0 to CONC, 1 to ECON and 2 to COM. Each item
        /// is rewrapped only when its tag is present, so absent items keep their plain form.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            SubField subField = SubFields[0];
            if(SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
                subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                                                           new Info_11_013_CONC_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
                subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                                                           new Info_11_013_ECON_2013());
            }
            if(SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
                subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                                                           new Info_11_013_COM_2013());
            }
        }

        public override void Test()
        {
            base.Test();
            // Going by the codec field's own comment, the list {2, 3} marks positions 2 and 3 as
            // optional, which leaves position 1 mandatory.
            Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3, new List<uint>() { 2, 3 }));

            // When the shape is wrong, item tests and conditional rules are skipped. The count
            // result added above still stays in `Results`.
            if (!ProperShape)
            {
                return;
            }

            TestInfoItems();
            AddTest_ECON_Conditional();
            AddTest_COM_Conditional();
        }

        /// <summary>
        /// Uses fresh description instances as selectors, separate from the ones attached to the
        /// items.
        /// </summary>
        protected virtual void AddTest_ECON_Conditional()
        {
            // Conditional tests:
            Info_11_013_CONC_2013 ifConcTest = new Info_11_013_CONC_2013();
            Info_11_013_ECON_2013 thenEconTest = new Info_11_013_ECON_2013();
            Equals value = new Equals("1");
            // Links the ECON item to CONC equalling "1". Unlike the COM rule, the ECON description
            // is passed before the CONC one.
            FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, thenEconTest, ifConcTest, value);
        }

        protected virtual void AddTest_COM_Conditional()
        {
            // Conditional tests:
            Info_11_013_CONC_2013 ifConcTest = new Info_11_013_CONC_2013();
            Info_11_013_COM_2013 thenComTest = new Info_11_013_COM_2013();
            Equals value = new Equals("2");
            // Per the call's name and argument order: if CONC equals "2", the COM item must be
            // present.
            FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, ifConcTest, value, thenComTest);
        }

	}
}
