/*
 * Checks a tagged field whose subfields each carry four information items. Construction copies a
 * generic TaggedField, labels it, and rewraps each item by its index with an Info_09_341
 * description. Test records the subfield count range and the four-item requirement, then runs the
 * per-item checks only when ProperShape holds.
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
	/// These four XmlInclude entries match the four wrapper types that RefineInfoItems assigns, so
	/// XmlSerializer can handle each one.
	/// </summary>
	[XmlInclude(typeof (Info_09_341_X1C_2011))]
	[XmlInclude(typeof (Info_09_341_X2C_2011))]
	[XmlInclude(typeof (Info_09_341_Y1C_2011))]
	[XmlInclude(typeof (Info_09_341_Y2C_2011))]
	public class Field_09_341_INR_An2011 : TaggedField
	{
		/// <summary>
		/// The parameterless form exists for serialization and skips the metadata and the
		/// rewrapping.
		/// </summary>
		public Field_09_341_INR_An2011()
		{
		}

		public Field_09_341_INR_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "EFS Incipient Ridges";
			Mnemonic = "INR";
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			CondCode = eCondition.Dependent;
			RefineInfoItems();
		}

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Example: 999 subfields of four items each gives true, while a single subfield
				// with three items gives false.
				if (SubFields.Count >= 1 && SubFields.Count <= 999)
				{
					foreach (SubField aSample in SubFields)
					{
						if (aSample.InformationItems.Count != 4)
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
				// Indices map in the order X1C, Y1C, X2C, Y2C. Any index whose tag
				// InfoItemTagPresent reports absent keeps its unwrapped item.
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 0))
				{
					aSample.InformationItems[0] = new InformationItem(aSample.InformationItems[0], new Info_09_341_X1C_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 1))
				{
					aSample.InformationItems[1] = new InformationItem(aSample.InformationItems[1], new Info_09_341_Y1C_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 2))
				{
					aSample.InformationItems[2] = new InformationItem(aSample.InformationItems[2], new Info_09_341_X2C_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(aSample, 3))
				{
					aSample.InformationItems[3] = new InformationItem(aSample.InformationItems[3], new Info_09_341_Y2C_2011());
				}
			}
		}

		public override void Test()
		{
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 999));
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 4);
			// Skipping here keeps TestInfoItems from running when some subfield has more or fewer
			// than four items.
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
		}
	}
}
