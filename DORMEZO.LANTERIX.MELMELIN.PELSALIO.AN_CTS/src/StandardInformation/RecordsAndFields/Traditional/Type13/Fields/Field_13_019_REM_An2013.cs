/*
 * Turns a generic tagged field into the Resolution Method field 13.019 and validates it. The
 * copying constructor labels the field and then retypes each present information item by its
 * position, in the order MDR, KSL, KSU, SXA, SYA, SXB, SYB, COM. Test runs the base checks and an
 * item-count check. Only when the field holds one subfield of eight items does it go on to
 * per-item tests and two conditional tests keyed on the MDR value. Every result is appended to
 * Results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13.Fields
{
	/// <summary>
	/// Represents the tagged field (13.019) from AN model. This field represents the Resolution Method
	/// </summary>
	/// <remarks>
	/// This field is of the general format:
	/// [REM: MDR^KSL^KSU^SXA^SYA^SXB^SYB^COM]
	/// </remarks>
	[XmlInclude(typeof(Info_13_019_SXA_2013))]
	[XmlInclude(typeof(Info_13_019_SYA_2013))]
	[XmlInclude(typeof(Info_13_019_COM_2013))]
	[XmlInclude(typeof(Info_13_019_KSU_2013))]
	[XmlInclude(typeof(Info_13_019_MDR_2013))]
	[XmlInclude(typeof(Info_13_019_SXB_2013))]
	[XmlInclude(typeof(Info_13_019_KSL_2013))]
	[XmlInclude(typeof(Info_13_019_SYB_2013))]
	public class Field_13_019_REM_An2013 : TaggedField
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Field_13_019_REM_An2013()
		{
		}

		/// <summary>
		/// Constructor to create the record from a field object.
		/// </summary>
		/// <param name="baseField">A fully populated field object.</param>
        public Field_13_019_REM_An2013(TaggedField baseField)
            : base(baseField)
		{
			// The default constructor sets none of these labels and does no retyping; only this
			// constructor does both, and it retypes after the labels are set.
			ContentDescription = "Resolution Method";
			Mnemonic = "REM";
            CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eCondition.Dependent;
            Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations.eFieldStructure.MutipleInformationItems;
			RefineInfoItems();
		}

		/// <summary>
		/// The shape is proper when there is exactly one subfield holding eight information items.
		/// </summary>
		/// <returns>true if the number of subfields is exactly one and it holds eight information items.</returns>
		public override bool ProperShape
		{
			get
			{
				// Count == 1 is checked first, so the All only ever sees a single subfield. A
				// field with two subfields of eight items each fails here, and so does one
				// subfield holding seven items.
				return SubFields.Count == 1 &&
					   SubFields.ToList().All(sf => sf.InformationItems.Count == 8);
			}
		}

		/// <summary>
		/// The requisite tests are performed.
		/// </summary>
		public override void Test()
		{
			base.Test();

			// The expected count is eight, and the list names items 2 through 8, leaving item 1,
			// MDR, out of it. This result is added even when the shape turns out to be wrong.
			Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this,
				                                                               8, new List<uint>
					{
						2,
						3,
						4,
						5,
						6,
						7,
						8
					}));
			// Returning here keeps the item tests and the dependent tests from running on a field
			// whose subfield 0 may lack the eight positions they read.
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
			// This runs after TestInfoItems, so its two results follow the per-item results in
			// Results.
			AddTestDependentInfoItemPresence();
		}

        /// <summary>
        /// Adds two if-then results that read the MDR value at subfield 0, item 0. The first ties
        /// the value RULER to a group of presence conditions on KSL, KSU, SXA, SYA, SXB and SYB.
        /// The second ties a member-of test on RULER and FORM to a second group over the same six
        /// items. COM takes part in neither test.
        /// </summary>
        protected void AddTestDependentInfoItemPresence()
        {
            // These fresh descriptions hold no field data; they identify which items to check and
            // supply the MDR mnemonic used in the test names.
            var mdrInfo = new Info_13_019_MDR_2013();
            var ksLInfo = new Info_13_019_KSL_2013();
            var ksUInfo = new Info_13_019_KSU_2013();
            var sxAInfo = new Info_13_019_SXA_2013();
            var syAInfo = new Info_13_019_SYA_2013();
            var sxBInfo = new Info_13_019_SXB_2013();
            var syBInfo = new Info_13_019_SYB_2013();

            var name3 = TestNameFormat(string.Format("Conditional-{0}-Ruler", mdrInfo.Mnemonic));
            var name4 = TestNameFormat(string.Format("Conditional-{0}-NotRulerOrForm", mdrInfo.Mnemonic));

            // Position 0 of subfield 0 is the MDR item, and Test reaches this call only after the
            // shape check has passed.
            var methodField3 = SubFieldUtilities.GetInformationItemAt<InformationItem>(this, 0, 0);

            var valTest3 = new CondValueTest(new Equals("RULER"), methodField3, mdrInfo);
            // This test and every presence condition in the second group pass a trailing flag of
            // true, which the first group's calls do not pass; the test name calls this case
            // NotRulerOrForm.
            var valTest4 = new CondValueTest(new MemberOf(new List<string>
                {
                    "RULER",
                    "FORM"
                }, true), methodField3, mdrInfo);

            var condKsl3 = new CondInfoItemsPresent(this, ksLInfo);
            var condKsu3 = new CondInfoItemsPresent(this, ksUInfo);
            var condSxa3 = new CondInfoItemsPresent(this, sxAInfo);
            var condSya3 = new CondInfoItemsPresent(this, syAInfo);
            var condSxb3 = new CondInfoItemsPresent(this, sxBInfo);
            var condSyb3 = new CondInfoItemsPresent(this, syBInfo);

            var condKsl4 = new CondInfoItemsPresent(this, ksLInfo, null, null, true);
            var condKsu4 = new CondInfoItemsPresent(this, ksUInfo, null, null, true);
            var condSxa4 = new CondInfoItemsPresent(this, sxAInfo, null, null, true);
            var condSya4 = new CondInfoItemsPresent(this, syAInfo, null, null, true);
            var condSxb4 = new CondInfoItemsPresent(this, sxBInfo, null, null, true);
            var condSyb4 = new CondInfoItemsPresent(this, syBInfo, null, null, true);

            // Groups the six presence conditions as the then-part of the RULER test.
            var thenTest3 = new ConditionGroup(new List<IConditional>
                {
                    condKsl3,
                    condKsu3,
                    condSxa3,
                    condSya3,
                    condSxb3,
                    condSyb3
                });

            var thenTest4 = new ConditionGroup(new List<IConditional>
                {
                    condKsl4,
                    condKsu4,
                    condSxa4,
                    condSya4,
                    condSxb4,
                    condSyb4
                });

            Results.Add(ConditionalTests.TestIfThen(name3, valTest3, thenTest3));

            Results.Add(ConditionalTests.TestIfThen(name4, valTest4, thenTest4));
        }

		/// <summary>
		/// This method is called to conform the subfields information items to the correct item type.
		/// </summary>
		private void RefineInfoItems()
		{
			// Each subfield is walked, though a field of proper shape has only one. Each position
			// whose tag is present is replaced by an item built from the old one plus the
			// description matching its place in the REM order. Positions with no tag keep their
			// generic item. For example, a subfield whose item at index 7 has no tag keeps that
			// item unconverted while indexes 0 to 6 are retyped.
			foreach (SubField subField in SubFields.ToList())
			{
				if (subField.InfoItemTagPresent(0))
					subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
					                                                   new Info_13_019_MDR_2013());
				if (subField.InfoItemTagPresent(1))
					subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
					                                                   new Info_13_019_KSL_2013());
				if (subField.InfoItemTagPresent(2))
					subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
					                                                   new Info_13_019_KSU_2013());
				if (subField.InfoItemTagPresent(3))
					subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
					                                                   new Info_13_019_SXA_2013());
				if (subField.InfoItemTagPresent(4))
					subField.InformationItems[4] = new InformationItem(subField.InformationItems[4],
					                                                   new Info_13_019_SYA_2013());
				if (subField.InfoItemTagPresent(5))
					subField.InformationItems[5] = new InformationItem(subField.InformationItems[5],
					                                                   new Info_13_019_SXB_2013());
				if (subField.InfoItemTagPresent(6))
					subField.InformationItems[6] = new InformationItem(subField.InformationItems[6],
					                                                   new Info_13_019_SYB_2013());
				if (subField.InfoItemTagPresent(7))
					subField.InformationItems[7] = new InformationItem(subField.InformationItems[7],
					                                                   new Info_13_019_COM_2013());
			}
		}
	}
}
