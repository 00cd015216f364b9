/*
 * Wraps and tests a field of one to nine subfields, each meant to hold six items. RefineInfoItems
 * gives item 0 the TC1 descriptor and items 1 to 5 the TC2to6 descriptor with their one-based
 * number, through virtual hooks that subclasses override. Test refines again, records field and
 * subfield count results, and runs the per-item tests only when ProperShape holds.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;


using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_043_TC1_2011))]
	[XmlInclude(typeof (Info_10_043_TC2to6_2011))]
	public class Field_10_043_An2011 : TaggedField
	{
		public Field_10_043_An2011()
		{
		}

		/// <summary>
		/// Only this constructor sets the metadata and refines the items; Test refines again for
		/// instances built without it.
		/// </summary>
		public Field_10_043_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Tattoo Color";
			Mnemonic = "COL";
			CondCode = eCondition.Dependent;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get
			{
				// (SubFields.Count >= 1 && SubFields.Count <= 9)
				//     && (All SubFields heve 6 InformationItems);
				if (SubFields.Count < 1 || SubFields.Count > 9)
					return false;
				foreach (SubField sf in SubFields)
				{
					int iiCount = sf.InformationItems.Count;
					if (iiCount != 6)
						return false;
				}
				return true;
			}
		}

		private void RefineInfoItems()
		{
			for (int i = 0; i < SubFields.Count; i++)
			{
				SubField sf = SubFields[i];
				if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
					sf.InformationItems[0] = GetTc1(sf.InformationItems[0]);
				// Positions are zero-based but the descriptor number is one-based, so index 1 gets
				// 2 and index 5 gets 6.
				if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
					sf.InformationItems[1] = GetTcx(sf.InformationItems[1], 2);
				if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
					sf.InformationItems[2] = GetTcx(sf.InformationItems[2], 3);
				if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
					sf.InformationItems[3] = GetTcx(sf.InformationItems[3], 4);
				if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
					sf.InformationItems[4] = GetTcx(sf.InformationItems[4], 5);
				if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
					sf.InformationItems[5] = GetTcx(sf.InformationItems[5], 6);
			}
		}

		protected virtual InformationItem GetTc1(InformationItem ii)
		{
			return new InformationItem(ii, new Info_10_043_TC1_2011());
		}

		protected virtual InformationItem GetTcx(InformationItem ii, uint i)
		{
			return new InformationItem(ii, new Info_10_043_TC2to6_2011(i));
		}

		public override void Test()
		{
			RefineInfoItems();
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
			// Passed six items in all and the numbers 2 to 6, matching the positions that get the
			// TC2to6 descriptor.
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 6, new List<uint> {2, 3, 4, 5, 6});

			// ProperShape demands exactly six items in every subfield, so a single short subfield
			// skips TestInfoItems for the whole field.
			if (!ProperShape)
				return;

			TestInfoItems();
		}
	}
}
