/*
 * Models field 900 of a type-98 record as a mandatory field made of repeating subfields, each
 * expected to hold five information items. The copy constructor fills in the field's fixed
 * description and then calls RefineInfoItems, which replaces each subfield's items by position
 * with tagged items carrying their own item descriptions. Test repeats that refinement before
 * running the base checks, the subfield and item-count checks and the per-item tests.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using TaggedInformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.Fields
{
	/// <summary>
	/// XmlInclude lets XmlSerializer handle these item description types when they are stored under
	/// a base-typed member.
	/// </summary>
	[XmlInclude(typeof(Info_98_900_EVR_2011))]
	[XmlInclude(typeof(Info_98_900_EVT_2011))]
	[XmlInclude(typeof(Info_98_900_IID_2011))]
	[XmlInclude(typeof(Info_98_900_AGT_2011))]
	[XmlInclude(typeof(Info_98_900_OLD_2011))]
	public class Field_98_900_An2011 : TaggedField
	{
		/// <summary>
		/// Does no refining, so items stay generic until Test or the copy constructor runs
		/// RefineInfoItems.
		/// </summary>
		public Field_98_900_An2011()
		{
		}

		public Field_98_900_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Audit Log";
			Mnemonic = "ALF";
			CondCode = Library_AN.Enumerations.eCondition.Mandatory;
			Structure = Library_AN.Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get
			{
				// Both conditions must hold: a single subfield with four items makes the shape
				// improper, and so does having no subfields at all.
				return (SubFields.Count >= 1 && SubFields.ToList().All(sf => sf.InformationItems.Count == 5));
			}
		}

		public override void Test()
		{
			// Refining first means the item tests below see the typed descriptions even on an
			// instance built with the parameterless constructor.
			RefineInfoItems();

			base.Test();

			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountGreaterThanEqual(this, 1));

			TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 5, new System.Collections.Generic.List<uint>{2, 5}, 0);
			TestInfoItems();
		}

		private void RefineInfoItems()
		{
			// Only items inside each subfield are replaced, not the subfields themselves.
			foreach (SubField subField in SubFields.ToList())
				{
				// Mapping is purely by position: item 0 gets EVT, 1 EVR, 2 IID, 3 AGT and 4 OLD,
				// and each index is wrapped only when the helper reports it present.
				if (SubFieldUtilities.InfoItemTagPresent(subField, 0)) subField.InformationItems[0] = new TaggedInformationItem(subField.InformationItems[0], new Info_98_900_EVT_2011());
				if (SubFieldUtilities.InfoItemTagPresent(subField, 1)) subField.InformationItems[1] = new TaggedInformationItem(subField.InformationItems[1], new Info_98_900_EVR_2011());
				if (SubFieldUtilities.InfoItemTagPresent(subField, 2)) subField.InformationItems[2] = new TaggedInformationItem(subField.InformationItems[2], new Info_98_900_IID_2011());
				if (SubFieldUtilities.InfoItemTagPresent(subField, 3)) subField.InformationItems[3] = new TaggedInformationItem(subField.InformationItems[3], new Info_98_900_AGT_2011());
				if (SubFieldUtilities.InfoItemTagPresent(subField, 4)) subField.InformationItems[4] = new TaggedInformationItem(subField.InformationItems[4], new Info_98_900_OLD_2011());

				}
		}
	}
}
