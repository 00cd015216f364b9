using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Header;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON.Fields.Representation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_6_2011_PIV_ON {
	/// <summary>
	/// Based on PELSALIO Special Pub 500-290, Table 9 Version 1
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(ISO_IEC_19794_6_Representation_PIV_On))]
	[System.Xml.Serialization.XmlInclude(typeof(ISO_IEC_19794_6_Header_PIV_On))]
	public class ISO_IEC_19794_6_PIV_On : DataFormat {
		/// <summary>
		/// Record checker for the on-card iris profile: one general header followed by the number
		/// of representations that header declares, each a separately parsed and tested image
		/// record.
		/// </summary>
		public ISO_IEC_19794_6_PIV_On() {
			this.GeneralHeader = new ISO_IEC_19794_6_Header_PIV_On();
			this.Representations = new List<Representation>();
			this.Results = new List<Result>();

			//default
			this.BiometricFormatOwner = new byte[] { 1, 1 };
			// The owner, type and data-type range below are the defaults this format identifies
			// itself with; the quality override forces a score of 50 where the base class applies
			// it.
			this.BiometricFormatType = new byte[] { 0, 9 };
			this.BiometricType = new byte[] { 0, 0, 0x10 };
			this.BiometricDataTypeMin = 64;
			this.BiometricDataTypeMax = 95;
			this.BiometricQualityOverride = true;
			this.BiometricQualityOverrideValue = 50;
			// "IIR\0" and "020\0": the record start that BIR looks for.
			this.ValidHeader = new byte[] { 0x49, 0x49, 0x52, 0x00, 0x30, 0x32, 0x30, 0x00 };
		}

		public override eBIRType BIRType {
			get {
				return eBIRType.CBEFFHeaderPatronFormatPIV;
			}
		}

		public override string Name {
			get {
				return "PIV Profile of ISO/IEC 19794-6: 2011 On-Card";
			}
		}

		public static string GetPIVFormattedAssertion(int rowNumber) {
			return string.Format("PIV Profile Requirement (Table 9 Row {0})", rowNumber);
		}

		#region General

		public override void AutoFix() {
			base.AutoFix();
			this.FixRecordLength();
			this.FixNumberOfReps();
		}

		public override void Reset() {
			this.GeneralHeader = new ISO_IEC_19794_6_Header_PIV_On();
			this.Representations.Clear();
			this.Results.Clear();
		}

		/// <summary>
		/// Begin parsing the data, calls the classes virtual ParseData()
		/// </summary>
		/// <param name="data">The raw byte array of the file that needs tested</param>
		/// <param name="index">The start index, used if not starting parsing at the beginning of the block, should include any headers that can't be included in a Field</param>
		/// <returns>Length of data parsed</returns>
		public override ulong Parse(byte[] data, ulong index = 0) {
			//reset
			this.Reset();
			// Data is kept so later fix and test passes work on the same buffer that was parsed.
			this.Data = data;

			//Header
			index += this.ParseHeader(this.Data, index);

			//Representation
			for (uint r = 0; r < this.GeneralHeader.NumberOfRepresentations.NumericValue; r++) {
				// Stops once the buffer is exhausted, so a header that claims more representations
				// than the data holds yields fewer parsed representations instead of reading past
				// the end.
				if (index < (ulong)(this.Data.Length)) {
					// ParseRepresentation returns the new absolute index, not a length, so it is
					// assigned rather than added.
					index = this.ParseRepresentation(this.Data, index);
				}
			}

			// Returns the absolute end index; with a non-zero start index this is larger than the
			// length parsed.
			return index;
		}

		#endregion General

		#region Autofix implementations

		/// <summary>
		/// Correct the value in Record Header based on the NumberOfRepresentations value.
		/// </summary>
		private void FixRecordLength() {
			IField f = this.GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.RecordLength));
			// Writes the record length as a 4-byte value; any result that is not exactly 4
			// bytes leaves the field unchanged rather than resizing it.
			byte[] corrected = Library.ByteUtilities.UintToByteArray(this.Length, 4);
			if (corrected.Length != 4) {
				return;
			}
			else
				f.Data = corrected;
		}

		private void FixNumberOfReps() {
			IField f = this.GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.NumberOfRepresentations));
			// Writes the counted representations as a 2-byte value; a count that does not fit in 2
			// bytes leaves the stored field as it was.
			byte[] corrected = Library.ByteUtilities.UintToByteArray((uint)this.Representations.Count, 2);
			if (corrected.Length != 2) {
				return;
			}
			else
				f.Data = corrected;
		}

		#endregion

		#region Test implementations

		/// <summary>
		/// Table 9, Row 3, 69 byte minimum length
		/// </summary>
		/// <returns></returns>
		private Result MinSize() {
			// 69 is the smallest record allowed: a 16-byte general header plus one 52-byte
			// representation header gives 68, so at least one byte of image data must follow.
			if(this.Length < 69){
				return new Result(eLevel.L2, "Minimum Record Length", eResult.Error,
					string.Format("{0} Less than {1}", this.Length, 69));
			}else{
				// return a valid result
				return new Result(eLevel.L2, "Minimum Record Length", eResult.Ok, "");
			}
		}

		/// <summary>
		/// Table 9, Row 4
		/// </summary>
		private void NumberOfEyesRepresented() {
			bool hasError = false;
			IField nEye = this.GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.NumberOfEyesRepresented));
			IField eL;
			List<Field> eyeTags =
				(
					from rep in Representations
					from fld in rep.Fields
					where (fld.GetType() == typeof(EyeLabel))
					select fld
				).ToList()
			;

			// Values other than 0, 1 and 2 are left to the field's own test, so no cross-check is
			// done for them here.
			switch (nEye.NumericValue) {
				case 0: // absent or for history. ERROR if value > 0.
					foreach (Field f in eyeTags) {
						eL = f;
						if (eL.NumericValue == 0) {
							eL.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented",
								Library.Enumerations.eResult.Ok, ""));
						} else {
							eL.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented",
								Library.Enumerations.eResult.Error, "Eye Label Inconsistent with Number of Eyes Represented"));
							hasError = true;
						}
					}
					if(hasError) {
						nEye.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "Number of Eyes Represented Value of 0 indicates that all Eye Labels should be 0."));
					}
					break;


				case 1:	// one eye. ERROR if EyeLabels are not all the same
					// With no representations there is no label to compare, so a record declaring
					// one eye but holding no images is flagged as an error.
					uint first = eyeTags.Count > 0 ? eyeTags.First().NumericValue : 0;
					hasError = eyeTags.Count == 0;
					// Only detects a mismatch; the per-label errors are added afterwards so that
					// every label is flagged, not just the ones differing from the first.
					foreach(Field f in eyeTags.Where(eye => eye.NumericValue != first)) {
						eL = f;
						hasError = true;
					}
					if(hasError) {
						nEye.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "Number of Eyes Represented Value of 1 indicates that Eye Labels are either all 1 or all 2."));
						foreach (Field f in eyeTags) {
							eL = f;
							eL.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "Inconsistent with Number of Eyes Represented Value."));
						}
					}
					break;

				// With two eyes every label must be 1 or 2, and each of those must appear at least
				// once; for example labels {1, 1, 2} pass, {1, 1} fails for no left eye.
				case 2:	// two eyes. ERROR if EyeLabel != {1, 2, 0}
					int rCount = 0, lCount = 0, undCount = 0;
					foreach (Field f in eyeTags) {
						eL = f;
						switch (eL.NumericValue) {
							case 0:
								++undCount;
								break;

							case 1:
								++rCount;
								break;

							case 2:
								++lCount;
								break;
						}
					}
					// Labels above 2 are neither counted nor rejected here and are marked valid in
					// this loop.
					foreach(Field f in eyeTags) {
						eL = f;
						if(eL.NumericValue == 0) {
							eL.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "Eye Label must not be 0."));
							hasError = true;
						} else {
							eL.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Ok, ""));
						}
					}
					if(rCount == 0) {
						this.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "No Right Eyes were found."));
						hasError = true;
					}
					if(lCount == 0) {
						this.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "No Left Eyes were found."));
						hasError = true;
					}
					if(undCount > 0) {
						this.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, string.Format("{0} Undefined Eyes were counted.", undCount)));
						hasError = true;
					}

					if(hasError) {
						nEye.Results.Add(new Result(Library.Enumerations.eLevel.L2, "Number of Eyes Represented", Library.Enumerations.eResult.Error, "Number of Eyes Represented Value of 2 indicates that at least 1 Eye Label of 1, and 2 are present, and 0 Eye Label values of 0."));
					}
					break;

				default:	// enumerated type error
					break;
			}
		}

		/// <summary>
		/// Check the value in Number of Representations matches the number of representations
		/// </summary>
		private Result NumberOfRepresentations() {
			// Compares the declared count with what was actually parsed, which can be lower when
			// parsing ran out of data.
			IField numreps = this.GeneralHeader.NumberOfRepresentations;
			if (numreps.NumericValue != this.Representations.Count) {
				Result r = new Result(eLevel.L2, "Number of Representations", eResult.Error,
					string.Format("Number of Representations {0} != Counted Representations {1}", numreps.NumericValue, this.Representations.Count));
				numreps.Results.Add(r);
				return r;
			} else {
				Result r = new Result(eLevel.L2, "Number of Representations", eResult.Ok, "");
				numreps.Results.Add(r);
				return r;
			}
		}
		
		/// <summary>
		/// Parse the Header portion of the fir
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		/// <returns>Length of the data processed</returns>
		private ulong ParseHeader(byte[] data, ulong index) {
			ISO_IEC_19794_6_Header_PIV_On header = new ISO_IEC_19794_6_Header_PIV_On();
			header.Parse(data, index);
			this.GeneralHeader = header;
			return this.GeneralHeader.Length;
		}

		/// <summary>
		/// Parse a Representation portion of the fir
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		/// <returns>Length of the data processed</returns>
		private ulong ParseRepresentation(byte[] data, ulong index) {
			ISO_IEC_19794_6_Representation_PIV_On rep = new ISO_IEC_19794_6_Representation_PIV_On();
			rep.Parse(data, index);
			this.Representations.Add(rep);
			return index + rep.Length;
		}



		private void PostTests() {
			NumberOfEyesRepresented();
			RepresentationInbound();
			RepresentationNumberInOrder();

		}

		private void PreTests() {
			this.Results.Add(MinSize());	//obvious
			this.Results.Add(this.RecordLength());
			this.Results.Add(this.RecordLengthExpected());
			this.Results.Add(this.NumberOfRepresentations());
		}

		private Result RecordLengthExpected() {
			//get parts
			IField recordlen = this.GeneralHeader.GetFirstFieldByType(typeof(Fields.Header.RecordLength));

			//calculate what we expect to see
			ulong total = 16;	//general header

			IField qualityBlockCount;
			IField image;
			foreach (Representation rep in this.Representations) {
				total = total + 52; //Rep header

				qualityBlockCount = rep.GetFirstFieldByType(typeof(Fields.Representation.QualityBlockCount));
				total = total + (qualityBlockCount.NumericValue * 5);  //multiple by size of block

				image = rep.GetFirstFieldBySpecial(eSpecial.Image);
				total= total + image.Length;
			}

			//compare with actual
			if (total != recordlen.NumericValue) {
				return new Result(eLevel.L2, "Record Length Expected", eResult.Error, 
					string.Format("Specified Value {0} != Expected Value {1}", recordlen.NumericValue, total));
			} else {
				return new Result(eLevel.L2, "Record Length Expected", eResult.Ok, "");
			}
		}

		/// <summary>
		/// Table 9, Row 11
		/// </summary>
		private void RepresentationNumberInOrder() {
			// Representation numbers must run 1, 2, 3 in parse order; each one out of place is
			// flagged against both the representation and its number field.
			int rnum = 1; //this is a count of rep numbers so we start at one for this assertion
			foreach (Representation rep in this.Representations) {
				if (rep.RepresentationNumber != rnum) {
					rep.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Error, string.Format("Representation Number {0} != Expected {1}", rep.RepresentationNumber, rnum)));
					IField repNumberFld = rep.GetFirstFieldByType(typeof(Fields.Representation.RepresentationNumber));
					repNumberFld.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Error, string.Format("Value should be {0}", rnum)));
				} else {
					rep.Results.Add(new Result(eLevel.L2, "Representation Number In Order", eResult.Ok, ""));
				}
				++rnum;
			}
		}

		private void RepresentationInbound() {
			uint value;

			foreach(Field f in this.Representations.SelectMany(rep => rep.Fields.Where(fld => fld.GetType() == typeof(Fields.Representation.RepresentationNumber)))) {
				value = f.NumericValue;
				// Numbers greater than the count of parsed representations are out of range; the
				// check reads the field values, so duplicates are not caught here.
				f.Results.Add(AssertTest.LessThanEqual(eLevel.L2, "Representation Number", value, (uint)this.Representations.Count, true));
			}
		}

		public override void Test() {
			this.ClearResults();

			this.PreTests();

			// The warning is informational only; the header, representation and cross-record tests
			// still run after it.
			if (this.OverallResult == eOverallResult.Fail) {
				this.Results.Add(new Result(eLevel.Parse, "Due to previous errors, unable to continue.", eResult.Warning, ""));
			}

			// test each individual part
			this.GeneralHeader.Test();
			foreach (Representation rep in this.Representations) {
				rep.Test();
			}

			// Cross-record checks run last because they read labels and numbers from
			// representations that have already been parsed and tested.
			PostTests();
		}

		/// <summary>
		/// Converts the structured PELSALIO Segment into an XML structure that can be exported to XML
		/// </summary>
		public override XDocument ToXDocument() {
			return new XDocument();
		}

		/// <summary>
		/// A template always holds exactly one representation.
		/// </summary>
		public override void GetTemplate() {
			this.Representations.Clear();

			this.GeneralHeader.GetTemplate();
			this.Representations.Add(new ISO_IEC_19794_6_Representation_PIV_On());
			foreach (Representation rep in this.Representations) {
				rep.GetTemplate();
			}
		}
		#endregion
	}
}
