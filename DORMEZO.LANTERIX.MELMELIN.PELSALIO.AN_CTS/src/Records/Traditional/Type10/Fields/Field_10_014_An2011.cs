/*
 * Validates the Type-10 field 10.014 under the 2011 rules. The copy constructor sets the field
 * metadata, then wraps each of up to five information items of the first subfield with its own
 * item descriptor. Test runs the base checks and records an item-count result. It runs the
 * per-item tests only when the shape check with count 5 passes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using FieldLevelTester = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	/// <summary>
	/// Registers the descriptor types attached in RefineInfoItems with the XML serializer, which
	/// needs them wherever only a base type is declared.
	/// </summary>
	[XmlInclude(typeof (Info_10_014_LHC_2011)), XmlInclude(typeof (Info_10_014_BBC_2011)), XmlInclude(typeof (Info_10_014_RHC_2011)), XmlInclude(typeof (Info_10_014_TVC_2011)), XmlInclude(typeof (Info_10_014_BVC_2011))]
	public class Field_10_014_An2011 : TaggedField
	{
		#region  Constructors 

		public Field_10_014_An2011()
		{
		}

		public Field_10_014_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "Face Image Bounding Box Coordinates in Full Image";
			Mnemonic = "FIP";
			CondCode = eCondition.Dependent;
			Structure = eFieldStructure.MutipleInformationItems;
			// Called last and virtually, so a Field_10_014_An2013 runs its 2013 override here,
			// before its own constructor body runs.
			RefineInfoItems();
		}

		#endregion

		#region  Base Class property Overrides 

		public override bool ProperShape
		{
			get { return (FieldLevelTester.ProperShapeInfoItems(this, 5)); }
		}

		#endregion

		#region  Re-implemented Virtual Functions

		protected virtual void RefineInfoItems()
		{
			// Only the first subfield is refined, so the indexer needs at least one subfield.
			SubField sf = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
			{
				sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_014_LHC_2011());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
			{
				sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_014_RHC_2011());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
			{
				sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_10_014_TVC_2011());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
			{
				sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_10_014_BVC_2011());
			}
			if (SubFieldUtilities.InfoItemTagPresent(sf, 4))
			{
				sf.InformationItems[4] = new InformationItem(sf.InformationItems[4], new Info_10_014_BBC_2011());
			}
		}

		#endregion

		public override void Test()
		{
			base.Test();
			var optionalInfoItems = new List<uint> {5};
			Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 5, optionalInfoItems));
			// Stops before the per-item tests when the shape check with count 5 fails, so
			// TestInfoItems never sees a mis-shaped field.
			if (!ProperShape)
			{
				return;
			}
			TestInfoItems();
		}
	}
}
