/*
 * Validates the optional field 10.051 under the 2013 rules. The copy constructor sets metadata and
 * wraps items 0, 1 and 2 of every subfield with the RSU, RSM and RSO descriptors. Test runs the
 * base checks and records a count result that treats all three items as optional. It runs the
 * per-item tests only for a proper shape.
 */
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using FieldLevelTester = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_051_RSU_2013)), XmlInclude(typeof (Info_10_051_RSM_2013)), XmlInclude(typeof (Info_10_051_RSO_2013))]
	public class Field_10_051_RSP_An2013 : TaggedField
	{
		#region  Constructors 

		public Field_10_051_RSP_An2013()
		{
		}

		public Field_10_051_RSP_An2013(TaggedField baseField)
			: base(baseField)
		{
			ContentDescription = "Ruler or Scale Presence";
			Mnemonic = "RSP";
			CondCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eCondition.Optional;
			Structure = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations.eFieldStructure.MutipleInformationItems;
			RefineInfoItems();
		}

		#endregion

		#region  Base Class property Overrides 

		public override bool ProperShape
		{
			// Computed inline rather than through FieldLevelTester. It is true only for exactly
			// one subfield holding exactly three items, so two subfields, or one subfield with two
			// items, give false.
			get { return ((SubFields.Count == 1) && (SubFields.All(sf => sf.InformationItems.Count == 3))); }
		}

		#endregion

		#region  Implemented Virtual Functions

		/// <summary>
		/// Private and non-virtual. Unlike the other fields here, it loops over every subfield
		/// rather than only the first, so an empty subfield list simply refines nothing.
		/// </summary>
		private void RefineInfoItems()
		{
			foreach (SubField sf in SubFields)
			{
				if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
				{
					sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_051_RSU_2013());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
				{
					sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_051_RSM_2013());
				}
				if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
				{
					sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_10_051_RSO_2013());
				}
			}
		}

		#endregion

		public override void Test()
		{
			base.Test();
			Results.Add(FieldLevelTester.InfoItemCountAllOptional(this, 3));
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
		}
	}
}
