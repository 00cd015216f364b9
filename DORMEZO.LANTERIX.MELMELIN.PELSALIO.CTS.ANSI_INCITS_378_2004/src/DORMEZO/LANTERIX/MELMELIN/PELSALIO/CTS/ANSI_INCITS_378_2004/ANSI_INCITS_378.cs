/*
 * Models the PIV profile record of ANSI/INCITS 378:2004 fingerprint minutiae. The constructor
 * fixes the CBEFF identifiers and the expected record start. Parse reads one header, then up to as
 * many representations as the header declares while bytes remain. Test runs record-level length
 * and count assertions, delegates to the header and each representation, then checks every
 * minutia's X and Y against the header's image size. Parse or GetTemplate must fill GeneralHeader
 * and Representations before Test, since Test reads only that state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004
{
	[System.Xml.Serialization.XmlInclude(typeof(ANSI_INCITS_378_Header))]
	[System.Xml.Serialization.XmlInclude(typeof(ANSI_INCITS_378_Representation))]
	public class ANSI_INCITS_378 : DataFormat
	{
		public override eBIRType BIRType { get { return eBIRType.CBEFFHeaderPatronFormatPIV; } }

		/// <summary>
		/// Constructor for a ANSI / INCITS 378: 2004 PIV Profile.
		/// </summary>
		public ANSI_INCITS_378()
			: base()
		{
			// The Biometric Format Owner Value 27 is a registered number assigned by INCITS M1, 
			// the InterNational Committee on Information Technology Standards (formerly NCITS).
			// The Biometric Format Type Value 513 is a registered number assigned by INCITS M1.
			BiometricFormatOwner = new byte[] { 0, 27 };
			BiometricFormatType = new byte[] { 2, 1 };
			BiometricType = new byte[] { 0, 0, 8 };
			BiometricDataTypeMin = 128;
			BiometricDataTypeMax = 159;
			GeneralHeader = new ANSI_INCITS_378_Header();
			// "FMR\0" and " 20\0": the record start that BIR looks for.
			ValidHeader = new byte[] { 0x46, 0x4D, 0x52, 0x00, 0x20, 0x32, 0x30, 0x00 };

			// The lists are created only here; Reset and GetTemplate just clear them, so they must
			// exist from construction on.
			Representations = new List<Representation>();

			Results = new List<Result>();
		}

		/// <summary>
		/// Builds assertion labels that cite a row of the profile table; for example, 5 gives "PIV
		/// Profile Requirement (Table 6 Row 5)".
		/// </summary>
		public static string GetPIVFormattedAssertion(int rowNumber)
		{
			return string.Format("PIV Profile Requirement (Table 6 Row {0})", rowNumber);
		}

		public override string Name
		{
			get
			{
				return "PIV Profile of ANSI/INCITS 378: 2004";
			}
		}

		/// <summary>
		/// Discards any parsed content and builds a blank header plus exactly two blank
		/// representations, each filled by its own GetTemplate.
		/// </summary>
		public override void GetTemplate()
		{
			Representations.Clear();

			GeneralHeader.GetTemplate();

			Representations.Add(new ANSI_INCITS_378_Representation());
			Representations.Add(new ANSI_INCITS_378_Representation());

			foreach (Representation representation in Representations)
			{
				representation.GetTemplate();
			}	
		}

		private Result MinSize()
		{
			// Fails at level L2 when the total Length is below 0x1A (26) bytes, the same base that
			// RecordLengthExpected starts from.
			return AssertTest.GreaterThanEqual(
				eLevel.L2,
				"Minimum Record Length",
				Length,
				0x1Au);
		}

		private Result NumberOfRepresentations()
		{
			// Parse stops reading representations once the data runs out, so a truncated record
			// counts fewer than it declares and fails here.
			uint declaredRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

			return AssertTest.Equal(
				eLevel.L2,
				"Number of Representations Specified vs. Number of Representations Counted",
				declaredRepresentations,
				Representations.Count);
		}

		public override ulong Parse(byte[] data, ulong index = 0)
		{
			// Reset comes first so a second Parse does not append to the representations or
			// results of the previous record.
			Reset();

			Data = data;

			// ParseHeader returns the header's length rather than a position, so it is added to
			// index; ParseRepresentation returns the new absolute index, so it is assigned.
			index += ParseHeader(Data, index);
			uint numberOfRepresentations = GeneralHeader.NumberOfRepresentations.NumericValue;

			for (uint j = 0; j < numberOfRepresentations; j++)
			{
				// The loop still runs the declared count, but once index reaches the end of the
				// buffer it reads nothing more; a short buffer raises no error here.
				if (index < (ulong)Data.Length)
				{
					index = ParseRepresentation(Data, index);
				}
			}

			return index;
		}

		private ulong ParseHeader(byte[] data, ulong index)
		{
			ANSI_INCITS_378_Header tHeader = new ANSI_INCITS_378_Header();

			tHeader.Parse(data, index);
			GeneralHeader = tHeader;

			return GeneralHeader.Length;
		}

		private ulong ParseRepresentation(byte[] data, ulong index)
		{
			ANSI_INCITS_378_Representation representation = new ANSI_INCITS_378_Representation();

			representation.Parse(data, index);

			Representations.Add(representation);

			return index + (representation.Length);
		}

		private Result RecordLengthExpected()
		{
			// Expected length is 0x1A, plus 6 per representation, plus 6 per minutia. For example,
			// representations with 10 and 20 minutiae give 26 + 6 + 60 + 6 + 120 = 218 (0xDA).
			ulong length = 0x1A;
			foreach (Representation representation in Representations)
			{
				length += 6;
				IField field = representation.GetFirstFieldByType(typeof(NumberofMinutia));
				length += (field.NumericValue * 6);
			}

			IField fieldTotalLengthOfRecord = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);

			Result result;
			if (length != fieldTotalLengthOfRecord.LongValue)
			{
				result = new Result(
					eLevel.L2,
					"Assertion 3.4: Specified Record Length vs. Expected Record Length",
					eResult.Error,
					string.Format("Record Length 0x{0:X4} != Expected Length 0x{1:X4}", fieldTotalLengthOfRecord.LongValue, length));
			}
			else
			{
				result = new Result(
					eLevel.L2,
					"Assertion 3.4: Specified Record Length vs. Expected Record Length",
					eResult.Ok,
					string.Empty);
			}

			// The result is stored on the record-length field as well as returned into the
			// record's Results, so it appears in both places.
			fieldTotalLengthOfRecord.Results.Add(result);

			return result;
		}

		/// <summary>
		/// All Minutia X Position &lt; Image Size X
		/// </summary>
		private void AllXMinutiaWithinImageSizeX()
		{
			// Image size is read once from the header; each result goes to that minutia field's
			// own Results, not to the record's.
			IField imageSizeX = GeneralHeader.GetFirstFieldByType(typeof(ImageSizeInX));
			
			List<Field> fieldsMinutia;

			foreach (Representation representation in Representations)
			{
				fieldsMinutia = representation.GetAllFieldsByType(typeof(MinutiaTypeandXLocation));
				foreach (MinutiaTypeandXLocation minutia in fieldsMinutia)
				{
					minutia.Results.Add(AssertTest.LessThan(
						eLevel.L2,
						"Assertion 20: Minutia Position X LT Image Size X",
						minutia.X,
						imageSizeX.NumericValue,
						true));
				};
			}
		}

		/// <summary>
		/// All Minutia Y Position &lt; Image Size Y
		/// </summary>
		private void AllYMinutiaWithinImageSizeY()
		{
			IField imageSizeY = GeneralHeader.GetFirstFieldByType(typeof(ImageSizeInY));

			List<Field> fieldsMinutia;

			foreach (Representation representation in Representations)
			{
				fieldsMinutia = representation.GetAllFieldsByType(typeof(MinutiaYLocation));
				foreach (MinutiaYLocation minutia in fieldsMinutia)
				{
					minutia.Results.Add(AssertTest.LessThan(
						eLevel.L2,
						"Assertion 21: Minutia Position Y LT Image Size Y",
						minutia.Y,
						imageSizeY.NumericValue,
						true));
				};

			}
		}

		/// <summary>
		/// Assertion 3.3 uses the inherited RecordLength check; 3.4 compares the stored length
		/// against the size computed from the minutia counts.
		/// </summary>
		private void RecordTest()
		{
			Results.Add(MinSize());
			Results.Add(RecordLength("Assertion 3.3")); 
			Results.Add(RecordLengthExpected());
			Results.Add(NumberOfRepresentations());
		}

		public override void Reset()
		{
			GeneralHeader = new ANSI_INCITS_378_Header();
			Representations.Clear();
			Results.Clear();
		}

		public override void Test()
		{
			// Clearing first keeps a repeated Test from duplicating results.
			ClearResults();

			RecordTest();

			GeneralHeader.Test();
			foreach (Representation representation in Representations)
			{
				representation.Test();
			}

			// These cross-field checks need both the header's image size and the representations'
			// minutiae, so they run last.
			AllXMinutiaWithinImageSizeX();
			AllYMinutiaWithinImageSizeY();
		}

		public override System.Xml.Linq.XDocument ToXDocument()
		{
			return new System.Xml.Linq.XDocument();
		}
	}
}
