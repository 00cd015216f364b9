/*
 * Checks a tagged field made of subfields with five information items each. The constructor takes
 * over a generic TaggedField, sets its description and mnemonic, and replaces each item at
 * positions 0 to 4 with one carrying an Info_09_342 description. Test adds the count results, and
 * it goes on to TestInfoItems only when ProperShape confirms the 1 to 999 subfield range and the
 * five items per subfield.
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
	/// Five XmlInclude entries, one for each wrapper type used in RefineInfoItems.
	/// </summary>
	[XmlInclude(typeof (Info_09_342_X1D_2011))]
	[XmlInclude(typeof (Info_09_342_X2D_2011))]
	[XmlInclude(typeof (Info_09_342_Y1D_2011))]
	[XmlInclude(typeof (Info_09_342_Y2D_2011))]
	[XmlInclude(typeof (Info_09_342_TPD_2011))]
	public class Field_09_342_CLD_An2011 : TaggedField
	{
		public Field_09_342_CLD_An2011()
		{
		}

		/// <summary>
		/// The metadata is set before RefineInfoItems, and both run only on this path, not on the
		/// parameterless constructor.
		/// </summary>
		public Field_09_342_CLD_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "EFS Creases and Linear Discontinuities";
			Mnemonic = "CLD";
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			CondCode = eCondition.Dependent;
			RefineInfoItems();
		}

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Both limits are inclusive. A subfield count of 0 or 1000 fails before any
				// subfield is examined; otherwise the first subfield without exactly five items
				// ends the loop with false.
				if (SubFields.Count >= 1 && SubFields.Count <= 999)
				{
					foreach (SubField aSample in SubFields)
					{
						if (aSample.InformationItems.Count != 5)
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
				// The mapping is X1D, Y1D, X2D, Y2D, then TPD at index 4. Each index is wrapped
				// only if InfoItemTagPresent finds its tag, so a subfield can end up partly
				// wrapped.
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 0))
				{
					aSample.InformationItems[0] = new InformationItem(aSample.InformationItems[0], new Info_09_342_X1D_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 1))
				{
					aSample.InformationItems[1] = new InformationItem(aSample.InformationItems[1], new Info_09_342_Y1D_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 2))
				{
					aSample.InformationItems[2] = new InformationItem(aSample.InformationItems[2], new Info_09_342_X2D_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 3))
				{
					aSample.InformationItems[3] = new InformationItem(aSample.InformationItems[3], new Info_09_342_Y2D_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 4))
				{
					aSample.InformationItems[4] = new InformationItem(aSample.InformationItems[4], new Info_09_342_TPD_2011());
				}
			}
		}

		public override void Test()
		{
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 5);
			// TestInfoItems expects the five positional items, so a misshapen field stops after
			// the base and count checks.
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
		}
	}
}
