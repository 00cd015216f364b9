/*
 * Checks a tagged field whose subfields each hold three information items. It rewraps those items
 * by position with Info_09_343 descriptions at construction, and it runs the item tests only after
 * ProperShape confirms 1 to 999 subfields of three items each.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
	/// <summary>
	/// XmlInclude lists the three wrapper types so that XmlSerializer can handle them.
	/// </summary>
	[XmlInclude(typeof (Info_09_343_CLT_2011))]
	[XmlInclude(typeof (Info_09_343_CLX_2011))]
	[XmlInclude(typeof (Info_09_343_CLY_2011))]
	public class Field_09_343_REF_An2011 : TaggedField
	{
		public Field_09_343_REF_An2011()
		{
		}

		public Field_09_343_REF_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "EFS Ridge Edge Features";
			Mnemonic = "REF";
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			CondCode = eCondition.Dependent;
			RefineInfoItems();
		}

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Example: 3 subfields with 3, 3 and 4 items return false on the third. An empty
				// SubFields list returns false without looping.
				if (SubFields.Count >= 1 && SubFields.Count <= 999)
				{
					foreach (SubField aSample in SubFields)
					{
						if (aSample.InformationItems.Count != 3)
						{
							return false;
						}
					}
					return true;
				}
				return false;
			}
		}

		#endregion

		private void RefineInfoItems()
		{
			foreach (SubField aSample in SubFields)
			{
				// Index 0 is wrapped as CLX, 1 as CLY and 2 as CLT. Each wrap happens only when
				// InfoItemTagPresent is true for that index.
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 0))
				{
					aSample.InformationItems[0] = new InformationItem(aSample.InformationItems[0], new Info_09_343_CLX_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 1))
				{
					aSample.InformationItems[1] = new InformationItem(aSample.InformationItems[1], new Info_09_343_CLY_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 2))
				{
					aSample.InformationItems[2] = new InformationItem(aSample.InformationItems[2], new Info_09_343_CLT_2011());
				}
			}
		}

		public override void Test()
		{
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
			// If the shape check fails, the method returns here, so positional item checks never
			// meet a subfield without exactly three items.
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
		}
	}
}
