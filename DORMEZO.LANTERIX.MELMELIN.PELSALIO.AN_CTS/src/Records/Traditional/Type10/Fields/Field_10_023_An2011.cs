/*
 * Validates field 10.023 under the 2011 rules, where information item 0 takes a PAC descriptor and
 * item 1 a VSD descriptor. Test re-runs RefineInfoItems, then the base checks and an item-count
 * check. Only for a proper two-item shape does it go on to the VSD dependency check and then the
 * per-item tests.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using FieldLevelTester = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts.FieldLevelTester;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
	[XmlInclude(typeof (Info_10_023_VSD)), XmlInclude(typeof (Info_10_023_PAC_2011))]
	public class Field_10_023_An2011 : TaggedField
	{
		#region  Constructors 

		public Field_10_023_An2011()
		{
		}

		public Field_10_023_An2011(TaggedField baseField)
			: base(baseField)
		{
			ContentDescription = "Photo Acquisition Source";
			Mnemonic = "PAS";
			CondCode = eCondition.Dependent;
			Structure = eFieldStructure.MutipleInformationItems;
			RefineInfoItems();
		}

		#endregion

		#region  Base Class property Overrides 

		public override bool ProperShape
		{
			get { return (FieldLevelTester.ProperShapeInfoItems(this, 2)); }
		}

		#endregion

		#region  Re-implemented Virtual Functions

		protected virtual void RefineInfoItems()
		{
			SubField sf = SubFields[0];
			if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
			{
				sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_023_PAC_2011());
			}
			// Uses the overload that takes the field plus subfield and item indexes, here checking
			// item 1 of subfield 0.
			if (SubFieldUtilities.InfoItemTagPresent(this, 0, 1))
			{
				sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_023_VSD());
			}
		}

		#endregion

		public override void Test()
		{
			// Refines again before testing, so descriptors are attached even when the field was
			// built with the parameterless constructor, which does not refine. Because the call is
			// virtual, a Field_10_023_An2013 runs its 2013 override here.
			RefineInfoItems();
			base.Test();
			Results.Add(FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 2, new List<uint> {2}));
			if (!ProperShape)
			{
				return;
			}
			InfoItemDependentVsd();
			TestInfoItems();
		}

		/// <summary>
		/// Adds one result only when item 1 is neither null nor empty: Pass if item 0's value is
		/// exactly "VENDOR", Fail otherwise. A missing item 0 or an empty item 1 adds nothing.
		/// </summary>
		public void InfoItemDependentVsd()
		{
			InformationItem sf10023pas = SubFieldUtilities.GetInformationItemAt(this, 0, 0);
			if (sf10023pas == null)
			{
				return;
			}
			string pacValue = sf10023pas.GetValueString(false);
			// String.Equals is ordinal and case-sensitive, so a value of "vendor" or "VENDOR "
			// yields Fail.
			bool pacIsVendor = pacValue.Equals("VENDOR");
			var msg = "VSD Present, So PAC Equals 'VENDOR'";
			bool vsdIsPresent = !SubFieldUtilities.InformationItemIsNullOrEmpty(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils.SubFieldUtilities.GetInformationItemAt(this, 0, 1));
			if (vsdIsPresent)
			{
				Results.Add(new Result(eLevel.Field, "10.023-PAS-VSD-Dependent", (pacIsVendor) ? eResult.Pass : eResult.Fail, msg));
			}
		}
	}
}
