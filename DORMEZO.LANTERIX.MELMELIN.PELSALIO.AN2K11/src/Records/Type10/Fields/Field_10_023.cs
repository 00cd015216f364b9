/*
 * Validates a field whose single subfield holds a mandatory code, checked against Table61, and an
 * optional free-text description. The constructor and Test both replace the generic items with
 * typed PAC and VSD items, which take over the data and results of the items they replace. Test
 * records an item-count check. Then, only for a well-shaped field, it adds a dependency check and
 * the per-item tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
	[XmlInclude(typeof(PAC))]
	[XmlInclude(typeof(VSD))]
	public class Field_10_023 : Field
	{
		public class PAC : InformationItem
		{
			public PAC()
			{
			}

			public PAC(Interfaces.IInformationItem item)
			{
				Mnemonic = "PAC";
				Description = "photo attribution code";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = eCondition.Mandatory;
			}
			
			/// <summary>
			/// A code passes only if it is alphanumeric, 6 to 14 characters long, and found in
			/// Table61.
			/// </summary>
			public override void Test()
			{
				base.Test();

				Results.Add(InformationItemLevelTests.CharType(this, eCharType.AlphaNumeric));
				Results.Add(InformationItemLevelTests.CharCountRange(this, 6, 14));
				Results.Add(InformationItemLevelTests.ValueMemberOfTable(this, Table61));
			}
		}

		public class VSD : InformationItem
		{
			public VSD()
			{
			}

			/// <summary>
			/// Marked Dependent rather than Mandatory; InfoItemDependentVsd checks at field level
			/// whether a description is allowed.
			/// </summary>
			public VSD(Interfaces.IInformationItem item)
			{
				Mnemonic = "VSD";
				Description = "vendor-specific description";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = eCondition.Dependent;
			}

			public override void Test()
			{
				base.Test();

				Results.Add(InformationItemLevelTests.CharType(this, eCharType.Unicode));
				Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 64));
				Results.Add(InformationItemLevelTests.ValueOpaque(this));
			}
		}

		public Field_10_023()
		{
		}

		public Field_10_023(Field baseField) : base(baseField)
		{
			Name = "Photo Acquisition Source";
			Abbreviation = "PAS";
			Condition = eCondition.Dependent;
			Structure = eFieldStructure.MutipleInformationItems;
			
			// Typing the items here means a freshly built field already holds PAC and VSD before
			// any Test call.
			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get { return FieldLevelTests.ProperShapeInfoItems(this, 2); }
		}

		/// <summary>
		/// Does nothing unless ProperShape holds, because it indexes the first subfield and its
		/// first items directly.
		/// </summary>
		private void RefineInfoItems()
		{
			// return testing results if field not proper shape
			if (!ProperShape)
			{
				return;
			}

			SubField subField = SubFields[0];
			subField.InformationItems[0] = new PAC(subField.InformationItems[0]);
			// The second item becomes VSD only when its tag and data are present, so an absent
			// description keeps its generic type.
			if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 1))
			{
				subField.InformationItems[1] = new VSD(subField.InformationItems[1]);
			}
		}

		public override void Test()
		{
			// Refines again so that a field built with the parameterless constructor, or one
			// changed since construction, is typed before the checks run.
			RefineInfoItems();
			base.Test();

			// This count result is recorded even for a misshapen field, because it comes before
			// the shape check.
			Results.Add(FieldLevelTests.InfoItemCountMandatoryAndOptional(this, 2, new List<uint> {2}));

			// return testing results if field not proper shape
			if (!ProperShape)
			{
				return;
			}
			
			InfoItemDependentVsd();
			TestInfoItems();
		}

		/// <summary>
		/// Records nothing when the first item is missing or the second is null or empty. Otherwise
		/// it adds Ok if the code reads exactly "VENDOR", and Warning for any other code. The
		/// comparison is case-sensitive, so "vendor" gives a Warning.
		/// </summary>
		private void InfoItemDependentVsd()
		{
			InformationItem iiPac = SubFieldUtilities.GetInformationItemAt(this, 0, 0);

			if (iiPac == null)
			{
				return;
			}

			string pac = Ascii.ToString(iiPac.Data);
			bool v1 = pac.Equals("VENDOR");
			
			bool v2 = !SubFieldUtilities.InformationItemIsNullOrEmpty(SubFieldUtilities.GetInformationItemAt(this, 0, 1));

			// VSD info item not present
			if (!v2)
			{
				return;
			}
			
			string description = $"VSD Present, So PAC Equals 'VENDOR'";
			Results.Add(new Result(eLevel.L1, "10.023-Dependent VSD", v1 ? eResult.Ok : eResult.Warning, description));
		}
	}
}
