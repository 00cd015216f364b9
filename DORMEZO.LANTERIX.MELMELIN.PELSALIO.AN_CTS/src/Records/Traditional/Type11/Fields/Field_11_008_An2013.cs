using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
	/// <summary>
	/// The source from which the AN was acquired, that is recorded or delivered to an Archive.
	/// </summary>
	[XmlInclude(typeof (Info_11_008_AQC_2013))]
	[XmlInclude(typeof (Info_11_008_A2D_2013))]
	[XmlInclude(typeof (Info_11_008_FDN_2013))]
	[XmlInclude(typeof (Info_11_008_AQSC_2013))]
	public class Field_11_008_An2013 : TaggedField
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of Field_11_008_An2013.
		/// </summary>
		public Field_11_008_An2013()
		{
		}

		/// <summary>
		/// Creates an instance of Field_11_008_An2013 and copies its field_level values from baseField.
		/// </summary>
		/// <param name="baseField">   The field containing the field_level values to be copied into this object.</param>
		public Field_11_008_An2013(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Acquisition Source";
			Mnemonic = "AQC";
			CondCode = eCondition.Mandatory;
			Structure = eFieldStructure.MutipleInformationItems;
			// Runs after base(baseField) has copied the subfields it rewrites in place.
			RefineInfoItems();
		}

		#endregion

		/// <summary>
		/// Gets a bool expressing whether ot not this field is properly shaped so that tests may be performed on the
		/// field safely.
		/// </summary>
		public override bool ProperShape
		{
			get { return FieldLevelTester.ProperShapeInfoItems(this, 4); }
		}

		/// <summary>
		/// Searches InformationItems for information items with certain tags and replaces each of those with an
		/// instance of an information_item_level class best suited to test the content of each.  This method,
		/// many times, but not for this Type-11 Family of Audio Records, will result in invalid SubFields that should
		/// then be removed from the record and replaced with more subField_level instances tailored to the
		/// content for testing.
		/// </summary>
		protected virtual void RefineInfoItems()
		{
			// Only the first subfield is refined. Index n holds item n+1, from 11.008.001 (AQC)
			// through 11.008.004 (AQSC).
			SubField subField = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
			{
				subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
					new Info_11_008_AQC_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
			{
				subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
					new Info_11_008_A2D_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
			{
				subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
					new Info_11_008_FDN_2013());
			}
			if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
			{
				subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
					new Info_11_008_AQSC_2013());
			}
		}

		/// <summary>
		/// The 'set of tests performed on any Traditional Field and each of its descendents.
		/// </summary>
		/// <seealso cref="Field.Test()"/>
		/// <seealso cref="Field.Results"/>
		public override void Test()
		{
			base.Test();
			// Items 2 to 4 are listed; AQC, item 1, is the only tag left out.
			var tags = new List<uint> {2, 3, 4};
			Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 4, tags));
			// The count result above is kept even when the shape is wrong; the item and
			// conditional tests are not run.
			if (!ProperShape) return;
			TestInfoItems();
			AddTest_A2D_Conditional();
			AddTest_FDN_Conditional();
		}

		/// <summary>
		/// Set of conditional tests on 11.008.002 A2D.
		/// </summary>
		protected virtual void AddTest_A2D_Conditional()
		{
			// If 11.008.002 (A2D) is present, then 11.008.001 (AQC) shall be 9 or 13.
			var ii = new Info_11_008_A2D_2013();
			var ii2 = new Info_11_008_AQC_2013();
			// Allowed AQC values are given as strings.
			var vt = new MemberOf(new List<string> {"9", "13"});
			FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, ii, ii2, vt);
		}

		/// <summary>
		/// Set of conditional tests on 11.008.003 FDN.
		/// </summary>
		protected virtual void AddTest_FDN_Conditional()
		{
			// If 11.008.001 (AQC) = 23 or 24, then 11.008.003 (FDN) shall also be present.
			var ii = new Info_11_008_FDN_2013();
			var ii2 = new Info_11_008_AQC_2013();
			var vt = new MemberOf(new List<string> { "23", "24" });
			// AQC 23 or 24 demands FDN; any other AQC leaves FDN optional under this rule.
			FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, ii2, vt, ii);

			// If 11.008.003 (FDN) is present, then 11.008.001 (AQC) must be in the range 23 to 29.
			var vt2 = new MemberOf(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.GetStringListFromRange(23, 29));
			// This rule runs the other way and is wider: FDN present needs AQC in 23 to 29. AQC 25
			// meets both rules with or without FDN, while AQC 23 without FDN fails the first.
			FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, ii, ii2, vt2);
		}
	}
}
