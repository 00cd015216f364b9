/*
 * Wraps and tests a field whose subfields each hold up to four information items: SMI, TAC, TSC
 * and TDS, in that order. RefineInfoItems attaches a value descriptor to each item that is
 * present, and Test calls it again before running the checks. The count checks always run, while
 * the conditional, value and per-item checks need ProperShape. Each cross-item check reads items
 * by position through SubFieldUtilities, skips subfields whose needed items are null or empty, and
 * records its outcome on the subfield or item involved. The TSC descriptor comes from the virtual
 * GetTsc, which subclasses override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.AssertTest;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;


using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields

{
	/// <summary>
	/// The attributes let XML serialization handle the four descriptor types that RefineInfoItems
	/// places in items.
	/// </summary>
	[XmlInclude(typeof (Info_10_042_TAC_2011))]
	[XmlInclude(typeof (Info_10_042_TSC_2011))]
	[XmlInclude(typeof (Info_10_042_SMI_2011))]
	[XmlInclude(typeof (Info_10_042_TDS_2011))]
	public class Field_10_042_An2011 : TaggedField
	{
		public Field_10_042_An2011()
		{
		}

		/// <summary>
		/// Only this constructor sets the field metadata and refines the items; the parameterless
		/// one leaves them as they are until Test.
		/// </summary>
		public Field_10_042_An2011(TaggedField baseField) : base(baseField)
		{
			ContentDescription = "SMT Descriptors";
			Mnemonic = "SMD";
			CondCode = eCondition.Dependent;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get
			{
				if (SubFields.Count < 1 || SubFields.Count > 9)
					return false;
				// Shape needs one to four items in every subfield. A subfield outside that range
				// stops the conditional, value and item tests for the whole field.
				return SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount >= 1 && iiCount <= 4);
			}
		}

		/// <summary>
		/// Item 0 is wrapped without a presence check, while items 1 to 3 are wrapped only when
		/// their tag is present, so absent TAC, TSC and TDS positions are left untouched.
		/// </summary>
		private void RefineInfoItems()
		{
			foreach (SubField sf in SubFields)
			{
				sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_10_042_SMI_2011());
				if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
					sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_10_042_TAC_2011());
				if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
					sf.InformationItems[2] = GetTsc(sf.InformationItems[2]);
				if (SubFieldUtilities.InfoItemTagPresent(sf, 3))
					sf.InformationItems[3] = new InformationItem(sf.InformationItems[3], new Info_10_042_TDS_2011());
			}
		}

		/// <summary>
		/// The constructor calls RefineInfoItems, which calls this method virtually, so an override
		/// already applies while the base constructor runs.
		/// </summary>
		protected virtual InformationItem GetTsc(InformationItem ii)
		{
			return new InformationItem(ii, new Info_10_042_TSC_2011());
		}

		public override void Test()
		{
			// Refining here gives descriptors to the items of instances made by the parameterless
			// constructor, which never ran RefineInfoItems.
			RefineInfoItems();
			base.Test();
			Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
			// Subfield and item counts are recorded before the shape gate, so a badly shaped field
			// still gets them.
			InfoItemCountDependent();

			if (!ProperShape)
				return;
			ConditionalTacTscTds();
			ValueConditionalTsc();
			TestInfoItems();
		}

		/// <summary>
		/// Each subfield with a non-empty SMI gets one Level2 result. An SMI of TATTOO, CHEMICAL,
		/// BRANDED or CUT needs three or four items, and any other SMI needs exactly one. For
		/// example, SCAR with one item passes, and TATTOO with two items fails the 3 to 4 range.
		/// </summary>
		public void InfoItemCountDependent()
		{
			string tname = TestNameFormat("InfoItemCount");
			if (SubFields == null || SubFields.Count == 0)
				return; // NO CHECK POSSIBLE

			foreach (SubField sf in SubFields)
			{
				InformationItem ii0 = SubFieldUtilities.GetInformationItemAt(sf, 0);
				if (SubFieldUtilities.InformationItemIsNullOrEmpty(ii0))
					continue; // NO CHECK POSSIBLE
				string tac = ii0.GetValueString();
				int iiCount = sf.InformationItems.Count;
				List<String> tacTypes = new List<string> {"TATTOO", "CHEMICAL", "BRANDED", "CUT"};
				var t1 = MemberOf(eLevel.Level2, tname, tac, tacTypes.ToArray());
				// Only t1's outcome is used here, to choose the branch; the membership test itself
				// is not added to any results list.
				if (t1.Results == eResult.SUCCESS)
				{
					var t2 = InclusiveRange(eLevel.Level2, tname, (uint) sf.InformationItems.Count, 3, 4);

					string msg1 = string.Format(
						"{0} Specified, So 3 Or 4 Information Items Allowed. {1} Is In Inclusive Range 3 to 4.",
						tac, iiCount);
					sf.Results.Add(new Result(eLevel.Level2, tname, t2.Results, msg1));
				}
				else
				{
					var t3 = Equal(eLevel.Level2, tname, (uint) sf.InformationItems.Count, 1);
					string msg1 = string.Format("TATTOO Types Not Specified, So 1 Information Item Allowed. {0} Equals 1.",
						iiCount);
					sf.Results.Add(new Result(eLevel.Level2, tname, t3.Results, msg1));
				}
			}
		}

		public void ConditionalTacTscTds()
		{
			if (SubFields == null || SubFields.Count == 0)
				return; // NO CHECK POSSIBLE

			foreach (SubField sf in SubFields)
			{
				InformationItem iiSmi = SubFieldUtilities.GetInformationItemAt(sf, 0); 
				bool smiNullOrEmpty = SubFieldUtilities.InformationItemIsNullOrEmpty(iiSmi);
				if (smiNullOrEmpty)
					continue; // NO CHECK POSSIBLE
				string tattooDevelopmentState = iiSmi.GetValueString();

				InformationItem iiTac = SubFieldUtilities.GetInformationItemAt(sf, 1);
				InformationItem iiTsc = SubFieldUtilities.GetInformationItemAt(sf, 2);
				InformationItem iiTds = SubFieldUtilities.GetInformationItemAt(sf, 3);

				// TAC only exists if not 'SCAR' or 'MARK'
				string[] smiSet = {"SCAR", "MARK"};
				// Matching is exact and case-sensitive, so a lower-case scar is treated as a
				// non-member.
				bool smiSetContains = smiSet.Contains(tattooDevelopmentState);
				bool tacPresent = !SubFieldUtilities.InformationItemIsNullOrEmpty(iiTac);
				bool tscPresent = !SubFieldUtilities.InformationItemIsNullOrEmpty(iiTsc);
				bool tdsPresent = !SubFieldUtilities.InformationItemIsNullOrEmpty(iiTds);
				// A result is added in every case except one: SMI is SCAR or MARK and TAC is
				// absent, which adds nothing. The result succeeds only for a non-member SMI with
				// TAC present, so a missing TAC under TATTOO fails, and so does any TAC under
				// SCAR. The TSC check below follows the same rule.
				if (!smiSetContains || tacPresent)
				{
					eResult result = (!smiSetContains && tacPresent) ? eResult.SUCCESS : eResult.FAILURE;
					sf.Results.Add(new Result(eLevel.Level1, "10.042-TAC-Conditional: TAC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.", result, ""));
				}
				if (!smiSetContains || tscPresent)
				{
					eResult result = (!smiSetContains && tscPresent) ? eResult.SUCCESS : eResult.FAILURE;
					sf.Results.Add(new Result(eLevel.Level1, "10.042-TSC-Conditional: TSC Present If And Only If SMI Not Member Of 'SCAR', 'MARK'.", result, ""));
				}
				// TDS is judged only when it is present, and then it fails if SMI is SCAR or MARK.
				if (tdsPresent)
				{
					eResult result = smiSetContains ? eResult.FAILURE : eResult.SUCCESS;
					sf.Results.Add(new Result(eLevel.Level1, "10.042-TSD-Conditional: If TSD Is Present, SMI Not Member Of 'SCAR', 'MARK'.", result, ""));
				}
			}
		}

		/// <summary>
		/// For each subfield with both TAC and TSC non-empty, the TAC value picks a subclass code
		/// list from the 2011 tables. A Level2 result on the TSC item then says whether TSC is in
		/// that list.
		/// </summary>
		public void ValueConditionalTsc()
		{
			if (SubFields == null || SubFields.Count == 0)
				return; // NO CHECK POSSIBLE

			foreach (SubField sf in SubFields)
			{
				InformationItem iiTac = SubFieldUtilities.GetInformationItemAt(sf, 1);
				InformationItem iiTsc = SubFieldUtilities.GetInformationItemAt(sf, 2);

				if (SubFieldUtilities.InformationItemIsNullOrEmpty(iiTac) ||
					SubFieldUtilities.InformationItemIsNullOrEmpty(iiTsc))
					continue; // NO CHECK POSSIBLE

				string tac = iiTac.GetValueString();
				string tsc = iiTsc.GetValueString();
				string tname = "10.042-TSC-ValueDependent";
				string msg = $"TAC Equals {tac}, So TSC Must Be Member Of ";
				List<string> tscList;
				switch (tac)
				{
					case "HUMAN":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesHumanSubClassCodes;
						break;
					case "ANIMAL":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAnimalSubClassCodes;
						break;
					case "PLANT":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesPlantSubClassCodes;
						break;
					case "FLAG":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesFlagSubClassCodes;
						break;
					case "OBJECT":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesObjectSubClassCodes;
						break;
					case "ABSTRACT":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAbstractSubClassCodes;
						break;
					case "SYMBOL":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSymbolSubClassCodes;
						break;
					case "OTHER":
						tscList = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesOtherSubClassCodes;
						break;
					// A TAC outside the eight listed classes leaves tscList null, and the subfield
					// is skipped below without a result.
					default:
						tscList = null;
						break;
				}

				StringBuilder sb = new StringBuilder();
				if (tscList == null)
					continue;
				foreach (string t in tscList)
				{
					sb.Append($"{t},");
				}
				// Drops the trailing comma left by the loop: codes X and Y build X,Y, and become
				// X,Y for the message.
				sb.Remove(sb.Length - 1, 1);

				string msg2 = $"{msg} [{sb}]";
				eResult result = tscList.Contains(tsc) ? eResult.SUCCESS : eResult.FAILURE;
				iiTsc.Results.Add(new Result(eLevel.Level2, tname, result, msg2));
			}
		}
	}
}
