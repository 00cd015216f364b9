/*
 * Parses and checks a fingerprint image record as a DataFormat. Parse resets state, reads a
 * general header, then reads as many representations as the header's NumberOfRepresentations field
 * states, each one starting where the previous one ended. Test runs record-level checks, then the
 * header's and each representation's own tests, then cross checks that compare header fields with
 * per-representation fields and decoded image metadata. Results go either to the record's Results
 * list or to the Results of the field involved. Parse must run before Test, because every check
 * reads GeneralHeader and Representations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004
{
    /// <summary>
    /// XmlInclude lets XmlSerializer handle these derived types when they are held through
    /// base-typed members.
    /// </summary>
    [XmlInclude(typeof(ANSI_INCITS_381_Representation))]
    [XmlInclude(typeof(ANSI_INCITS_381_Header))]
    public class ANSI_INCITS_381 : DataFormat
    {
        public override string Name
        {
            get { return "PIV Profile of ANSI/INCITS 381: 2004"; }
        }

        /// <summary>
        /// For example, 3 gives "PIV Profile Requirement (Table 4 Row 3)".
        /// </summary>
        public static string GetPIVFormattedAssertion(int rowNumber)
        {
            return string.Format("PIV Profile Requirement (Table 4 Row {0})", rowNumber);
        }

        /// <summary>
        /// Creates an empty header and empty lists, so GeneralHeader, Representations and Results
        /// are never null before Parse or GetTemplate runs.
        /// </summary>
        public ANSI_INCITS_381()
	    {
	    #region change these only
            BiometricFormatOwner = new byte[] { 0, (byte)27 };
            BiometricFormatType = new byte[] { 4, 1 };
            BiometricType = new byte[] { 0, 0, 8 };
            BiometricDataTypeMin = 0x0020;
            BiometricDataTypeMax = 0x003F;
	    #endregion

            GeneralHeader = new ANSI_INCITS_381_Header();
            // "FIR\0" and "010\0": the record start that BIR looks for.
            ValidHeader = new byte[] { 0x46, 0x49, 0x52, 0x00, 0x30, 0x31, 0x30, 0x00 };
            Representations = new List<Representation>();
            Results = new List<Result>();
	    }
        
        public override eBIRType BIRType
        {
            get { return eBIRType.CBEFFHeaderPatronFormatPIV; }
        }

		/// <summary>
		/// The header holds one compression code for the whole record, so every representation's
		/// detected ImageFormat is compared against that single value. A mismatch is reported on
		/// that representation's image field at level L3.
		/// </summary>
		private void CompressionAlgorithm_MatchesImage()
		{
			// Get the format as defined by the general header
			eImageFormat generalHeaderFormat = GetRepresentationFormat();

			// For each representation, ensure the compression bit matches with the format detected
			foreach(Representation rep in Representations)
			{
				IField field;
				field = rep.GetFirstFieldBySpecial(eSpecial.Image);
				field.Results.Add(AssertTest.Equal(eLevel.L3, "Assertion 30.1: General Header Specified CGA vs. Image CGA", rep.ImageFormat, generalHeaderFormat));
			}
		}

        /// <summary>
        /// Runs two passes: the first counts how many representations share each finger position,
        /// and the second checks each representation's stated count of views against that tally.
        /// </summary>
        private void FingerPosition_CountOfViews()
        {
            // Indexed by finger position, so only positions 0 to 36 can be counted. Larger
            // positions are skipped in both passes so they cannot index past the array.
            int[] countArray = new int[37];

            var fields = from rep in Representations
                         select rep.GetFirstFieldByType(typeof(Finger_PalmPosition));

            // First tally up the counts in each position
            foreach (IField field in fields)
            {
                if(field.NumericValue > 36)
                {
                    continue;
                }

                countArray[field.NumericValue]++;
            }

            foreach (Representation rep in Representations)
            {
                uint fingerPosition = rep.GetFirstFieldByType(typeof(Finger_PalmPosition)).NumericValue;
                IField numberofViewsField = rep.GetFirstFieldByType(typeof(CountofViews));

                if (fingerPosition > 36) { continue; }

                // Example: three representations at position 2 give countArray[2] = 3, so each of
                // them must state 3 views, and one stating 2 gets an Error.
                if (numberofViewsField.NumericValue != countArray[fingerPosition])
                {
                    numberofViewsField.Results.Add(new Result(eLevel.L2, "Representations With Same Finger Position Have Same Count of Views", eResult.Error, string.Format("Count of views is not consistent. ( Stated: {0} != Counted: {1})", numberofViewsField.NumericValue, countArray[fingerPosition])));
                }
                else
                {
                    numberofViewsField.Results.Add(new Result(eLevel.L2, "Representations With Same Finger Position Have Same Count of Views", eResult.Ok, string.Empty));
                }
            }
        }

		/// <summary>
		/// Maps the header's compression code to an eImageFormat. CompressionAlgorithm_MatchesImage
		/// and ScaleUnits both take the format from here, not from the images.
		/// </summary>
		private eImageFormat GetRepresentationFormat()
		{
			IField CGAField = GeneralHeader.GetFirstFieldByType(typeof(ImageCompressionAlgorithm));

			switch (CGAField.NumericValue)
			{
				// The codes of the standard: 0 and 1 uncompressed (no bit packing, bit packed),
				// 2 WSQ, 3 JPEG, 4 JPEG 2000, 5 PNG; unknown values give Unknown, which then
				// fails the per-view format comparison.
				case 0:
				case 1: return eImageFormat.Raw;
				case 2: return eImageFormat.WSQ;
				case 3: return eImageFormat.JPEG;
				case 4: return eImageFormat.JPEG2000;
				case 5: return eImageFormat.PNG;
				default: return eImageFormat.Unknown;
			}
		}

        public override XDocument ToXDocument()
        {
            return new XDocument();
        }

		/// <summary>
		/// Clearing first keeps repeated calls from stacking representations. The template is
		/// always a header plus exactly one representation.
		/// </summary>
		public override void GetTemplate()
		{
			Representations.Clear();
			GeneralHeader.GetTemplate();

			// Hard code necessity of a single representation for ANSI-381
			Representations.Add(new ANSI_INCITS_381_Representation());

			foreach (Representation rep in Representations)
			{
				rep.GetTemplate();
			}
		}

        /// <summary>
        /// Pixel depth must be at least 8. The result is attached to the header's PixelDepth field.
        /// </summary>
        private void ImageAcquisition_PixelDepth(string testName, eLevel level)
        {
            IField field = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.PixelDepth));
            field.Results.Add(AssertTest.GreaterThanEqual(level, string.Format("Assertion 13.1: {0}", testName), field.NumericValue, 0x08u));
        }

        /// <summary>
        /// Any ScaleUnits value other than 1 uses the lower threshold. Each direction is checked on
        /// its own field, so one can pass while the other fails.
        /// </summary>
        private void ImageAcquisition_ScanResolutions(string testName, eLevel level)
        {
            uint ScaleUnits = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ScaleUnits)).NumericValue;
            IField hField = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ScanResolution_Horiz));
            IField vField = GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.ScanResolution_Vert));

            uint expectedDPI = (uint)(ScaleUnits == 1 ? 500 : 197); // 197 pixels per cm == 500 pixels per inch
            hField.Results.Add(AssertTest.GreaterThanEqual(level, string.Format("Assertion 9.1: {0}", testName), hField.NumericValue, expectedDPI));
            vField.Results.Add(AssertTest.GreaterThanEqual(level, string.Format("Assertion 10.1: {0}", testName), vField.NumericValue, expectedDPI));
        }

        /// <summary>
        /// Both checks share one test name and level L2; only the assertion numbers in the result
        /// text tell them apart.
        /// </summary>
        private void ImageAcquisitionLevel()
        {
            ImageAcquisition_PixelDepth("Image Acquisition Level", eLevel.L2);
            ImageAcquisition_ScanResolutions("Image Acquisition Level", eLevel.L2);
        }

        /// <summary>
        /// Runs each representation's decoded-image tests and attaches their results to that
        /// representation's image field.
        /// </summary>
        private void ImageFormatTests()
        {
            foreach (Representation r in Representations)
            {
                IField field = r.GetFirstFieldBySpecial(eSpecial.Image);
                if(field == null) { return; }
                field.Results.AddRange(r.FormattedImage.Test());
            }
        }


        /// <summary>
        /// The record must be at least 51 bytes long; a failure is reported at the Parse level.
        /// </summary>
        private Result MinSize()
        {
            return AssertTest.GreaterThanEqual(eLevel.Parse, "Minimum Record Length", Length, 51u);
        }

        /// <summary>
        /// Checks to make sure the number of representations specified in the header
        /// is really how many are present.
        /// </summary>
        private Result NumberOfRepresentations()
        {
            // Parse stops reading representations once the data runs out, so a truncated record
            // yields fewer representations than stated and fails here.
            uint numberofRepsSpecified = GeneralHeader.NumberOfRepresentations.NumericValue;
            return AssertTest.Equal(eLevel.L2, "Number of Representations Specified vs. Number of Representations Counted", numberofRepsSpecified, Representations.Count);
        }

        public override ulong Parse(byte[] data, ulong index = 0)
        {
            // Reset comes first so that representations and results from an earlier call are not
            // mixed with this one.
            Reset();
            Data = data;

            // The header's length moves the index to the first representation.
            index += ParseHeader(Data, index);
            uint numberofReps = GeneralHeader.NumberOfRepresentations.NumericValue;

            for (uint i = 0; i < numberofReps; ++i)
            {
                // Once the index reaches the end of the data, the remaining iterations read
                // nothing, and the list stays shorter than the header states.
                if (index < (ulong)Data.Length)
                {
                    index = ParseRepresentation(Data, index);
                }
            }
            
            // Returns the offset just past the last representation that was read.
            return index;
        }

        /// <summary>
        /// Returns the length of the parsed header segment.
        /// </summary>
        private ulong ParseHeader(byte[] data, ulong index)
        {
            // The parsed header replaces the empty one that Reset created.
            ANSI_INCITS_381_Header header = new ANSI_INCITS_381_Header();
            header.Parse(data, index);
            GeneralHeader = header;
            return GeneralHeader.Length;
        }

        /// <summary>
        /// Returns an index that's the position after the ending of the segment.
        /// Also adds this representation to the Representations list.
        /// </summary>
        private ulong ParseRepresentation(byte[] data, ulong index)
        {
            // The representation's own Length decides where the next representation starts.
            ANSI_INCITS_381_Representation rep = new ANSI_INCITS_381_Representation();
            rep.Parse(data, index);
            Representations.Add(rep);
            return index + rep.Length;
        }

		/// <summary>
		/// Compare the specified pixel depth to the actual pixel depth in the encoded file
		/// </summary>
		private void Pixel_Depth()
		{
			// The header states one pixel depth for all representations. Each representation is
			// compared against it using the bit depth its decoded image reports.
			IField HeaderPixelDepth = GeneralHeader.GetFirstFieldByType(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header.PixelDepth));

			// each representation has it's own value.
			foreach(Representation rep in Representations)
			{
				IField CGAField = rep.GetFirstFieldBySpecial(eSpecial.Image);

				// bail if we can't fetch pixel depths
				if (!rep.FormattedImage.GetAvailableFeatures().Contains(eImageFeature.BitDepth))
				{
					continue;
				}
				uint? bitDepth = rep.FormattedImage.GetFeature(eImageFeature.BitDepth);

				if (bitDepth.HasValue)
				{
					// The result goes to the image field, because the mismatch is found in that
					// image's metadata.
					CGAField.Results.Add(AssertTest.Equal(eLevel.L3, "Specified Pixel Depth vs. Image Metadata Pixel Depth", HeaderPixelDepth.NumericValue, (uint)bitDepth.Value));
				}
			}
		}

        /// <summary>
        /// Determine what the length was supposed to be, compare to that, and to what's specified in the header.
        /// </summary>
        private Result RecordLengthExpected()
        {
            // The expected length is 36 plus, for each representation, 14 plus its image field
            // length. Example: images of 1000 and 2000 bytes give 36 + 1014 + 2014 = 3064.
            ulong expectedRecordLength = 36;
            foreach (Representation r in this.Representations)
            {
                expectedRecordLength += 14;
                IField image = r.GetFirstFieldBySpecial(eSpecial.Image);
                expectedRecordLength += image.Length;
            }

            IField field = GeneralHeader.GetFirstFieldBySpecial(eSpecial.RecordLength);
            Result result;
            // The result is added to the header's record length field and also returned, so
            // RecordTest can add it to the record-level Results.
            if (expectedRecordLength != field.LongValue)
            {
                result = new Result(eLevel.L2, "Assertion 3.3: Specified Record Length vs. Expected Record Length", eResult.Error,
                    string.Format("Record Length 0x{0:X12} != Expected Length 0x{1:X12}", field.LongValue, expectedRecordLength));
            }
            else
            {
                result = new Result(eLevel.L2, "Assertion 3.3: Specified Record Length vs. Expected Record Length", eResult.Ok, "");
            }
            field.Results.Add(result);
            return result;
        }

        /// <summary>
        /// Collects the record-level results in a fixed order: minimum size, stated length,
        /// expected length, and representation count.
        /// </summary>
        private void RecordTest()
        {
            Results.Add(MinSize());
            Results.Add(RecordLength("Assertion 3.2"));
            Results.Add(RecordLengthExpected());
            Results.Add(NumberOfRepresentations());
        }

        /// <summary>
        /// Replaces the header and empties both lists; Parse relies on this to start each parse
        /// from scratch.
        /// </summary>
        public override void Reset()
        {
            GeneralHeader = new ANSI_INCITS_381_Header();
            Representations.Clear();
            Results.Clear();
        }

        /// <summary>
        /// Runs only when the header's compression code means PNG. For each PNG image that reports
        /// scale units, the value is compared with the header's ScaleUnits field.
        /// </summary>
        private void ScaleUnits()
        {
            eImageFormat imageCGA = GetRepresentationFormat();
            
            if ( imageCGA != eImageFormat.PNG ) { return; }

            IField ScaleUnitsField = GeneralHeader.GetFirstFieldByType(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_381_2004.Fields.Header.ScaleUnits));
            foreach (Representation rep in Representations)
            {
                IField CGAField = rep.GetFirstFieldBySpecial(eSpecial.Image);
                uint? scaleUnits = rep.FormattedImage.GetFeature(eImageFeature.ScaleUnits);
                if (scaleUnits.HasValue)
                {
                    if (ScaleUnitsField.NumericValue != scaleUnits)
                    {
                        string msg = string.Format("Specified Scale Units ({0}) != Found Scale Units ({1})", ScaleUnitsField.NumericValue, scaleUnits);
                        // A mismatch is recorded twice: on the image field, and on the header
                        // field with the representation number appended, so each side shows the
                        // failure.
                        CGAField.Results.Add(new Result(eLevel.L3, "Header Scale Units Matches Internal Scale Units", eResult.Error, msg));                        
                        msg += string.Format(" in Representation {0}", rep.RepresentationNumber);
                        ScaleUnitsField.Results.Add(new Result(eLevel.L3, "Header Scale Units Matches Internal Scale Units", eResult.Error, msg));
                    }
                    else
                    {
                        CGAField.Results.Add(new Result(eLevel.L3, "Header Scale Units Matches Internal Scale Units", eResult.Ok, string.Empty));
                        ScaleUnitsField.Results.Add(new Result(eLevel.L3, "Header Scale Units Matches Internal Scale Units", eResult.Ok, string.Empty));
                    }
                }
            }
        }

		/// <summary>
		/// Runs the default tests, and also instructs the testable representations to run their tests.
		/// </summary>
		public override void Test()
		{
		    // Field results are cleared before anything is added, so a repeated Test does not pile
		    // up results.
		    ClearResults();

			RecordTest();

		    GeneralHeader.Test();


		    foreach (Representation r in Representations)
		    {
		        r.Test();
		    }

            // These cross checks run after the per-part tests and add their results to the fields
            // they compare.
            ImageFormatTests();
            CompressionAlgorithm_MatchesImage();
            FingerPosition_CountOfViews();
            ScaleUnits();
            ImageAcquisitionLevel();
            ViewNumber_Incremental();
            Pixel_Depth();
		}

        /// <summary>
        /// View numbers must count up from 1 separately for each finger position. Example:
        /// representations at positions 2, 2 and 7 must carry view numbers 1, 2 and 1.
        /// </summary>
        private void ViewNumber_Incremental()
        {
            // initialize all the values in the array to 0
            int[] ArrayOfCountersforFingerPosition = new int[37];
            for (int i = 0; i < 37; i++)
            {
                ArrayOfCountersforFingerPosition[i] = 0;
            }

            foreach (Representation r in Representations)
            {
                uint fingerPosition = r.GetFirstFieldByType(typeof(Finger_PalmPosition)).NumericValue;

                if (fingerPosition > 36) { continue; }

                IField field = r.GetFirstFieldByType(typeof(ViewNumber));
                // The pre-increment makes the counter 1 for the first view at a position, so it is
                // compared with the field after counting this representation.
                field.Results.Add(++ArrayOfCountersforFingerPosition[fingerPosition] == field.NumericValue
                    ? new Result(eLevel.L2, "View Number is in Order for Finger Position", eResult.Ok, "")
                    : new Result(eLevel.L2, "View Number is in Order for Finger Position", eResult.Error,
                    string.Format("View Number not in Incremental order, starting with 1. (Should be: {0})", ArrayOfCountersforFingerPosition[fingerPosition])));
            }
        }
    }
}
