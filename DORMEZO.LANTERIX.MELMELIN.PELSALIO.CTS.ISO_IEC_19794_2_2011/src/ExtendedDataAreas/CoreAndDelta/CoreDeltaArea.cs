using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2011.ExtendedDataAreas.CoreAndDelta
{
	/// <summary>
	/// Core and delta area: a core count with per-core records, followed by a delta count with
	/// per-delta records.
	/// </summary>
	public class CoreDeltaArea : Binary.Classes.ExtendedData
	{
		public CoreDeltaArea()
		{
			// Nothing to initialize
		}
		public CoreDeltaArea(byte[] data, ulong index)
		{
			Parse(data, index);
		}

		/// <summary>
		/// Compares the expected core byte length with the bytes actually parsed. Each core takes 5
		/// bytes when its information type is 1 and 4 otherwise.
		/// </summary>
		public void CoreType1Expected()
		{
			IField numCoreField = GetFirstFieldByType(typeof(Reserved_NumberOfCores));
			List<Field> coreTypeFields = GetAllFieldsByType(typeof(CoreInformationType_XCoordinate));
			List<Field> coreYFields = GetAllFieldsByType(typeof(Core_Reserved_YCoordinate));
			List<Field> coreAngleFields = GetAllFieldsByType(typeof(CoreAngle));

			// Determine the Expected Core Data Length
			ulong coreLength = numCoreField.Length;
			ulong dataLength = numCoreField.Length;
			// Indexing coreTypeFields assumes Parse produced one type field for each declared
			// core.
			for (int i = 0; i < (long)numCoreField.NumericValue; i++)
			{
				// For example, a 1-byte count and two cores of type 1 and 0 give 1 + 5 + 4 = 10.
				coreLength += ((CoreInformationType_XCoordinate)coreTypeFields[i]).CoreInformationType == 1 ? 5u : 4u;
			}

			// Determine the Actual Core Data Length
			dataLength = coreTypeFields.Aggregate(dataLength, (current, fld) => current + fld.Length);
			dataLength = coreYFields.Aggregate(dataLength, (current, fld) => current + fld.Length);
			dataLength = coreAngleFields.Aggregate(dataLength, (current, fld) => current + fld.Length);

			// Parse reads an angle for any non-zero type, but this check expects one only for type
			// 1. A core with another non-zero type therefore gives a mismatch.
			numCoreField.Results.Add(AssertTest.Equal(eLevel.L2, "Core Length Expected", coreLength, dataLength));
		}

		/// <summary>
		/// Compares the expected delta byte length with the parsed one. A delta takes 7 bytes for
		/// type 1, with three angles, and 4 bytes otherwise.
		/// </summary>
		public void DeltaType1Expected()
		{
			IField numDeltaField = GetFirstFieldByType(typeof(Reserved_NumberOfDeltas));
			List<Field> deltaTypeFields = GetAllFieldsByType(typeof(DeltaInformationType_XCoordinate));
			List<Field> deltaYFields = GetAllFieldsByType(typeof(Delta_Reserved_YCoordinate));
			List<Field> deltaAngleFields_1 = GetAllFieldsByType(typeof(DeltaAngle_1));
			List<Field> deltaAngleFields_2 = GetAllFieldsByType(typeof(DeltaAngle_2));
			List<Field> deltaAngleFields_3 = GetAllFieldsByType(typeof(DeltaAngle_3));

			// Determine the Expected Delta Data Length
			ulong deltaLength = numDeltaField.Length;
			ulong dataLength = numDeltaField.Length;
			for (int i = 0; i < (long)numDeltaField.NumericValue; i++)
			{
				// For example, a 1-byte count with one delta of type 1 gives 1 + 7 = 8.
				deltaLength += ((DeltaInformationType_XCoordinate)deltaTypeFields[i]).DeltaInformationType == 1 ? 7u : 4u;
			}

			// Determine the Actual Delta Data Length
			dataLength = deltaTypeFields.Aggregate(dataLength, (current, fld) => current + fld.Length);
			dataLength = deltaYFields.Aggregate(dataLength, (current, fld) => current + fld.Length);
			dataLength = deltaAngleFields_1.Aggregate(dataLength, (current, fld) => current + fld.Length);
			dataLength = deltaAngleFields_2.Aggregate(dataLength, (current, fld) => current + fld.Length);
			dataLength = deltaAngleFields_3.Aggregate(dataLength, (current, fld) => current + fld.Length);

			numDeltaField.Results.Add(AssertTest.Equal(eLevel.L2, "Delta Length Expected", deltaLength, dataLength));
		}

		public sealed override void Parse(byte[] data, ulong index)
		{
			// Add the Extended Data Area Type Code Field
			Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));

			// Add the Extended Data Area Length Field
			ExtendedDataAreaLength extendedDataAreaLength = new(data, index + Length);
			Fields.Add(extendedDataAreaLength);

			// Add the Number of Cores
			Reserved_NumberOfCores numCores = new(data, index + Length);
			Fields.Add(numCores);

			// Loop through the number of cores
			for (int i = 0; i < (long)numCores.NumericValue; i++)
			{
				// Add the Core Information Type and Core X Coordinate Fields
				CoreInformationType_XCoordinate coreInformationType = new(data, index + Length);
				Fields.Add(coreInformationType);

				// Add the Core Y Coordinate Field
				Fields.Add(new Core_Reserved_YCoordinate(data, index + Length));

				// Add the Core Angle Field
				if (coreInformationType.CoreInformationType != 0x00)
				{
					Fields.Add(new CoreAngle(data, index + Length));
				}
			}

			// Add the Number of Deltas
			Reserved_NumberOfDeltas numDeltas = new(data, index + Length);
			Fields.Add(numDeltas);

			// Loop through the number of deltas
			for (int i = 0; i < (long)numDeltas.NumericValue; i++)
			{
				// Add the Delta Information Type and Delta X Coordinate Fields
				DeltaInformationType_XCoordinate deltaInformationType = new(data, index + Length);
				Fields.Add(deltaInformationType);

				// Add the Delta Y Coordinate Field
				Fields.Add(new Delta_Reserved_YCoordinate(data, index + Length));

				// Add the Delta Angle Fields
				if (deltaInformationType.DeltaInformationType != 0x00)
				{
					Fields.Add(new DeltaAngle_1(data, index + Length));
					Fields.Add(new DeltaAngle_2(data, index + Length));
					Fields.Add(new DeltaAngle_3(data, index + Length));
				}
			}
		}

		public override void Test()
		{
			base.Test();

			// Both checks use the field lists that Parse built, so Test has to run after Parse.
			CoreType1Expected();
			DeltaType1Expected();
		}
	}
}
