/*
 * Wraps a tagged field whose single subfield holds seven information items, and attaches a typed
 * description to each item by its position. Building from a parsed field copies it through the
 * base constructor, sets the field's metadata and then refines the items. Test runs the base
 * checks and records an item-count check over all subfields. It reaches the per-item tests only
 * when ProperShape holds.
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

	/// <summary>
	/// Each description type that RefineInfoItems assigns is listed here, so XML serialization of
	/// the field can handle the derived types its items hold.
	/// </summary>
	[XmlInclude(typeof(Info_18_009_SID_2011))]
	[XmlInclude(typeof(Info_18_009_PMI_2011))]
	[XmlInclude(typeof(Info_18_009_PMS_2011))]
	[XmlInclude(typeof(Info_18_009_PID_2011))]
	[XmlInclude(typeof(Info_18_009_FID_2011))]
	[XmlInclude(typeof(Info_18_009_MID_2011))]
	[XmlInclude(typeof(Info_18_009_PCM_2011))]
	public class Field_18_009_PED_An2011 : TaggedField
	{
		#region Constructors and Destructor

		/// <summary>
		/// Leaves the metadata unset and the items unrefined; XML deserialization needs a public
		/// parameterless constructor.
		/// </summary>
		public Field_18_009_PED_An2011()
			: base()
		{
		}

		public Field_18_009_PED_An2011(TaggedField baseField)
			: base(baseField)
		{
			this.ContentDescription = "Pedigree Information";
			this.Mnemonic = "PED";
			this.CondCode = eCondition.Optional;
			this.Structure = eFieldStructure.MutipleInformationItems;

			// This call must follow base(baseField), which supplies the subfields being refined.
			this.RefineInfoItems();
		}

		#endregion Constructors and Destructor

		#region Properties

		public override bool ProperShape
		{
			get
			{
				// Requires exactly one subfield with exactly seven items, so a field with two
				// subfields of seven items each still fails.
				return (this.SubFields.Count == 1) && (this.SubFields.ToList().All(sf => sf.InformationItems.Count == 7));
			}
		}

		#endregion Properties

		#region Methods

		public override void Test()
		{
			base.Test();

			// Expects seven items, with 5, 6 and 7 passed as the optional list; this result is
			// recorded even when the shape check below fails.
			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 7, new List<uint>() { 5, 6, 7 });

			// Returns before the item-level tests, so they run only on the one-subfield,
			// seven-item layout.
			if (!this.ProperShape)
			{
				return;
			}

			this.TestInfoItems();
		}

		protected void RefineInfoItems()
		{
			// The foreach casts each subfield to SubField, so any other ISubField implementation
			// would throw InvalidCastException here.
			foreach (Library_AN.Fields.SubField sf in this.SubFields.ToList())
			{
				// A position is replaced only when its tag is present, so a missing item keeps its
				// original untyped object; positions 0 to 6 map to PID, PMI, PMS, SID, FID, MID
				// and PCM in that order.
				if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
				{
					sf.InformationItems[0] = new InformationItem(
						sf.InformationItems[0], new Info_18_009_PID_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
				{
					sf.InformationItems[1] = new InformationItem(
						sf.InformationItems[1], new Info_18_009_PMI_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
				{
					sf.InformationItems[2] = new InformationItem(
						sf.InformationItems[2], new Info_18_009_PMS_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
				{
					sf.InformationItems[3] = new InformationItem(
						sf.InformationItems[3], new Info_18_009_SID_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
				{
					sf.InformationItems[4] = new InformationItem(
						sf.InformationItems[4], new Info_18_009_FID_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 5))
				{
					sf.InformationItems[5] = new InformationItem(
						sf.InformationItems[5], new Info_18_009_MID_2011());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 6))
				{
					sf.InformationItems[6] = new InformationItem(
						sf.InformationItems[6], new Info_18_009_PCM_2011());
				}
			}
		}

		#endregion Methods
	}
}
