/*
 * Describes a repeating ten-item field in a 2011 form and a 2013 form that differs only in the
 * description given to index 6. Both copying constructors run through the 2011 one, which sets
 * metadata and then calls the virtual RefineInfoItems. C# dispatches a virtual call made in a
 * constructor to the most derived override, so a 2013 instance gets the 2013 mapping before its
 * own empty constructor body runs. Test adds base checks, a subfield-count result and item-count
 * checks, then runs the positional item checks only when ProperShape holds.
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
    /// <summary>
    /// Each of the ten description types the mapping assigns is listed, so XmlSerializer can handle
    /// every item this field can produce.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUU_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUL_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUR_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DXC_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DYC_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUP_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DLF_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DRT_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DTP_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_RPU_2011))]
	public class Field_09_321_DEL_An2011 : TaggedField
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one sets no metadata and
		/// relabels nothing.
		/// </summary>
		public Field_09_321_DEL_An2011() { }

		public Field_09_321_DEL_An2011(TaggedField baseField)
			: base(baseField)
		{
			ContentDescription = "EFS Deltas";
			Mnemonic = "DEL";
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			CondCode = eCondition.Dependent;
			// Runs last, after the base constructor has supplied the subfields; on a 2013 instance
			// this call reaches the override.
			RefineInfoItems();
		}

		/// <summary>
		/// False when there are no subfields or when any subfield has other than exactly ten items;
		/// subfields holding 10 and 9 items fail on the second, which stops the positional checks
		/// in Test.
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				if (SubFields.Count <= 0)
				{
					return false;
				}

				foreach (SubField subField in SubFields)
				{
					if (subField.InformationItems.Count != 10)
					{
						return false;
					}
				}

				return true;
			}
		}

		protected virtual void RefineInfoItems()
		{
			// Position decides the description: 0 DXC, 1 DYC, 2 DUP, 3 DLF, 4 DRT, 5 DTP, 6 RPU, 7
			// DUU, 8 DUL, 9 DUR. This differs from the order of the attributes above. Each index
			// has its own InfoItemTagPresent guard, so one index failing it does not stop the
			// others from being replaced.
			foreach (SubField subField in SubFields)
			{
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_321_DXC_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_321_DYC_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_321_DUP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_321_DLF_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                {
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_09_321_DRT_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
                {
                    subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_09_321_DTP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6))
                {
                    subField.InformationItems[6] = new InformationItem(subField.InformationItems[6], new Info_09_321_RPU_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 7))
                {
                    subField.InformationItems[7] = new InformationItem(subField.InformationItems[7], new Info_09_321_DUU_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 8))
                {
                    subField.InformationItems[8] = new InformationItem(subField.InformationItems[8], new Info_09_321_DUL_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 9))
                {
                    subField.InformationItems[9] = new InformationItem(subField.InformationItems[9], new Info_09_321_DUR_2011());
                }
			}
		}

		public override void Test()
		{

			base.Test();

			// Records a result for the rule of at least one subfield, the same lower bound
			// ProperShape applies.
			Results.Add(FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1U));

			// Applied to every subfield with the values 10 and the list 3 through 10. ProperShape
			// accepts only exactly ten, so a subfield with fewer items blocks TestInfoItems
			// whatever this check reports.
			SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 10u, new List<uint> { 3u, 4u, 5u, 6u, 7u, 8u, 9u, 10u }, 0u);

			// The positional checks assume all ten slots exist, so they run only on a proper
			// shape.
			if (!ProperShape)
			{
			}
			else
			{
				TestInfoItems();
			}
		}
	}

	/// <summary>
	/// This list differs from the 2011 list only by RPU_2013 in place of RPU_2011, matching the one
	/// index the override changes. ProperShape and Test are inherited unchanged.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUR_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DLF_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DXC_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DYC_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUP_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DTP_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DRT_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_RPU_2013))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUU_2011))]
	[System.Xml.Serialization.XmlInclude(typeof(Info_09_321_DUL_2011))]
	public class Field_09_321_DEL_An2013 : Field_09_321_DEL_An2011
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one sets nothing.
		/// </summary>
		public Field_09_321_DEL_An2013() { }

		public Field_09_321_DEL_An2013(TaggedField baseField)
			: base(baseField)
		{
		}

		/// <summary>Refines the information items.</summary>
		protected override void RefineInfoItems()
		{
			// Uses the same positions as the 2011 mapping except index 6. This override does not
			// call the base method, so a change to any other index has to be made in both methods.
			foreach (SubField subField in base.SubFields)
			{
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                {
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_321_DXC_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                {
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_321_DYC_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                {
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_321_DUP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                {
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_321_DLF_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                {
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_09_321_DRT_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
                {
                    subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_09_321_DTP_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 6))
                {
                    // This is the only position whose description differs from the 2011 class.
                    subField.InformationItems[6] = new InformationItem(subField.InformationItems[6], new Info_09_321_RPU_2013());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 7))
                {
                    subField.InformationItems[7] = new InformationItem(subField.InformationItems[7], new Info_09_321_DUU_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 8))
                {
                    subField.InformationItems[8] = new InformationItem(subField.InformationItems[8], new Info_09_321_DUL_2011());
                }
                if (SubFieldUtilities.InfoItemTagPresent(subField, 9))
                {
                    subField.InformationItems[9] = new InformationItem(subField.InformationItems[9], new Info_09_321_DUR_2011());
                }
			}
        }
	}
}
