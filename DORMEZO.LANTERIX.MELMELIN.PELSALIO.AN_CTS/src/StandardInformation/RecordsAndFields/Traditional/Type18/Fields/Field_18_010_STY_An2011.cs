/*
 * Wraps the mandatory tagged field whose single subfield has two items. Item 0 gets its
 * description through the overridable RefineSct and item 1 gets the SMO description. Test records
 * the item-count result and runs the item tests only when ProperShape confirms one subfield with
 * two items.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18.Fields
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;

	using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;
	using XmlInclude = System.Xml.Serialization.XmlIncludeAttribute;

	[XmlInclude(typeof(Info_18_010_SCT_2011))]
	[XmlInclude(typeof(Info_18_010_SMO_2011))]
	public class Field_18_010_STY_An2011 : TaggedField
	{
		#region Constructors and Destructor

		public Field_18_010_STY_An2011()
			: base()
		{
		}

		public Field_18_010_STY_An2011(TaggedField baseField)
			: base(baseField)
		{
			this.ContentDescription = "Sample Type";
			this.Mnemonic = "STY";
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
				// Requires exactly one subfield with exactly two items.
				return (this.SubFields.Count == 1) && (this.SubFields.ToList().All(sf => sf.InformationItems.Count == 2));
			}
		}

		#endregion Properties

		#region Methods

		public override void Test()
		{
			base.Test();

			// Expects two items, with 2 passed as the optional list.
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, new List<uint>() { 2 });

			if (!this.ProperShape)
			{
				return;
			}

			this.TestInfoItems();
		}

		/// <summary>
		/// Virtual so that a subclass can swap the description of item 0. It is called from the
		/// constructor, so an override runs before the derived constructor body and cannot rely on
		/// state that body sets.
		/// </summary>
		protected virtual void RefineSct(ISubField sf)
		{
			sf.InformationItems[0] = new InformationItem(
				sf.InformationItems[0], new Info_18_010_SCT_2011());
		}

		protected void RefineInfoItems()
		{
			foreach (Library_AN.Fields.SubField sf in this.SubFields.ToList())
			{
				if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
				{
					this.RefineSct(sf);
				}
				// Item 1 always gets the 2011 SMO description, whatever RefineSct chose for item
				// 0.
				if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
				{
					sf.InformationItems[1] = new InformationItem(
						sf.InformationItems[1], new Info_18_010_SMO_2011());
				}
			}
		}

		#endregion Methods
	}
}
