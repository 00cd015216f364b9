using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.Fields
{
	/// <summary>
	/// Indicates the time based length of all of the audio content for the physical media object in 11.012 (PMO).
	/// </summary>
	[XmlInclude(typeof (Info_11_011_TSM_2013))]
	[XmlInclude(typeof (Info_11_011_CBY_2013))]
	[XmlInclude(typeof (Info_11_011_TIM_2013))]
	public class Field_11_011_An2013 : TaggedField
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of Field_11_011_An2013.
		/// </summary>
		public Field_11_011_An2013()
		{
		}

		/// <summary>
		/// Creates an instance of Field_11_011_An2013 and copies its field_level values from baseField.
		/// </summary>
		/// <param name="baseField">   The field containing the field_level values to be copied into this object.</param>
		public Field_11_011_An2013(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Total Recording Duration";
			Mnemonic = "TRD";
			CondCode = eCondition.Mandatory;
			Structure = eFieldStructure.MutipleInformationItems;
			// Runs after base(baseField) has copied the subfields it rewrites. The parameterless
			// constructor leaves metadata and items unrefined.
			RefineInfoItems();
		}

		#endregion

		/// <summary>
		/// Gets a bool expressing whether ot not this field is properly shaped so that tests may be performed on the
		/// field safely.
		/// </summary>
		public override bool ProperShape
		{
			// Three is the number of items RefineInfoItems reaches by position.
			get { return FieldLevelTester.ProperShapeInfoItems(this, 3); }
		}

		/// <summary>
		/// Searches InformationItems for information items with certain tags and replaces each of those with an
		/// instance of an information_item_level class best suited to test the content of each.  This method,
		/// many times, but not for this Type-11 Family of Audio Records, will result in invalid SubFields that should
		/// then be removed from the record and replaced with more subField_level instances tailored to the
		/// content for testing.
		/// </summary>
		protected virtual void RefineInfoItems()
		{
			// Only the first subfield is refined. Index n holds item n+1, so TIM is item 1, CBY
			// item 2 and TSM item 3.
			SubField subField = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
				subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
					new Info_11_011_TIM_2013());
			if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
				subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
					new Info_11_011_CBY_2013());
			if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
				subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
					new Info_11_011_TSM_2013());
		}

		/// <summary>
		/// The 'set of tests performed on any Traditional Field and each of its descendents.
		/// </summary>
		/// <seealso cref="Field.Test()"/>
		/// <seealso cref="Field.Results"/>
		public override void Test()
		{
			base.Test();
			// All three items are optional. The count result is added before the shape check so a
			// malformed field still reports it; only the item tests are skipped.
			Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 3));
			if (!ProperShape) return;
			TestInfoItems();
		}
	}
}
