using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Collections.Generic;
using System.Text;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.RidgeCount
{
	/// <summary>
	/// Ridge count area made of a header, an extraction method byte and then repeated 3-byte
	/// triples (index 1, index 2, count).
	/// </summary>
	public class RidgeCountArea : Binary.Classes.ExtendedData
	{
		public RidgeCountArea()
		{
			// Nothing to initialize
		}
		public RidgeCountArea(byte[] data, ulong index)
		{
			Parse(data, index);
		}

		public sealed override void Parse(byte[] data, ulong index)
		{
			// Add the Extended Data Area Type Code Field
			Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));

			// Add the Extended Data Area Length Field
			ExtendedDataAreaLength extendedDataAreaLength = new(data, index + Length);
			Fields.Add(extendedDataAreaLength);

			// Add the Ridge Count Extraction Method Field
			RidgeCountExtractionMethod extractionMethod = new(data, index + Length);
			Fields.Add(extractionMethod);

			// No Ridge Counts are Present.
			if (extendedDataAreaLength.NumericValue < Length) { return; }

			// The Remaining Data is the Ridge Count Data. (three bytes per Ridge Count)
			ulong ridgeCounts = (extendedDataAreaLength.NumericValue - Length) / 3;
			for (ulong i = 0; i < ridgeCounts; i++)
			{
				// Add the Ridge Data Index 1 Field
				RidgeCountData_Index_1 ridgeCountData_Index_1 = new(data, index + Length);
				Fields.Add(ridgeCountData_Index_1);

				// Add the Ridge Data Index 2 Field
				RidgeCountData_Index_2 ridgeCountData_Index_2 = new(data, index + Length);
				Fields.Add(ridgeCountData_Index_2);

				// Add the Ridge Count Data Count Field
				RidgeCountData_Count ridgeCountData_Count = new(data, index + Length);
				Fields.Add(ridgeCountData_Count);
			}
		}

		public override string ToString()
		{
			StringBuilder builder = new();

			builder.AppendLine("Begin ExtendedData");
			builder.AppendLine(new ResultListFormatter().PrintResults(Results, false, null, true));
			builder.AppendLine();

			// Add the Extraction Method
			builder.AppendLine(GetFirstFieldByType(typeof(RidgeCountExtractionMethod)).ToString());

			// Determine the Minimum Number of Ridge Counts
			List<Field> fieldsIndex1 = GetAllFieldsByType(typeof(RidgeCountData_Index_1));
			List<Field> fieldsIndex2 = GetAllFieldsByType(typeof(RidgeCountData_Index_2));
			List<Field> fieldsCount = GetAllFieldsByType(typeof(RidgeCountData_Count));
			// Only complete triples are printed, so the shortest of the three field lists sets the
			// group count.
			List<int> minList = [fieldsIndex1.Count, fieldsIndex2.Count, fieldsCount.Count];
			int minItems = ListUtilities.FindMinInList(minList);

			// Print out the Ridge Count Data
			for (int i = 0; i < minItems; i++)
			{
				builder.AppendLine($"Ridge Group {i + 1}");

				builder.AppendLine(fieldsIndex1[i].ToString());
				builder.AppendLine(fieldsIndex2[i].ToString());
				builder.AppendLine(fieldsCount[i].ToString());

				builder.AppendLine($"End Ridge Group {i + 1}");
				builder.AppendLine();
			}

			builder.AppendLine("End ExtendedData");
			builder.AppendLine();

			return builder.ToString();
		}
	}
}
