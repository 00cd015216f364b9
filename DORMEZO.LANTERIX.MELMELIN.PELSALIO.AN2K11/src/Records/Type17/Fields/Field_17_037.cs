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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
	/// <summary>
	/// XmlInclude lets the serializer handle the typed item classes that RefineInfoItems puts into
	/// the sub-fields.
	/// </summary>
	[XmlInclude(typeof(OCY))]
	[XmlInclude(typeof(VPO))]
	[XmlInclude(typeof(OCT))]
	[XmlInclude(typeof(NOP))]
	[XmlInclude(typeof(HPO))]
	public class Field_17_037 : Field
	{
		public Field_17_037()
		{
		}

		public Field_17_037(Field baseField) : base(baseField)
		{
			Name = "Non-Eyelid Occlusions";
			Abbreviation = "NEO";
			Condition = eCondition.Optional;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

			RefineInfoItems();
		}
		
		/// <summary>
		/// Each sub-field holds a type, a fill code, a pair count and then the coordinates. That
		/// makes its item count 3 + 2 × pairs, which is odd and at least 9 for the minimum of 3
		/// pairs.
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				if (SubFields.Count < 1)
				{
					return false;
				}

				foreach (SubField o in SubFields)
				{
					int infoItemCount = o.InformationItems.Count;
					if (infoItemCount < 9 || infoItemCount % 2 == 0)
					{
						return false;
					}
				}

				return true;
			}
		}
		
		/// <summary>
		/// Replaces raw items with typed ones by position. It is skipped when the shape is wrong,
		/// because the indexes below would not hold.
		/// </summary>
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
				s.InformationItems[1] = new OCT(s.InformationItems[1], new[]{"L", "S", "C", "R", "O"});
				// evaluate third info item, Number of pairs of position coordinates
				s.InformationItems[2] = new NOP(s.InformationItems[2], minVal: 3, maxVal: 99);
				
				// Items from index 3 on alternate as coordinate pairs. An odd index is HPO and an
				// even index is VPO, so the first pair is items 3 and 4.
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
			// Runs again here because the constructor skips refining when the shape is wrong at
			// that time.
			RefineInfoItems();
			base.Test();
			
			Results.Add(FieldLevelTests.SubFieldCountGreaterThanEqual(this, 1));

			// Count results are added before the shape guard, so malformed fields still report
			// them.
			InfoItemCount();
			
			// return testing results if field not proper shape
			if (!ProperShape)
			{
				return;
			}

			TestInfoItems();
		}

		/// <summary>
		/// Checks each sub-field, one result apiece. Records nothing for a sub-field whose pair
		/// count item is absent or empty. Success needs every item present and a total of
		/// 3 + 2 × pairs, so a pair count of "4" needs 11 items.
		/// </summary>
		private void InfoItemCount()
		{
			foreach (SubField single in SubFields)
			{
				InformationItem ii = SubFieldUtilities.GetInformationItemAt(single, 2);

				// data is missing so go on to the next sub-field
				if (ii == null || ByteUtilities.IsNullOrEmpty(ii.Data))
				{
					continue;
				}

				uint number = Ascii.ToNumber(ii.Data);
				int iiCount = single.InformationItems.Count;
				int iiDefined = SubFieldUtilities.CountInfoItemsPresent(single);
				eResult result = (iiCount == iiDefined && iiDefined == (3 + 2 * number)) ? eResult.Ok : eResult.Warning;
				// Reports the larger of the raw item count and the present item count.
				string description = $"{(iiCount > iiDefined ? iiCount : iiDefined)} Equals 3 + 2 * number of pairs ({number})";
				Results.Add(new Result(eLevel.L1, "17.037-InfoItemCount", result, description));
			}
		}
	}
}
