/*
 * Validates a field of 1 to 16 subfields. Each subfield is a set of an occlusion type, a fill code
 * and a pair count, followed by alternating horizontal and vertical coordinates. The constructor
 * and Test type the items only when every subfield is well shaped. Test then records the subfield
 * count and a per-subfield item-count check. It runs the item tests only for a well-shaped field.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
	[XmlInclude(typeof(HPO))]
	[XmlInclude(typeof(NOP))]
	[XmlInclude(typeof(OCY))]
	[XmlInclude(typeof(OCT))]
	[XmlInclude(typeof(VPO))]
	public class Field_10_045 : Field
	{
		public Field_10_045()
		{
		}

		public Field_10_045(Field baseField) : base(baseField)
		{
			Name = "Occlusions";
			Abbreviation = "OCC";
			Condition = eCondition.Dependent;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

			RefineInfoItems();
		}

		public override bool ProperShape
		{
			get
			{
				if (SubFields.Count < 1 || SubFields.Count > 16)
				{
					return false;
				}

				foreach (SubField o in SubFields)
				{
					int infoItemCount = o.InformationItems.Count;
					// Nine items is 3 + 2 × 3, the smallest set that NOP's minimum of 3 pairs
					// allows. An even count can never be 3 plus whole pairs.
					if (infoItemCount < 9 || infoItemCount % 2 == 0)
					{
						return false;
					}
				}

				return true;
			}
		}
		
		private void RefineInfoItems()
		{
			// return testing results if field not proper shape
			if (!ProperShape)
			{
				return;
			}

			// evaluate each subfield
			for (int i = 0; i < SubFields.Count; i++)
			{
				SubField s = SubFields[i];
				// evaluate first info item, occlusion type
				s.InformationItems[0] = new OCY(s.InformationItems[0]);
				// evaluate second info item, occlusion fill code
				s.InformationItems[1] = new OCT(s.InformationItems[1], new[]{"H", "S", "C", "R", "O"});
				// evaluate third info item, Number of pairs of position coordinates
				s.InformationItems[2] = new NOP(s.InformationItems[2], minVal: 3, maxVal: 99);
				
				// Odd indexes get HPO and even ones VPO. Items 3 and 4 form the first coordinate
				// pair, 5 and 6 the second.
				for (int j = 3; j < s.InformationItems.Count; j++)
				{
					s.InformationItems[j] = j % 2 == 0
						? s.InformationItems[j] = new VPO(s.InformationItems[j])
						: s.InformationItems[j] = new HPO(s.InformationItems[j]);
				}
			}
		}

		public override void Test()
		{
			RefineInfoItems();
			base.Test();
			
			Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 16));

			InfoItemCountAllSubfields();
			
			// return testing results if field not proper shape
			if (!ProperShape)
			{
				return;
			}

			TestInfoItems();
		}

		/// <summary>
		/// Runs even on a misshapen field and skips any subfield whose pair count is absent or
		/// empty. Ok needs every item present and exactly 3 + 2 × pairs items, so "3" needs 9.
		/// Results go to each subfield's own list.
		/// </summary>
		private void InfoItemCountAllSubfields()
		{
			foreach (SubField s in SubFields)
			{
				InformationItem ii = SubFieldUtilities.GetInformationItemAt(s, 2);

				// data is missing so skip this subfield
				if (ii == null || ByteUtilities.IsNullOrEmpty(ii.Data))
				{
					continue;
				}

				uint number = Ascii.ToNumber(ii.Data);
				int iiCount = s.InformationItems.Count;
				int iiDefined = SubFieldUtilities.CountInfoItemsPresent(s);
				eResult result = (iiCount == iiDefined &&(3 + 2 * number) == iiDefined) ? eResult.Ok : eResult.Warning;
				// Shows the larger of the two counts, so missing items do not hide the real list
				// length.
				string description = $"{(iiCount > iiDefined ? iiCount : iiDefined)} Equals 3 + 2 * number of pairs ({number})";
				s.Results.Add(new Result(eLevel.L1, "10.045-InfoItemCount", result, description));
			}
		}
	}
}
