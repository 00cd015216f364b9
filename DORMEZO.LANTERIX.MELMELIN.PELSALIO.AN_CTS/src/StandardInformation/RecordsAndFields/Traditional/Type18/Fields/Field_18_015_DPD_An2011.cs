/*
 * Wraps the mandatory DNA profile data field, a single subfield of five information items, each
 * given a typed description by position. Position 1 goes through the overridable RefineRes so that
 * a subclass can substitute its description. Test records the item-count result for all subfields
 * and runs the per-item tests only when ProperShape finds one subfield with five items.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
	using System.Collections.Generic;
	using System.Linq;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

	using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
	using XmlInclude = System.Xml.Serialization.XmlIncludeAttribute;

	[XmlInclude(typeof(Info_18_015_RES_2011))]
	[XmlInclude(typeof(Info_18_015_PTP_2011))]
	[XmlInclude(typeof(Info_18_015_PRF_2011))]
	[XmlInclude(typeof(Info_18_015_SUP_2011))]
	[XmlInclude(typeof(Info_18_015_DPC_2011))]
	public class Field_18_015_DPD_An2011 : TaggedField
	{
		#region Constructors and Destructor

		public Field_18_015_DPD_An2011()
			: base()
		{
		}

		public Field_18_015_DPD_An2011(TaggedField baseField)
			: base(baseField)
		{
			this.ContentDescription = "DNA Profile Data";
			this.Mnemonic = "DPD";
			this.CondCode = eCondition.Mandatory;
			this.Structure = eFieldStructure.MutipleInformationItems;

			this.RefineInfoItems();
		}

		#endregion Constructors and Destructor

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Two subfields fail this check, and so does one subfield with four or six items.
				return (this.SubFields.Count == 1) && (this.SubFields.ToList().All(sf => sf.InformationItems.Count == 5));
			}
		}

		#endregion Properties

		#region Methods

		public override void Test()
		{
			base.Test();

			// Expects five items, with 2, 4 and 5 passed as the optional list.
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new List<uint>() { 2, 4, 5 });

			if (!this.ProperShape)
			{
				return;
			}

			// Reached only after the shape check passes, so the item tests see exactly five items.
			this.TestInfoItems();
		}

		/// <summary>
		/// Virtual and called from the constructor, so an override runs before any derived
		/// constructor body. It is reached only when the tag at position 1 is present.
		/// </summary>
		protected virtual void RefineRes(ISubField sf)
		{
			sf.InformationItems[1] = new InformationItem(
				sf.InformationItems[1], new Info_18_015_RES_2011());
		}

		protected void RefineInfoItems()
		{
			foreach (Library_AN.Fields.SubField sf in this.SubFields.ToList())
			{
				// Positions 0, 2, 3 and 4 get PTP, PRF, SUP and DPC; an absent tag leaves that
				// item as parsed.
				if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
				{
					sf.InformationItems[0] = new InformationItem(
						sf.InformationItems[0], new Info_18_015_PTP_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
				{
					this.RefineRes(sf);
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
				{
					sf.InformationItems[2] = new InformationItem(
						sf.InformationItems[2], new Info_18_015_PRF_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
				{
					sf.InformationItems[3] = new InformationItem(
						sf.InformationItems[3], new Info_18_015_SUP_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
				{
					sf.InformationItems[4] = new InformationItem(
						sf.InformationItems[4], new Info_18_015_DPC_2011());
				}
			}
		}

		#endregion Methods
	}
}
