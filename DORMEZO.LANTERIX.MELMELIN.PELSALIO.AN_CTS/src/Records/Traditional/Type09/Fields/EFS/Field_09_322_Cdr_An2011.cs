/*
 * Describes a repeating four-item field whose items get CIX, DIX, MNRC and MXRC descriptions by
 * position. The field has a proper shape only when at least one subfield exists and every subfield
 * holds exactly four items. Test reapplies the mapping before its base, count and positional
 * checks, so the checks see the descriptions from whichever RefineInfoItems override the instance
 * has.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{

    [System.Xml.Serialization.XmlInclude(typeof(Info_09_322_DIX_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_322_CIX_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_322_MNRC_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_322_MXRC_2011))]
	public class Field_09_322_CDR_An2011 : TaggedField
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one sets no metadata and
		/// relabels nothing.
		/// </summary>
		public Field_09_322_CDR_An2011()
        { 
        }
		public Field_09_322_CDR_An2011(TaggedField baseField)
			: base(baseField)
		{
			ContentDescription = "EFS Core-Delta Ridge Counts";
			Mnemonic = "CDR";
			CondCode = eCondition.Optional;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			RefineInfoItems();
		}

		/// <summary>
		/// One subfield of three items fails; three subfields of four items each pass.
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				if (SubFields.Count >= 1)
				{
					foreach (SubField subField in SubFields)
					{
						if (subField.InformationItems.Count != 4)
						{
							return false;
						}
					}
					return true;
				}
				return false;
			}
		}

		protected virtual void RefineInfoItems()
		{
            foreach (SubField subField in SubFields)
            {
                // Index 0 is CIX and index 1 is DIX, the reverse of the attribute order above.
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_322_CIX_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_322_DIX_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_322_MNRC_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_322_MXRC_2011());
                }
            }
		}

		public override void Test()
		{
			// Relabels again before testing, wrapping each present item in a new InformationItem
			// with a new description object.
			RefineInfoItems();
			base.Test();
			Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1U));
			// Passes 4 and a list holding only 4, in step with ProperShape's exact count of four.
			SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 4u, new List<uint> { 4u }, 0u);
			if (!ProperShape)
			{
			}
			else
			{
				TestInfoItems();
			}
		}


    }

}
