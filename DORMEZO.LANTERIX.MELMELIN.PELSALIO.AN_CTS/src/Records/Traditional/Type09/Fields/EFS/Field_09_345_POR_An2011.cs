/*
 * Checks an optional tagged field whose subfields each hold two information items. The field
 * allows up to 9999 subfields, a wider range than the other fields here. The constructor wraps
 * items 0 and 1 with Info_09_345 descriptions, and Test runs TestInfoItems only when ProperShape
 * holds.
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
	[XmlInclude(typeof (Info_09_345_POX_2011))]
	[XmlInclude(typeof (Info_09_345_POY_2011))]
	public class Field_09_345_POR_An2011 : TaggedField
	{
		public Field_09_345_POR_An2011()
		{
		}

		public Field_09_345_POR_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "EFS Pores";
			Mnemonic = "POR";
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			// This field is marked Optional, whereas the 340 to 343 fields are marked Dependent.
			CondCode = eCondition.Optional;
			RefineInfoItems();
		}

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Bounds are inclusive: 9999 subfields of two items each pass, while 10000
				// subfields, or any subfield with one item, fail.
				if (SubFields.Count >= 1 && SubFields.Count <= 9999)
				{
					foreach (SubField aSample in SubFields)
					{
						if (aSample.InformationItems.Count != 2)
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
				// Index 0 becomes POX and index 1 becomes POY, but only where InfoItemTagPresent
				// finds the tag.
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 0))
				{
					aSample.InformationItems[0] = new InformationItem(aSample.InformationItems[0], new Info_09_345_POX_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 1))
				{
					aSample.InformationItems[1] = new InformationItem(aSample.InformationItems[1], new Info_09_345_POY_2011());
				}
			}
		}

		public override void Test()
		{
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9999));
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 2);
			if (!ProperShape)
			{
				return;
			}
			// This is reached only when every subfield has exactly two items.
			TestInfoItems();
		}
	}
}
